using System;
using System.IO;
using System.Xml.Linq;

namespace Core
{
    public static class Funs
    {
        public static string GetOptionsPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + App.AppName + "\\Options.xml";
        }

        /// <summary>
        /// The folder of Log/SaveToLogPath, or the Log folder beside Options.xml while that is
        /// unset or unreadable. It ends with a separator, and uses the system's separators, since
        /// frmMain hands it to explorer.exe (Mono's command line takes a backslash as an escape).
        /// </summary>
        public static string GetLogPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Torsavan\\" + App.AppName + "\\Log\\";
            try
            {
                string configured = XElement.Load(GetOptionsPath()).Element("Log").Element("SaveToLogPath").Value;
                if (configured != "") path = configured.EndsWith("\\") ? configured : configured + "\\";
            }
            catch (Exception)
            {
            }
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Appends a dated line to Log.txt in the log folder and returns the text, for the status
        /// bar. A log that can't be written loses the line; the text is returned all the same.
        /// </summary>
        public static string AddStringToLog(string str)
        {
            try
            {
                string folder = GetLogPath();
                Directory.CreateDirectory(folder);
                File.AppendAllText(folder + "Log.txt", DateTime.Now.ToString() + ": " + str + Environment.NewLine);
            }
            catch (Exception)
            {
            }
            return str;
        }

        public static string AddExceptionToLog(Exception ex)
        {
            return AddStringToLog("Error: " + ex.Message);
        }

        static readonly string[] SizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        /// <summary>A byte count in the largest fitting unit: 3145728 with one decimal gives "3.0 MB".</summary>
        public static string SizeSuffix(long value, int decimalPlaces)
        {
            if (value < 0) return "-" + SizeSuffix(-value, decimalPlaces);
            int unit = 0;
            decimal size = value;
            while (size >= 1024 && unit < SizeSuffixes.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return string.Format("{0:n" + decimalPlaces + "} {1}", size, SizeSuffixes[unit]);
        }
    }
}
