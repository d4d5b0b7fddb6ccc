/*
 * Tag editor for the first file in the list, independent of frmTool. The constructor reads the
 * tags through a fresh AudioConverter and fills the boxes, showing the artist, genre and composer
 * lists joined with "; ". Save builds another converter from the boxes, splits those lists back on
 * semicolons and writes the tags with SetID3Tags. It then reads the file again so the boxes show
 * what it now holds. Save errors are logged and shown in the status label instead of being thrown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CSAudioConverter;

namespace Tools
{
    /// <summary>Shows a file's tags as the converter reads them; Save writes the edited tags into it.</summary>
    public class frmID3TagsEditor : Form
    {
        public readonly TextBox txtTitle = new TextBox(), txtArtists = new TextBox(), txtAlbum = new TextBox(), txtYear = new TextBox(),
            txtTrack = new TextBox(), txtGenres = new TextBox(), txtComposers = new TextBox(), txtComment = new TextBox(), txtCopyright = new TextBox();
        public readonly Button cmdSave = new Button { Text = "Save" };
        readonly Label lblStatus = new Label { AutoSize = true };
        readonly string file;

        public frmID3TagsEditor(Core.SourceFiles sourceFiles)
        {
            file = sourceFiles.Files[0];
            Text = "ID3 Tags Editor - " + System.IO.Path.GetFileName(file);
            Size = new Size(460, 420);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var row in new[] { Tuple.Create("Title", txtTitle), Tuple.Create("Artists", txtArtists), Tuple.Create("Album", txtAlbum),
                Tuple.Create("Year", txtYear), Tuple.Create("Track", txtTrack), Tuple.Create("Genres", txtGenres),
                Tuple.Create("Composers", txtComposers), Tuple.Create("Comment", txtComment), Tuple.Create("Copyright", txtCopyright) })
            {
                row.Item2.Dock = DockStyle.Fill;
                table.Controls.Add(new Label { Text = row.Item1, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(row.Item2);
            }
            var cmdClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            CancelButton = cmdClose;
            table.Controls.Add(cmdSave);
            table.Controls.Add(cmdClose);
            table.Controls.Add(lblStatus);
            cmdSave.Click += cmdSave_Click;
            Controls.Add(table);
            // Called last so that every box already exists. An unsupported file leaves the boxes
            // empty and only sets the status text.
            ReadTags();
        }

        void ReadTags()
        {
            var converter = new CSAudioConverter.AudioConverter();
            if (!converter.Open(file))
            {
                lblStatus.Text = "The file is not supported.";
                return;
            }
            txtTitle.Text = converter.TagTitle;
            txtArtists.Text = string.Join("; ", converter.TagArtists);
            txtAlbum.Text = converter.TagAlbum;
            txtYear.Text = converter.TagYear;
            // TagTrack is a number and is shown as its digits, 0 included.
            txtTrack.Text = converter.TagTrack.ToString();
            txtGenres.Text = string.Join("; ", converter.TagGenres);
            txtComposers.Text = string.Join("; ", converter.TagComposers);
            txtComment.Text = converter.TagComment;
            txtCopyright.Text = converter.TagCopyright;
        }

        void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Splits on ';', trims each piece and drops empty ones, so "Rock; ; Pop " becomes
                // Rock and Pop.
                Func<TextBox, System.Collections.Generic.List<string>> listed = box => box.Text.Split(';').Select(s => s.Trim()).Where(s => s != "").ToList();
                var converter = new CSAudioConverter.AudioConverter
                {
                    TagTitle = txtTitle.Text, TagArtists = listed(txtArtists), TagAlbum = txtAlbum.Text, TagYear = txtYear.Text,
                    TagTrack = txtTrack.Text == "" ? 0 : uint.Parse(txtTrack.Text), TagGenres = listed(txtGenres), TagComposers = listed(txtComposers),
                    TagComment = txtComment.Text, TagCopyright = txtCopyright.Text
                };
                converter.SetID3Tags(file);
                // Re-reading replaces the boxes with the tags as the file now holds them, so the
                // trimmed lists show as they were saved.
                ReadTags();
                lblStatus.Text = Core.Funs.AddStringToLog("Saved the tags of " + file);
            }
            catch (Exception ex)
            {
                lblStatus.Text = Core.Funs.AddExceptionToLog(ex);
            }
        }
    }
}
