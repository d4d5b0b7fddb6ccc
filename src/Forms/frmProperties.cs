/*
 * A dialog bound to one row of a ListViewPlus, given by its index. Cells are found by column key
 * through IndexOfKey, so the list needs columns keyed File, Size, Length and Created plus the Tag
 * keys used in cmdOK_Click. The caller fills the public text boxes and calls SetVals. OK copies
 * each tag box into both the Text and the Tag of its cell, then calls list.SaveData(null). With
 * editable false the tag boxes are read-only and OK is disabled, so only Cancel acts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ListViewPlusLib;

namespace ItemProperties
{
    /// <summary>
    /// A row's tags, which frmMain fills into the text boxes, and its other facts. With editable
    /// set the tags can be changed, and OK writes them back into the row's cells (Text and Tag),
    /// where the next conversion reads them, and saves the list.
    /// </summary>
    public class frmProperties : Form
    {
        public TextBox txtTagTitle = new TextBox();
        public TextBox txtTagAlbum = new TextBox();
        public TextBox txtTagArtist = new TextBox();
        public TextBox txtTagYear = new TextBox();
        public TextBox txtTagComment = new TextBox();
        public TextBox txtTagCopyright = new TextBox();
        public TextBox txtTagTrackNum = new TextBox();
        public TextBox txtFileName = new TextBox { ReadOnly = true };
        readonly Label lblFacts = new Label { AutoSize = true };
        readonly ListViewPlus list;
        readonly int index;

        public frmProperties(ListViewPlus list, int index, bool editable)
        {
            this.list = list;
            this.index = index;
            Text = "Item Properties";
            Size = new Size(460, 420);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var row in new[] { Tuple.Create("File Name", txtFileName), Tuple.Create("Title", txtTagTitle), Tuple.Create("Artist", txtTagArtist),
                Tuple.Create("Album", txtTagAlbum), Tuple.Create("Year", txtTagYear), Tuple.Create("Track", txtTagTrackNum),
                Tuple.Create("Comment", txtTagComment), Tuple.Create("Copyright", txtTagCopyright) })
            {
                row.Item2.Dock = DockStyle.Fill;
                // Only the tag boxes follow editable; the file name box keeps its ReadOnly setting
                // from its initializer.
                if (row.Item2 != txtFileName) row.Item2.ReadOnly = !editable;
                table.Controls.Add(new Label { Text = row.Item1, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(row.Item2);
            }
            table.Controls.Add(lblFacts);
            // The facts label spans both columns, below the text boxes.
            table.SetColumnSpan(lblFacts, 2);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var cmdOK = new Button { Text = "OK", Name = "cmdOK", Enabled = editable };
            cmdOK.Click += cmdOK_Click;
            buttons.Controls.Add(cmdCancel);
            buttons.Controls.Add(cmdOK);
            Controls.Add(table);
            Controls.Add(buttons);
            // No AcceptButton is set, so pressing Enter in a box does not run OK.
            CancelButton = cmdCancel;
        }

        string Cell(string key)
        {
            // The index must still point at the same row. A missing key makes IndexOfKey return
            // -1, and the SubItems lookup then throws.
            return list.Items[index].SubItems[list.Columns.IndexOfKey(key)].Text;
        }

        /// <summary>Shows the row's path, size, length and creation time beside the boxes.</summary>
        public void SetVals()
        {
            // Reads the displayed Text of each cell, not its Tag.
            lblFacts.Text = "Path: " + Cell("File") + "\nSize: " + Cell("Size") + "\nLength: " + Cell("Length") + "\nCreated: " + Cell("Created");
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            // Each cell key is paired with its text box; note that the track box is written to the
            // TagNum column.
            foreach (var cell in new[] { Tuple.Create("TagTitle", txtTagTitle), Tuple.Create("TagAlbum", txtTagAlbum), Tuple.Create("TagArtist", txtTagArtist),
                Tuple.Create("TagYear", txtTagYear), Tuple.Create("TagComment", txtTagComment), Tuple.Create("TagCopyright", txtTagCopyright), Tuple.Create("TagNum", txtTagTrackNum) })
            {
                ListViewItem.ListViewSubItem subItem = list.Items[index].SubItems[list.Columns.IndexOfKey(cell.Item1)];
                subItem.Text = cell.Item2.Text;
                // Tag is set as well because frmTool.Convert reads the tag values from the cells'
                // Tag, not from their Text.
                subItem.Tag = cell.Item2.Text;
            }
            list.SaveData(null);
            DialogResult = DialogResult.OK;
        }
    }
}
