/*
 * Batch conversion tool. The dialog lists the files with their count and total time. On Start it
 * converts each file on its own, names the output after the source, and passes the source path so
 * that row's tags are written into the result.
 */
using System.IO;
using System.Windows.Forms;
using CSAudioConverter;
using ListViewPlusLib;

namespace Tools
{
    /// <summary>Converts each of the list's files into the chosen format, with its row's tags.</summary>
    public class frmAudioConverter : frmTool
    {
        public frmAudioConverter(Core.SourceFiles sourceFiles, ListViewPlus list) : base("Audio Converter", sourceFiles, list)
        {
            var lstFiles = new ListBox { Width = 480, Height = 180 };
            lstFiles.Items.AddRange(sourceFiles.Files.ToArray());
            pnlOptions.Controls.Add(lstFiles);
            pnlOptions.Controls.Add(new Label { Text = sourceFiles.Files.Count + " files, total time " + sourceFiles.TotalTime.ToString(@"hh\:mm\:ss"), AutoSize = true });
        }

        protected override void Run()
        {
            foreach (string file in sourceFiles.Files)
                Convert(new[] { new SourceFile(file) }, Destination(Path.GetFileNameWithoutExtension(file)), file);
        }
    }
}
