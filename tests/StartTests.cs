/*
 * Checks the first start on empty settings and what a restart keeps. The first test looks at the
 * seeded files and options, the title, the columns, the status and the registration window. The
 * second hides a column, then relaunches with another Ui.Start to see that the row and the hidden
 * column were saved.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AudioConverter.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartSeedsTheSettingsAndFillsTheFirstRunValues()
        {
            Ui.Fresh();
            Ui.Start(main =>
            {
                // Ui.OptionsPath uses backslashes, which are turned into slashes so
                // Path.GetDirectoryName can split it where the separator is a slash.
                string folder = Path.GetDirectoryName(Ui.OptionsPath.Replace('\\', '/'));
                Assert.True(File.Exists(Path.Combine(folder, "listViewPlus1_cols.xml")));
                Assert.True(File.Exists(Path.Combine(folder, "listViewPlus1_data.xml")));
                Assert.Equal("Audio Converter", Ui.Option("Advanced/TitleText"));
                Assert.EndsWith("\\", Ui.Option("General/DestinationPath"));
                Assert.Equal("Audio Converter 1.0", main.Text);
                Assert.Equal(15, Ui.List(main).Columns.Count);
                Assert.Equal("Ready.", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusStatus").Text);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Name == "frmRegistration");
            });
        }

        [Fact]
        public void TheListAndTheHiddenColumnsSurviveARestart()
        {
            Ui.Fresh();
            string tone = Ui.Tone("a.wav", 1);
            Ui.Start(main =>
            {
                Ui.Drop(main, tone);
                // DisplayViewMenu is called first, and the Size item is then looked up in the View
                // menu's drop-down.
                Ui.Call(main, "DisplayViewMenu");
                var view = Ui.Get<ToolStripMenuItem>(main, "viewToolStripMenuItem");
                view.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Size").PerformClick();
                // The hidden column keeps a width of 0, which is what the restart must bring back.
                Assert.Equal(0, Ui.List(main).Columns["Size"].Width);
            });
            Ui.Start(main =>
            {
                ListView list = Ui.List(main);
                Assert.Single(list.Items);
                // The File column holds the full path given to the drop.
                Assert.Equal(tone, Ui.Cell(list, 0, "File"));
                Assert.Equal(0, list.Columns["Size"].Width);
                Ui.Call(main, "DisplayViewMenu");
                var view = Ui.Get<ToolStripMenuItem>(main, "viewToolStripMenuItem");
                ToolStripMenuItem size = view.DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text == "Size");
                // The item shows unchecked for the hidden column, and clicking it gives the column
                // a width again.
                Assert.False(size.Checked);
                size.PerformClick();
                Assert.True(list.Columns["Size"].Width > 0);
            });
        }
    }
}
