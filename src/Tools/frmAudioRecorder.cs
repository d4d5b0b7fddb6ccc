/*
 * Recorder tool with no source list. Run starts the input device into a temporary WAV file, then
 * keeps the UI alive in a DoEvents loop until Stop or closing the form clears the recording flag.
 * Afterwards the WAV is copied to the destination when WAV is chosen, or converted into the chosen
 * format otherwise. The temporary WAV is deleted last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CSAudioConverter;
using Stubs;

namespace Tools
{
    /// <summary>
    /// Records the sound input into a file of the chosen format and name: Start records, Stop
    /// ends it. The input comes as WAV; other formats go through the converter.
    /// </summary>
    public class frmAudioRecorder : frmTool
    {
        public readonly TextBox txtFileName = new TextBox { Text = "Recording", Width = 300 };
        public readonly Button cmdStop = new Button { Text = "Stop", Width = 100, Enabled = false };
        public readonly Label lblElapsed = new Label { Text = "00:00:00", AutoSize = true };
        bool recording;

        public frmAudioRecorder() : base("Audio Recorder", null, null)
        {
            cmdStart.Text = "Record";
            cmdStop.Click += (s, e) => recording = false;
            pnlOptions.Controls.Add(Row(new Label { Text = "File name", Width = 80 }, txtFileName));
            pnlOptions.Controls.Add(Row(cmdStop, lblElapsed));
            FormClosing += (s, e) => recording = false;
        }

        protected override void Run()
        {
            string destination = Destination(txtFileName.Text);
            // The device writes to a fresh temporary name with .wav appended.
            string wav = Path.GetTempFileName() + ".wav";
            var device = new InputDevice();
            device.Start(wav);
            recording = true;
            cmdStop.Enabled = true;
            lblStatus.Text = Core.Funs.AddStringToLog("Recording...");
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms. The Stop click and FormClosing handlers run inside DoEvents and
            // clear the flag that ends this loop.
            while (recording)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
                lblElapsed.Text = watch.Elapsed.ToString(@"hh\:mm\:ss");
            }
            device.Stop();
            cmdStop.Enabled = false;
            if (SelectedFormat == Format.WAV)
            {
                File.Copy(wav, destination, true);
                lblStatus.Text = Core.Funs.AddStringToLog("Done.");
            }
            else Convert(new[] { new SourceFile(wav) }, destination, null);
            // Convert returns only after its conversion is done, so the WAV is no longer read when
            // it is deleted here.
            File.Delete(wav);
        }
    }
}
