/*
 * Cut tool for the first file in the list. The end box is prefilled with the file's length when
 * the converter can open it. Start converts just the span from start to end into a file named
 * after the source with _cut appended, and copies no tags.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CSAudioConverter;
using ListViewPlusLib;

namespace Tools
{
    /// <summary>Writes the span between a start and an end time of the selected file into name_cut.</summary>
    public class frmAudioCutter : frmTool
    {
        public readonly TextBox txtStart = new TextBox { Text = "00:00:00" };
        public readonly TextBox txtEnd = new TextBox();

        public frmAudioCutter(Core.SourceFiles sourceFiles, ListViewPlus list) : base("Audio Cutter", sourceFiles, list)
        {
            var probe = new CSAudioConverter.AudioConverter();
            if (probe.Open(sourceFiles.Files[0])) txtEnd.Text = probe.FileProperties.Length.ToString(@"hh\:mm\:ss\.fff");
            pnlOptions.Controls.Add(new Label { Text = sourceFiles.Files[0], AutoSize = true });
            pnlOptions.Controls.Add(Row(new Label { Text = "Start", Width = 80 }, txtStart));
            pnlOptions.Controls.Add(Row(new Label { Text = "End", Width = 80 }, txtEnd));
        }

        protected override void Run()
        {
            string file = sourceFiles.Files[0];
            // TimeSpan.Parse throws on text such as "abc". The Start handler in frmTool catches
            // the exception and shows its message.
            var source = new SourceFile(file) { Start = TimeSpan.Parse(txtStart.Text), End = TimeSpan.Parse(txtEnd.Text) };
            // An end equal to or earlier than the start is rejected before any folder or output is
            // created, for example start 00:01:00 with end 00:00:30.
            if (source.End <= source.Start) throw new ArgumentException("The end must come after the start.");
            Convert(new[] { source }, Destination(Path.GetFileNameWithoutExtension(file) + "_cut"), null);
        }
    }
}
