/*
 * Join tool. It shows the files in list order with their total time. On Start it hands all of them
 * to one Convert call, which joins them in that order into a single file named from the text box.
 */
using System.Linq;
using System.Windows.Forms;
using CSAudioConverter;
using ListViewPlusLib;

namespace Tools
{
    /// <summary>Joins the list's files, in list order, into one file of the chosen format and name.</summary>
    public class frmAudioJoiner : frmTool
    {
        public readonly TextBox txtFileName = new TextBox { Text = "Joined", Width = 300 };

        public frmAudioJoiner(Core.SourceFiles sourceFiles, ListViewPlus list) : base("Audio Joiner", sourceFiles, list)
        {
            var lstFiles = new ListBox { Width = 480, Height = 160 };
            lstFiles.Items.AddRange(sourceFiles.Files.ToArray());
            pnlOptions.Controls.Add(lstFiles);
            pnlOptions.Controls.Add(new Label { Text = "Total time " + sourceFiles.TotalTime.ToString(@"hh\:mm\:ss"), AutoSize = true });
            pnlOptions.Controls.Add(Row(new Label { Text = "File name", Width = 80 }, txtFileName));
        }

        protected override void Run()
        {
            // No tag source is passed, so the joined file gets no row's tags.
            Convert(sourceFiles.Files.Select(f => new SourceFile(f)), Destination(txtFileName.Text), null);
        }
    }
}
