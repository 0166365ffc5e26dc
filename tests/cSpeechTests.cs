/*
 * Tests cSpeech against a fake espeak-ng shell script placed first on PATH that copies its
 * standard input into a temp file. Each test gets its own temp directory, and Dispose puts back
 * the PATH captured at construction.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Speech.Tests {
    public class cSpeechTests : IDisposable {
        private string m_szPath = Environment.GetEnvironmentVariable("PATH");
        private string m_szDir = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;

        public void Dispose() {
            Environment.SetEnvironmentVariable("PATH", m_szPath);
        }

        [Fact]
        public void SpeakQueuesTextsInOrder() {
            string szOut = m_szDir + "/out";
            File.WriteAllText(szOut, "");
            File.WriteAllText(m_szDir + "/espeak-ng", "#!/bin/sh\ncat >" + szOut);
            // Without execute permission the script could not be started as the engine.
            Process.Start("chmod", "+x " + m_szDir + "/espeak-ng").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", m_szDir + ":" + m_szPath);
            cSpeech objSpeech = new cSpeech();
            Assert.True(objSpeech.Init());
            objSpeech.Speak("a");
            objSpeech.Speak("b");
            // The fake engine writes on its own schedule, so wait up to five seconds for both
            // lines before checking their order.
            SpinWait.SpinUntil(() => File.ReadAllText(szOut) == "a\nb\n", 5000);
            Assert.Equal("a\nb\n", File.ReadAllText(szOut));
        }

        [Fact]
        public void InitFailsWithoutEngine() {
            // With only the empty temp directory on PATH, no espeak-ng can be found; the test then
            // fails if Speak throws.
            Environment.SetEnvironmentVariable("PATH", m_szDir);
            cSpeech objSpeech = new cSpeech();
            Assert.False(objSpeech.Init());
            objSpeech.Speak("a");
        }
    }
}
