/*
 * Builds a settings editor from whatever Options.xml holds, loaded once when the form is created.
 * Each first-level element becomes a tab and each of its children a row. Each editor control keeps
 * its XElement in Tag, so OK can write every value back into the same in-memory tree and save that
 * tree whole. The License tab is added after all section tabs, so its index equals the number of
 * sections.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace OptionsForm
{
    /// <summary>
    /// Edits Options.xml: a tab for each of its sections, in file order, with a check box for each
    /// "true"/"false" setting and a text box for the rest; then the License tab. OK writes the
    /// file; Cancel leaves it as it was.
    /// </summary>
    public class frmOptions : Form
    {
        /// <summary>
        /// The file is loaded in the field initializer, so a missing or malformed Options.xml makes
        /// the constructor throw.
        /// </summary>
        readonly XElement options = XElement.Load(Core.Funs.GetOptionsPath());
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public frmOptions(int tabIndex)
        {
            Text = "Options";
            Size = new Size(560, 600);
            StartPosition = FormStartPosition.CenterParent;
            foreach (XElement section in options.Elements())
            {
                var page = new TabPage(section.Name.LocalName);
                var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
                page.AutoScroll = true;
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                foreach (XElement setting in section.Elements())
                {
                    // Only the exact lowercase strings count as flags, so "True" or an empty value
                    // gets a text box instead.
                    bool flag = setting.Value == "true" || setting.Value == "false";
                    Control editor = flag ? (Control)new CheckBox { Checked = setting.Value == "true" } : new TextBox { Text = setting.Value, Dock = DockStyle.Fill };
                    editor.Name = setting.Name.LocalName;
                    editor.Tag = setting;
                    table.Controls.Add(new Label { Text = setting.Name.LocalName, AutoSize = true, Anchor = AnchorStyles.Left });
                    table.Controls.Add(editor);
                }
                page.Controls.Add(table);
                tabs.TabPages.Add(page);
            }
            var license = new TabPage("License");
            bool registered = License.License.CheckLic();
            license.Controls.Add(new Label { Text = registered ? "This copy is registered." : "This copy is not registered.", Location = new Point(20, 20), AutoSize = true });
            var register = new Button { Text = "Registration", Location = new Point(20, 60), Width = 120 };
            register.Click += (s, e) => License.License.DisplayRegistration(this, License.Description.General, false);
            license.Controls.Add(register);
            tabs.TabPages.Add(license);
            tabs.SelectedIndex = tabIndex;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var cmdOK = new Button { Text = "OK", Name = "cmdOK" };
            cmdOK.Click += cmdOK_Click;
            buttons.Controls.Add(cmdCancel);
            buttons.Controls.Add(cmdOK);
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            // This walks two levels: the pages' controls are the tables, and the tables' controls
            // are the labels and editors. Labels carry no XElement in Tag and are skipped below.
            foreach (Control editor in tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.Cast<Control>()).SelectMany(t => t.Controls.Cast<Control>()))
            {
                var setting = editor.Tag as XElement;
                // Check boxes write back "true" or "false", and text boxes write their text
                // unchanged.
                if (setting != null) setting.Value = editor is CheckBox ? (((CheckBox)editor).Checked ? "true" : "false") : editor.Text;
            }
            // Saves the whole tree, including elements that had no editor, to the path obtained
            // again from GetOptionsPath.
            options.Save(Core.Funs.GetOptionsPath());
            DialogResult = DialogResult.OK;
        }
    }
}
