/*
 * Wraps a SAPI voice: Init creates it once and reports whether it exists, and Speak does nothing
 * until Init succeeds, discarding any speech errors.
 */
using System;
using SpeechLib;

namespace Speech {
    public class cSpeech {
        private SpVoice m_objVoice;

        public bool Init() {
            if (m_objVoice == null) {
                try {
                    m_objVoice = new SpVoice();
                }
                catch (Exception) {
                    m_objVoice = null;
                }
            }

            return m_objVoice != null;
        }

        public void Speak(string szText) {
            if (m_objVoice != null) {
                try {
                    // The async flag queues the text and returns before speaking finishes.
                    m_objVoice.Speak(szText, SpeechVoiceSpeakFlags.SVSFlagsAsync);
                }
                catch (Exception) {
                }
            }
        }
    }
}
