// Stand-in for the sound input device, which these machines lack: while it records, ffmpeg
// delivers a 440 Hz tone in real time into a WAV file.
using System.Diagnostics;

namespace Stubs
{
    public class InputDevice
    {
        Process process;

        public void Start(string wavFile)
        {
            process = Shell.Start("ffmpeg", new[] { "-y", "-v", "error", "-re", "-f", "lavfi", "-i", "sine=frequency=440:sample_rate=44100", "-ac", "2", "-c:a", "pcm_s16le", Shell.Native(wavFile) }, true);
        }

        /// <summary>Ends the recording; the WAV file is complete when this returns.</summary>
        public void Stop()
        {
            process.StandardInput.Write("q");
            process.StandardInput.Flush();
            process.WaitForExit();
        }
    }
}
