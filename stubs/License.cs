// Stand-in for the maker's licence service, which can't be had here. It always refuses:
// CheckLic() is false and DisplayRegistration shows a plain "not registered" notice.
using System.Drawing;
using System.Windows.Forms;

namespace License
{
    public enum Description { General, Converter }

    public static class License
    {
        public static bool CheckLic()
        {
            return false;
        }

        /// <summary>
        /// Shows the notice without blocking its owner. With onlyWhenUnregistered false it shows
        /// even for a registered copy; this stand-in never has one.
        /// </summary>
        public static void DisplayRegistration(IWin32Window owner, Description description, bool onlyWhenUnregistered)
        {
            if (onlyWhenUnregistered && CheckLic()) return;
            Form notice = new Form { Text = "Registration", Size = new Size(360, 140), StartPosition = FormStartPosition.CenterParent, Name = "frmRegistration" };
            var close = new Button { Text = "OK", Dock = DockStyle.Bottom };
            close.Click += (s, e) => notice.Close();
            notice.Controls.Add(new Label { Text = "This copy is not registered (" + description + ").", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            notice.Controls.Add(close);
            notice.Show(owner);
        }
    }
}
