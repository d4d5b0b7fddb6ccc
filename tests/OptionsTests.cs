/*
 * Checks the options dialog, the license tab and the about box. Cancel must leave the options file
 * byte-identical, while OK stores the values and the main window applies them at once. Fields are
 * looked up by name or text across the whole control tree, so Press and All reach controls nested
 * anywhere in a form.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AudioConverter.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Clicks only the first button with that text, in the order All yields them; if none
        /// matches, nothing happens.
        /// </summary>
        static void Press(Form dialog, string text)
        {
            foreach (Button button in All(dialog).OfType<Button>().Where(b => b.Text == text)) { button.PerformClick(); return; }
        }

        /// <summary>
        /// Yields depth-first, each control before its children, with no limit on nesting.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        [Fact]
        public void OkWritesTheOptionsAndTheWindowAppliesThemWhileCancelChangesNothing()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 1);
            string caption = null;
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                // Snapshot of the options file taken before Cancel and compared byte for byte
                // afterwards.
                byte[] before = File.ReadAllBytes(Ui.OptionsPath);
                Ui.WhenShown("frmOptions", f =>
                {
                    All(f).OfType<TextBox>().First(t => t.Name == "TitleText").Text = "Changed";
                    Press(f, "Cancel");
                });
                Ui.Click(main, "btnOptions");
                Assert.Equal(before, File.ReadAllBytes(Ui.OptionsPath));

                Ui.WhenShown("frmOptions", f =>
                {
                    All(f).OfType<TextBox>().First(t => t.Name == "TitleText").Text = "My Converter";
                    All(f).OfType<TextBox>().First(t => t.Name == "TitleBackgroundColor").Text = "#112233";
                    All(f).OfType<CheckBox>().First(c => c.Name == "WarnWhenClearItems").Checked = true;
                    Press(f, "OK");
                });
                // The menu item opens the same frmOptions as btnOptions.
                Ui.Click(main, "optionsToolStripMenuItem");
                Assert.Equal("My Converter", Ui.Option("Advanced/TitleText"));
                Assert.Equal("true", Ui.Option("Advanced/WarnWhenClearItems"));
                Assert.Equal("My Converter", Ui.Get<Label>(main, "lblTitle").Text);
                // Compared as ARGB values, because Color equality also takes into account whether
                // a color is named.
                Assert.Equal(ColorTranslator.FromHtml("#112233").ToArgb(), Ui.Get<Panel>(main, "pnlTitle").BackColor.ToArgb());
                // With the clear warning now on, Clear asks first, and No keeps the single row.
                Ui.WhenShown("MessageBoxForm", f => { caption = f.Text; f.DialogResult = DialogResult.No; });
                Ui.Click(main, "btnClear");
                Assert.Single(Ui.List(main).Items);
            });
            Assert.Equal("Clear", caption);
        }

        [Fact]
        public void LicenseOpensItsTabAndAboutShowsTheNameAndVersion()
        {
            Ui.Fresh();
            string license = null, about = null;
            Ui.Start(main =>
            {
                Ui.WhenShown("frmOptions", f =>
                {
                    TabPage page = All(f).OfType<TabControl>().First().SelectedTab;
                    license = page.Text + ": " + string.Join(" ", All(page).OfType<Label>().Select(l => l.Text));
                    f.Close();
                });
                Ui.Click(main, "licenseToolStripMenuItem");
                Ui.WhenShown("frmAbout", f => { about = string.Join(" ", All(f).OfType<Label>().Select(l => l.Text)); f.Close(); });
                Ui.Click(main, "aboutToolStripMenuItem");
            });
            // The license tab is the selected one, and its labels are joined after the tab's text.
            Assert.Equal("License: This copy is not registered.", license);
            Assert.Contains("Audio Converter", about);
            Assert.Contains("1.0.0.0", about);
        }
    }
}
