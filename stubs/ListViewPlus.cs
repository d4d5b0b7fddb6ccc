// Replacement for the ListViewPlusLib control: a ListView whose columns and rows are kept in
// two XML files under DataPath (Name + "_cols.xml" and Name + "_data.xml").
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ListViewPlusLib
{
    public class ListViewPlus : ListView
    {
        /// <summary>Column key to column index, filled when the columns are read.</summary>
        public Dictionary<string, int> _columns = new Dictionary<string, int>();

        public ListViewPlus()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public string DataPath { get; set; }

        public bool Sortable { get; set; }

        public string Key { get; private set; }

        public void Init(string key)
        {
            Key = key;
        }

        string ColsFile { get { return DataPath + "\\" + Name + "_cols.xml"; } }

        string DataFile { get { return DataPath + "\\" + Name + "_data.xml"; } }

        void LoadColumns()
        {
            Columns.Clear();
            _columns.Clear();
            foreach (XElement col in XElement.Load(ColsFile).Elements("Column"))
            {
                string key = (string)col.Attribute("Key");
                ColumnHeader header = Columns.Add(key, (string)col.Attribute("Text"), (int)col.Attribute("Width"));
                header.Tag = (int)col.Attribute("Width");
                if ((string)col.Attribute("Visible") == "false") header.Width = 0;
                _columns[key] = header.Index;
            }
        }

        /// <summary>Reads the columns, then every saved row. The argument is unused.</summary>
        public void LoadData(object unused)
        {
            LoadColumns();
            Items.Clear();
            if (!File.Exists(DataFile)) return;
            foreach (XElement row in XElement.Load(DataFile).Elements("Item"))
            {
                var item = new ListViewItem(new string[Columns.Count]);
                item.Checked = (string)row.Attribute("Checked") == "true";
                item.ImageIndex = (int)row.Attribute("ImageIndex");
                foreach (XElement cell in row.Elements("Cell"))
                {
                    int index;
                    if (!_columns.TryGetValue((string)cell.Attribute("Name"), out index)) continue;
                    item.SubItems[index].Name = (string)cell.Attribute("Name");
                    item.SubItems[index].Text = (string)cell.Attribute("Text");
                    item.SubItems[index].Tag = (string)cell.Attribute("Tag");
                }
                Items.Add(item);
            }
        }

        /// <summary>Writes every row with each cell's Text, Tag and Name. The argument is unused.</summary>
        public void SaveData(object unused)
        {
            var root = new XElement("Items");
            foreach (ListViewItem item in Items)
            {
                var row = new XElement("Item", new XAttribute("Checked", item.Checked ? "true" : "false"), new XAttribute("ImageIndex", item.ImageIndex));
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                {
                    if (string.IsNullOrEmpty(cell.Name)) continue;
                    row.Add(new XElement("Cell", new XAttribute("Name", cell.Name), new XAttribute("Text", cell.Text ?? ""), new XAttribute("Tag", cell.Tag == null ? "" : cell.Tag.ToString())));
                }
                root.Add(row);
            }
            root.Save(DataFile);
        }

        /// <summary>A menu item per column, checked where the column is shown.</summary>
        public ContextMenu LoadColumnsMenu(object unused)
        {
            var menu = new ContextMenu();
            foreach (ColumnHeader header in Columns)
                menu.MenuItems.Add(new MenuItem(header.Text) { Checked = header.Width > 0 });
            return menu;
        }

        /// <summary>
        /// Toggles the column whose text is given: isChecked is its state before the click, so a
        /// shown column is hidden and a hidden one shown. The choice is kept in the columns file.
        /// </summary>
        public void MenuClicked(string text, bool isChecked)
        {
            ColumnHeader header = Columns.Cast<ColumnHeader>().FirstOrDefault(c => c.Text == text);
            if (header == null) return;
            header.Width = isChecked ? 0 : (int)header.Tag;
            XElement cols = XElement.Load(ColsFile);
            XElement col = cols.Elements("Column").First(c => (string)c.Attribute("Key") == header.Name);
            col.SetAttributeValue("Visible", isChecked ? "false" : "true");
            cols.Save(ColsFile);
        }
    }
}
