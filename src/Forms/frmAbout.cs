/*
 * A small dialog that shows the program's name and the executing assembly's version, with a single
 * button that closes it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AboutForm
{
    /// <summary>The program's name and version.</summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            Text = "About " + Core.App.AppName;
            Size = new Size(360, 160);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label
            {
                Text = Core.App.AppName + "\nVersion " + Assembly.GetExecutingAssembly().GetName().Version,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            var cmdOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(cmdOK);
            AcceptButton = cmdOK;
            // The one button is both the accept and the cancel button, so Enter and Escape each
            // close the dialog with DialogResult.OK.
            CancelButton = cmdOK;
        }
    }
}
