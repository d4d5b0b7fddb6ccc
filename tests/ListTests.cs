/*
 * Tests the list commands of the main window: editing a row through its properties dialog, saving
 * a copy of a file, and reordering, removing and clearing rows with and without warnings. It also
 * covers opening a file's folder and the log. Dialogs are answered through Ui.WhenShown handlers
 * registered before the click that opens them. Rows reads back the FileName column in display
 * order for comparison.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AudioConverter.Tests
{
    public class ListTests
    {
        [Fact]
        public void AnItemPropertiesEditChangesTheRowAndTheNextConversionWritesIt()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 1, 44100, 2, "title=Old");
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                // The OK button is found with Controls.Find searching nested containers too,
                // unlike the Ui.Get lookups above it.
                Ui.WhenShown("frmProperties", f =>
                {
                    Ui.Get<TextBox>(f, "txtTagTitle").Text = "New Title";
                    Ui.Get<TextBox>(f, "txtTagTrackNum").Text = "9";
                    ((Button)f.Controls.Find("cmdOK", true)[0]).PerformClick();
                });
                Ui.Click(main, "btnItemProperties");
                ListView list = Ui.List(main);
                Assert.Equal("New Title", Ui.Cell(list, 0, "TagTitle"));
                // The destination is set only now; the conversion, with no format chosen, writes
                // a.mp3, whose tags show that the edit reached the file.
                Ui.SetOptions("General/DestinationPath", Ui.Out);
                Ui.Click(main, "cmdConvert");
            });
            var output = Ui.Probe(Ui.Out + "a.mp3");
            Assert.Equal("New Title", output["tag:title"]);
            Assert.Equal("9", output["tag:track"]);
        }

        [Fact]
        public void SaveAsWritesAnIdenticalCopy()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 1);
            string copy = Ui.Media("copy.wav");
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                Ui.WhenShown("DialogForm", f =>
                {
                    // The save dialog offers the source name "a.wav" in a combo box, which is
                    // replaced by the full copy path before Save.
                    f.Controls.OfType<ComboBox>().First(c => c.Text == "a.wav").Text = copy;
                    f.Controls.OfType<Button>().First(c => c.Text == "Save").PerformClick();
                });
                Ui.Click(main, "exportToolStripMenuItem");
            });
            // Byte-for-byte equal, so Save As copies the file unchanged.
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(copy));
        }
    
        static string[] Rows(frmMain main)
        {
            ListView list = Ui.List(main);
            return Enumerable.Range(0, list.Items.Count).Select(i => Ui.Cell(list, i, "FileName")).ToArray();
        }

        [Fact]
        public void MoveUpAndDownSwapRowsAndRemoveAndClearFollowTheirWarnings()
        {
            Ui.Fresh();
            string[] files = { Ui.Tone("a.wav", 1), Ui.Tone("b.wav", 1), Ui.Tone("c.wav", 1) };
            string answer = null;
            Ui.Start(main =>
            {
                Ui.Drop(main, files);
                // Row 1 (b) moves up to give b, a, c; row 1 is then a, which moves down to give b,
                // c, a.
                Ui.List(main).Items[1].Selected = true;
                Ui.Click(main, "cmdMoveUp");
                Assert.Equal(new[] { "b.wav", "a.wav", "c.wav" }, Rows(main));
                Ui.List(main).Items[1].Selected = true;
                Ui.Click(main, "cmdMoveDown");
                Assert.Equal(new[] { "b.wav", "c.wav", "a.wav" }, Rows(main));

                Ui.SetOptions("Advanced/WarnWhenRemoveItems", "true", "Advanced/WarnWhenClearItems", "true");
                // Answering No to each warning leaves all three rows, and the captions tell which
                // warning was shown.
                Ui.WhenShown("MessageBoxForm", f => { answer = f.Text; f.DialogResult = DialogResult.No; });
                Ui.Click(main, "btnRemove");
                Assert.Equal("Remove", answer);
                Assert.Equal(3, Rows(main).Length);
                Ui.WhenShown("MessageBoxForm", f => { answer = f.Text; f.DialogResult = DialogResult.No; });
                Ui.Click(main, "btnClear");
                Assert.Equal("Clear", answer);
                Assert.Equal(3, Rows(main).Length);

                Ui.SetOptions("Advanced/WarnWhenRemoveItems", "false", "Advanced/WarnWhenClearItems", "false");
                // With warnings off, removing row 0 (b) leaves c, a; b can then be dropped in
                // again before Clear empties the list.
                Ui.List(main).Items[0].Selected = true;
                Ui.Click(main, "btnRemove");
                Assert.Equal(new[] { "c.wav", "a.wav" }, Rows(main));
                Ui.Drop(main, files[1]);
                Ui.Click(main, "btnClear");
                Assert.Empty(Rows(main));
            });
        }

        [Fact]
        public void OpenFileLocationAndLogHandTheirPathsToExplorer()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 1);
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                Ui.Click(main, "btnLocation");
                Ui.Click(main, "btnLog");
                // A length above 2 means the recorded text holds at least two line breaks.
                Assert.True(Ui.WaitFor(() => Ui.StubCalls().Split('\n').Length > 2, 5));
            });
            string[] calls = Ui.StubCalls().Split('\n');
            // The file location goes to explorer with /select and the file's path, and the log
            // goes to explorer with the log folder, which must already hold Log.txt.
            Assert.Equal("explorer.exe /select, " + a, calls[0]);
            Assert.Equal("explorer.exe " + Core.Funs.GetLogPath(), calls[1]);
            Assert.True(File.Exists(Core.Funs.GetLogPath() + "Log.txt"));
        }
    }
}
