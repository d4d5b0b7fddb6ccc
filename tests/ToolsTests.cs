/*
 * Runs each tool window against rows dropped into the main list and checks the files it writes
 * into Ui.Out. RunTool answers each tool's form through a Ui.WhenShown handler registered before
 * the menu item is clicked, and lets a test adjust the form before Start. The file checks run
 * after Ui.Start returns, so they rely on each tool having written its output by then.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CSAudioConverter;
using Xunit;

namespace AudioConverter.Tests
{
    public class ToolsTests
    {
        /// <summary>Opens a tool from the Tools menu, sets its format and destination, starts it and closes it.</summary>
        static void RunTool(frmMain main, string menuItem, string form, Format format, Action<Form> setUp = null)
        {
            Ui.WhenShown(form, f =>
            {
                // Formats are Format enum values, matched through SelectedItem.
                Ui.Get<ComboBox>(f, "cboFormat").SelectedItem = format;
                Ui.Get<TextBox>(f, "txtDestination").Text = Ui.Out;
                // Settings for a single test go in before Start is pressed.
                setUp?.Invoke(f);
                Ui.Get<Button>(f, "cmdStart").PerformClick();
                f.Close();
            });
            Ui.Click(main, menuItem);
        }

        [Fact]
        public void TheConverterToolWritesEachFileWithItsRowTags()
        {
            Ui.Fresh();
            // Only a has a title tag; b is checked for its two-second length.
            string[] files = { Ui.Tone("a.wav", 1, 44100, 2, "title=Alpha"), Ui.Tone("b.wav", 2) };
            Ui.Start(main =>
            {
                Ui.Drop(main, files);
                RunTool(main, "audioConverterToolStripMenuItem", "frmAudioConverter", Format.OGG);
            });
            Assert.Equal("ogg", Ui.Probe(Ui.Out + "a.ogg")["format_name"]);
            Assert.Equal("Alpha", Ui.Probe(Ui.Out + "a.ogg")["tag:title"]);
            Assert.InRange(Ui.Seconds(Ui.Out + "b.ogg"), 1.9, 2.1);
        }

        [Fact]
        public void TheJoinerWritesOneFileAsLongAsItsParts()
        {
            Ui.Fresh();
            // Parts of 1 s and 2 s, with different sample rates and channel counts, join into
            // about 3 s.
            string[] files = { Ui.Tone("a.wav", 1, 44100, 2), Ui.Tone("b.wav", 2, 22050, 1) };
            Ui.Start(main =>
            {
                Ui.Drop(main, files);
                RunTool(main, "audioJoinerToolStripMenuItem", "frmAudioJoiner", Format.MP3);
            });
            Assert.Equal("mp3", Ui.Probe(Ui.Out + "Joined.mp3")["format_name"]);
            Assert.InRange(Ui.Seconds(Ui.Out + "Joined.mp3"), 2.9, 3.15);
        }

        [Fact]
        public void TheSplitterWritesPartsOfEqualLength()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 3);
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                // Three parts of a 3 s tone give a_1 to a_3 of about 1 s each, and no fourth part.
                RunTool(main, "audioSplitterToolStripMenuItem", "frmAudioSplitter", Format.WAV, f => Ui.Get<NumericUpDown>(f, "nudParts").Value = 3);
            });
            for (int part = 1; part <= 3; part++)
                Assert.InRange(Ui.Seconds(Ui.Out + "a_" + part + ".wav"), 0.98, 1.02);
            Assert.False(File.Exists(Ui.Out + "a_4.wav"));
        }

        [Fact]
        public void TheCutterWritesTheSpanBetweenStartAndEnd()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 4);
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                RunTool(main, "audioCutterToolStripMenuItem", "frmAudioCutter", Format.WAV, f =>
                {
                    // From 1 s to 3.5 s gives a 2.5 s cut, written as a_cut.wav.
                    Ui.Get<TextBox>(f, "txtStart").Text = "00:00:01";
                    Ui.Get<TextBox>(f, "txtEnd").Text = "00:00:03.500";
                });
            });
            Assert.InRange(Ui.Seconds(Ui.Out + "a_cut.wav"), 2.48, 2.52);
        }

        [Fact]
        public void TheRecorderWritesAFileAsLongAsTheRecording()
        {
            Ui.Fresh();
            Ui.Start(main =>
            {
                RunTool(main, "audioRecorderToolStripMenuItem", "frmAudioRecorder", Format.MP3, f =>
                {
                    // Started before Start is pressed, the timer fires about 2 s into the
                    // recording and presses Stop, so the recording lasts about 2 s; the tick needs
                    // messages to be pumped while recording runs.
                    var stop = new Timer { Interval = 2000 };
                    stop.Tick += (s, e) => { stop.Stop(); Ui.Get<Button>(f, "cmdStop").PerformClick(); };
                    stop.Start();
                });
            });
            Assert.Equal("mp3", Ui.Probe(Ui.Out + "Recording.mp3")["format_name"]);
            Assert.InRange(Ui.Seconds(Ui.Out + "Recording.mp3"), 1.6, 2.6);
        }

        [Fact]
        public void TheTagsEditorSavesTagsThatAreReadBack()
        {
            Ui.Fresh();
            // The source is an MP3 with the title "Before", which the editor should show when it
            // opens.
            string a = Ui.Tone("a.mp3", 1, 44100, 2, "title=Before");
            string shown = null;
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                Ui.WhenShown("frmID3TagsEditor", f =>
                {
                    shown = Ui.Get<TextBox>(f, "txtTitle").Text;
                    Ui.Get<TextBox>(f, "txtTitle").Text = "After";
                    Ui.Get<TextBox>(f, "txtArtists").Text = "Ann";
                    Ui.Get<Button>(f, "cmdSave").PerformClick();
                    f.Close();
                });
                Ui.Click(main, "iD3TagsEditorToolStripMenuItem");
                Assert.Equal("Before", shown);
                // A second opening shows the title as saved.
                Ui.WhenShown("frmID3TagsEditor", f => { shown = Ui.Get<TextBox>(f, "txtTitle").Text; f.Close(); });
                Ui.Click(main, "iD3TagsEditorToolStripMenuItem");
            });
            Assert.Equal("After", shown);
            // The artist is checked in the file itself, not only in the editor.
            Assert.Equal("Ann", Ui.Probe(a)["tag:artist"]);
        }
    }
}
