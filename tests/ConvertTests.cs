/*
 * Drives the main converter window end to end: each test starts from Ui.Fresh, builds tone files
 * with Ui.Tone and opens the window with Ui.Start. It then checks the rows, the log or the written
 * files with Ui.Probe and Ui.Seconds. Dialogs and message boxes are answered by handlers
 * registered with Ui.WhenShown ahead of the drop or click that opens them. ChooseQuality sets the
 * stored destination and the format, bitrate, sample rate and channel boxes, so it has to run
 * before a conversion that relies on them. Long tones keep a conversion running while timers or
 * posted messages act on the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace AudioConverter.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// The format box takes its value through SelectedValue while the other three take typed
        /// text; the destination goes into the stored options, not into a control.
        /// </summary>
        static void ChooseQuality(frmMain main, string format, string bitrate, string samplerate, string channels)
        {
            Ui.SetOptions("General/DestinationPath", Ui.Out);
            Ui.Get<ComboBox>(main, "cboDestinationFormat").SelectedValue = format;
            Ui.Get<ComboBox>(main, "cboBitrate").Text = bitrate;
            Ui.Get<ComboBox>(main, "cboSamplerate").Text = samplerate;
            Ui.Get<ComboBox>(main, "cboChannels").Text = channels;
        }

        [Fact]
        public void AddFilesGivesRowsWithLengthAndTagsAndRefusesTextAndDuplicates()
        {
            Ui.Fresh();
            string song = Ui.Tone("c.wav", 2, 44100, 2, "title=My Song", "artist=Me", "track=7");
            string text = Ui.Media("notes.txt");
            File.WriteAllText(text, "not audio");
            // Captions from both message boxes are checked after the window closes, so the first
            // drop (with the text file) and the second drop (the same song again) each have to
            // raise an "Add File" box.
            var captions = new List<string>();
            Ui.Start(main =>
            {
                // Each drop gets its own handler, registered just before it.
                Ui.WhenShown("MessageBoxForm", f => { captions.Add(f.Text); f.Close(); });
                Ui.Drop(main, song, text);
                Ui.WhenShown("MessageBoxForm", f => { captions.Add(f.Text); f.Close(); });
                Ui.Drop(main, song);
                ListView list = Ui.List(main);
                Assert.Single(list.Items);
                // The two-second tone shows as "00:00:02", and the title, artist and track come
                // from the tags given to Ui.Tone; only one row remains because the text file and
                // the repeated song are both turned away.
                Assert.Equal("00:00:02", Ui.Cell(list, 0, "Length"));
                Assert.Equal("My Song", Ui.Cell(list, 0, "TagTitle"));
                Assert.Equal("Me", Ui.Cell(list, 0, "TagArtist"));
                Assert.Equal("7", Ui.Cell(list, 0, "TagNum"));
                Assert.Equal("Ready.", Ui.Cell(list, 0, "Status"));
                Assert.Equal("1 Items", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusItems").Text);
            });
            Assert.Equal(new[] { "Add File", "Add File" }, captions);
        }

        [Fact]
        public void ConvertWritesEachRowInTheChosenFormatWithItsTags()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 2, 44100, 2, "title=First", "artist=Ann", "album=Tones", "date=2021", "track=3");
            string b = Ui.Tone("b.wav", 1, 48000, 2);
            Ui.Start(main =>
            {
                Ui.Drop(main, a, b);
                // OGG at 64 kbps, 22050 Hz and one channel; the probe of a.ogg below checks that
                // the rate and channel count took effect.
                ChooseQuality(main, "OGG", "64", "22050", "1");
                Ui.Click(main, "cmdConvert");
                // Checked straight after the click, so the click returns only once the whole
                // batch, down to row 1, has run.
                Assert.Equal("Done.", Ui.Cell(Ui.List(main), 1, "Status"));
                Assert.Contains("Processing b.wav To b.ogg", Ui.Get<TextBox>(main, "txtLog").Text);
            });
            var first = Ui.Probe(Ui.Out + "a.ogg");
            Assert.Equal("ogg", first["format_name"]);
            Assert.Equal("22050", first["sample_rate"]);
            Assert.Equal("1", first["channels"]);
            Assert.Equal("First", first["tag:title"]);
            Assert.Equal("Ann", first["tag:artist"]);
            Assert.Equal("Tones", first["tag:album"]);
            Assert.Equal("3", first["tag:track"]);
            // Durations stay within 0.1 s of the sources: 2 s for a and 1 s for b.
            Assert.InRange(Ui.Seconds(Ui.Out + "a.ogg"), 1.9, 2.1);
            Assert.InRange(Ui.Seconds(Ui.Out + "b.ogg"), 0.9, 1.1);
        }

        [Fact]
        public void PauseTurnsIntoResumeAndStopCancelsTheRestOfTheBatch()
        {
            Ui.Fresh();
            // The two-minute first tone keeps the batch on row 0 through every tick, so b and c
            // are never reached.
            string[] files = { Ui.Tone("a.wav", 120), Ui.Tone("b.wav", 1), Ui.Tone("c.wav", 1) };
            var seen = new List<string>();
            Ui.Start(main =>
            {
                Ui.Drop(main, files);
                ChooseQuality(main, "MP3", "128", "44100", "2");
                var pause = Ui.Get<Button>(main, "cmdPause");
                // Ticks come about 150 ms apart while the convert click is still running, which
                // needs the conversion to pump messages. Tick 1 (about 150 ms) pauses. Tick 3
                // (about 450 ms) records the button and row state and resumes. Tick 5 (about 750
                // ms) records the button again and stops.
                var timer = new Timer { Interval = 150 };
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    ticks++;
                    if (ticks == 1) pause.PerformClick();
                    if (ticks == 3) { seen.Add(pause.Text); seen.Add(Ui.Cell(Ui.List(main), 0, "Status")); pause.PerformClick(); }
                    if (ticks == 5) { seen.Add(pause.Text); Ui.Click(main, "cmdStop"); timer.Stop(); }
                };
                timer.Start();
                Ui.Click(main, "cmdConvert");
                Assert.Contains("Canceled.", Ui.Get<TextBox>(main, "txtLog").Text);
            });
            // "Resume" and "Paused" are read while paused, and "Pause" after resuming.
            Assert.Equal(new[] { "Resume", "Paused", "Pause" }, seen);
            Assert.False(File.Exists(Ui.Out + "b.mp3"));
            Assert.False(File.Exists(Ui.Out + "c.mp3"));
        }

        [Fact]
        public void WithoutCopiedTagsTheSeededPatternsNameTheRowsAndTheOutputs()
        {
            Ui.Fresh();
            // The title tag "Ignored" must not reach the row once tag copying is off.
            string a = Ui.Tone("a.wav", 1, 44100, 2, "title=Ignored");
            string b = Ui.Tone("b.wav", 1);
            Ui.Start(main =>
            {
                // Set before the drop, because the rows' titles and numbers are checked straight
                // after it.
                Ui.SetOptions("ID3Tags/CopyID3Tags", "false");
                Ui.Drop(main, a, b);
                ListView list = Ui.List(main);
                // Titles come from the file names without extension, and the track number from the
                // row's position: b, second in the list, gets 2.
                Assert.Equal("a", Ui.Cell(list, 0, "TagTitle"));
                Assert.Equal("b", Ui.Cell(list, 1, "TagTitle"));
                Assert.Equal("2", Ui.Cell(list, 1, "TagNum"));
                ChooseQuality(main, "MP3", "128", "44100", "2");
                Ui.Click(main, "cmdConvert");
            });
            var second = Ui.Probe(Ui.Out + "b.mp3");
            Assert.Equal("b", second["tag:title"]);
            Assert.Equal("2", second["tag:track"]);
        }

        [Fact]
        public void ApeAndAcmOutputsCarryTheirCodecAndTags()
        {
            Ui.Fresh();
            // One source is converted twice, first to APE and then to ACM, so both outputs come
            // from the same row and its tags.
            string a = Ui.Tone("a.wav", 1, 44100, 2, "title=Monkey", "track=5");
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                ChooseQuality(main, "APE", "128", "44100", "2");
                Ui.Click(main, "cmdConvert");
                ChooseQuality(main, "ACM", "128", "44100", "2");
                // pnlACM is checked to be visible once ACM is chosen and the first tab is
                // selected; the ACM codec and its format are then picked there by text.
                Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 0;
                Assert.True(Ui.Get<Panel>(main, "pnlACM").Visible);
                Ui.Get<ComboBox>(main, "cboACMTags").Text = "MS ADPCM";
                Ui.Get<ComboBox>(main, "cboACMFormats").Text = "22050 Hz, 4 Bit, Mono";
                Ui.Click(main, "cmdConvert");
            });
            var ape = Ui.Probe(Ui.Out + "a.ape");
            Assert.Equal("ape", ape["format_name"]);
            Assert.Equal("Monkey", ape["tag:title"]);
            Assert.InRange(Ui.Seconds(Ui.Out + "a.ape"), 0.9, 1.1);
            // The ACM output is written as a.acm.wav, holding MS ADPCM at 22050 Hz mono with the
            // row's title still in it.
            var acm = Ui.Probe(Ui.Out + "a.acm.wav");
            Assert.Equal("adpcm_ms", acm["codec_name"]);
            Assert.Equal("22050", acm["sample_rate"]);
            Assert.Equal("1", acm["channels"]);
            Assert.Equal("Monkey", acm["tag:title"]);
        }

        [Fact]
        public void AFolderChosenWithSelectIsStoredAndReceivesTheNextConversion()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 1);
            string chosen = Path.Combine(Ui.Home, "chosen");
            Directory.CreateDirectory(chosen);
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                // The folder dialog is answered by setting SelectedPath on the FolderBrowserDialog
                // found as "owner" and returning OK.
                Ui.WhenShown("DialogForm", f =>
                {
                    Ui.Get<FolderBrowserDialog>(f, "owner").SelectedPath = chosen;
                    f.DialogResult = DialogResult.OK;
                });
                Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;
                Ui.Click(main, "cmdSelectPath");
                // The stored destination is the chosen path with a trailing backslash added.
                Assert.Equal(chosen + "\\", Ui.Option("General/DestinationPath"));
                Ui.Click(main, "cmdConvert");
            });
            // With no format chosen, the conversion writes a.mp3 into the chosen folder.
            Assert.InRange(Ui.Seconds(Path.Combine(chosen, "a.mp3")), 0.9, 1.1);
        }

        [Fact]
        public void ExitDuringAConversionLetsTheProgramEnd()
        {
            Ui.Fresh();
            // A five-minute tone keeps the conversion going when Exit arrives half a second after
            // the window is set up.
            string a = Ui.Tone("a.wav", 300);
            Exception failure = null;
            // The window runs on its own STA thread so the test can wait on it with a time limit.
            // As a background thread, it cannot keep the test process alive if Exit fails to end
            // it. Any exception from Ui.Start is handed out through failure.
            var program = new System.Threading.Thread(() =>
            {
                try
                {
                    Ui.Start(main =>
                    {
                        Ui.Drop(main, a);
                        ChooseQuality(main, "MP3", "128", "44100", "2");
                        // Both clicks come as posted messages, as a user's clicks do; Exit comes
                        // while convert() pumps them.
                        Task.Delay(500).ContinueWith(t => main.BeginInvoke((Action)(() => Ui.Click(main, "exitToolStripMenuItem"))));
                        main.BeginInvoke((Action)(() => Ui.Click(main, "cmdConvert")));
                    }, false);
                }
                catch (Exception ex) { failure = ex; }
            }) { IsBackground = true };
            program.SetApartmentState(System.Threading.ApartmentState.STA);
            program.Start();
            // Waits up to 30 seconds for the thread to end before the log is read.
            Assert.True(program.Join(30000), "Program.Main is still running after Exit");
            Assert.Null(failure);
            // Exit cancels the running conversion, and the log file records it as "Canceled.".
            Assert.Contains("Canceled.", File.ReadAllText(Core.Funs.GetLogPath() + "Log.txt"));
        }

        [Fact]
        public void ABatchRunsTheStartAndEndEventsAndThePcOperation()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 1);
            string script = Ui.Media("event.sh");
            // The script appends one "event" line to the file named by STUBS_LOG, and those lines
            // are counted among Ui.StubCalls below.
            File.WriteAllText(script, "#!/bin/sh\necho event >> \"$STUBS_LOG\"\n");
            Ui.Run("chmod", "+x", script);
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                ChooseQuality(main, "WAV", "128", "44100", "2");
                // Both events point to the same script, so one start and one finish give exactly
                // two "event" lines.
                Ui.SetOptions("Events/EventWhenStart", "true", "Events/EventWhenStartCommand", script, "Events/EventWhenFinished", "true", "Events/EventWhenFinishedCommand", script);
                Ui.Get<ComboBox>(main, "cboPCOperations").Text = "Shutdown";
                Ui.Click(main, "cmdConvert");
                // Polled for up to 5 seconds, because the shutdown call and the events may land
                // after the click returns.
                Assert.True(Ui.WaitFor(() => Ui.StubCalls().Contains("shutdown.exe /s /t 0"), 5));
                Assert.True(Ui.WaitFor(() => Ui.StubCalls().Split('\n').Count(l => l == "event") == 2, 5));
            });
        }
    }
}
