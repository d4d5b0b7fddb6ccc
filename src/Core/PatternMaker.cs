using System.IO;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Expands the name and tag patterns of Options.xml: {FileName} is the source's name without
    /// its extension, {Ext} the format's extension with its dot, {Num} the row number
    /// (item_index + 1), and {Key} the text of the row's cell of that column key, for example
    /// {TagAlbum}.
    /// </summary>
    public class PatternMaker
    {
        public string format = "";
        public int item_index;
        public string source = "";
        public ListViewItem item;

        public string replacer(string pattern)
        {
            string result = pattern.Replace("{FileName}", Path.GetFileNameWithoutExtension(source))
                .Replace("{Ext}", "." + format.ToLowerInvariant())
                .Replace("{Num}", (item_index + 1).ToString());
            if (item != null)
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                    if (!string.IsNullOrEmpty(cell.Name)) result = result.Replace("{" + cell.Name + "}", cell.Text);
            return result;
        }
    }
}
