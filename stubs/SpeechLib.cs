// Stand-in for SAPI's SpeechLib interop: it hands the speaking to espeak-ng.
using System.Diagnostics;

namespace SpeechLib {
    public enum SpeechVoiceSpeakFlags {
        SVSFlagsAsync = 1
    }

    public class SpVoice {
        private Process m_objEngine;

        public SpVoice() {
            m_objEngine = Process.Start(new ProcessStartInfo("espeak-ng", "--stdin") { UseShellExecute = false, RedirectStandardInput = true });
        }

        public void Speak(string szText, SpeechVoiceSpeakFlags lFlags) {
            m_objEngine.StandardInput.WriteLine(szText);
        }
    }
}
