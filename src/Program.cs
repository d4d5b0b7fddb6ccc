using System;
using System.IO;
using System.Windows.Forms;

namespace AudioConverter
{
    static class Program
    {
        /// <summary>
        /// Creates the settings folder that CheckFixOptions and CheckFixListView write into, then
        /// runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + Core.App.AppName);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
