/*
 * Splitter for the first file in the list. Run reads the file's length and divides it into the
 * chosen number of equal parts. Each span is converted into name_1, name_2 and so on, and the loop
 * stops at the first part that fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CSAudioConverter;
using ListViewPlusLib;

namespace Tools
{
    /// <summary>Splits the selected file into parts of equal length, name_1, name_2 and so on.</summary>
    public class frmAudioSplitter : frmTool
    {
        public readonly NumericUpDown nudParts = new NumericUpDown { Minimum = 2, Maximum = 100, Value = 2 };

        public frmAudioSplitter(Core.SourceFiles sourceFiles, ListViewPlus list) : base("Audio Splitter", sourceFiles, list)
        {
            pnlOptions.Controls.Add(new Label { Text = sourceFiles.Files[0], AutoSize = true });
            pnlOptions.Controls.Add(Row(new Label { Text = "Parts", Width = 80 }, nudParts));
        }

        protected override void Run()
        {
            string file = sourceFiles.Files[0];
            var probe = new CSAudioConverter.AudioConverter();
            if (!probe.Open(file)) throw new InvalidOperationException("The file " + file + " is not supported.");
            int parts = (int)nudParts.Value;
            // This is integer tick division, so a 10-minute file in 3 parts gives 200-second
            // parts.
            TimeSpan part = TimeSpan.FromTicks(probe.FileProperties.Length.Ticks / parts);
            for (int i = 0; i < parts; i++)
            {
                // Part i starts at i times the part length, so part 2 of that example spans 200 s
                // to 400 s. The last part gets TimeSpan.Zero as its End rather than a computed
                // time.
                var source = new SourceFile(file) { Start = TimeSpan.FromTicks(part.Ticks * i), End = i + 1 < parts ? TimeSpan.FromTicks(part.Ticks * (i + 1)) : TimeSpan.Zero };
                if (!Convert(new[] { source }, Destination(Path.GetFileNameWithoutExtension(file) + "_" + (i + 1)), null)) return;
            }
        }
    }
}
