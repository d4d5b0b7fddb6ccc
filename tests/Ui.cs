using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AudioConverter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioConverter.Tests
{
    /// <summary>
    /// Starts the program through Program.Main in a fresh settings folder and runs a test's body
    /// inside its message loop, then closes the window the way a user does.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static string Home;

        /// <summary>A new settings folder, media folder and stand-in log; the next start is a first run.</summary>
        public static void Fresh()
        {
            Home = Path.Combine(Path.GetTempPath(), "ac-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Home, "media"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("STUBS_LOG", Path.Combine(Home, "stubs.log"));
        }

        public static string OptionsPath { get { return Core.Funs.GetOptionsPath(); } }

        public static string Media(string name) { return Path.Combine(Home, "media", name); }

        public static string Out { get { return Path.Combine(Home, "out") + "/"; } }

        /// <summary>Makes an audio file with ffmpeg: a tone of the given length, rate, channels and tags.</summary>
        public static string Tone(string name, double seconds, int rate = 44100, int channels = 2, params string[] tags)
        {
            string file = Media(name);
            var args = new List<string> { "-v", "error", "-y", "-f", "lavfi", "-i", "sine=frequency=440:duration=" + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture), "-ar", rate.ToString(), "-ac", channels.ToString() };
            foreach (string tag in tags) { args.Add("-metadata"); args.Add(tag); }
            args.Add(file);
            Run("ffmpeg", args.ToArray());
            return file;
        }

        public static string Run(string program, params string[] args)
        {
            var info = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "'" + a.Replace("'", "'\\''") + "'"))) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>ffprobe's format and first stream facts: format_name, duration, sample_rate, channels, codec_name and tag:key (lower case).</summary>
        public static Dictionary<string, string> Probe(string file)
        {
            string output = Run("ffprobe", "-v", "error", "-show_entries", "format=format_name,duration:format_tags:stream=sample_rate,channels,codec_name:stream_tags", "-of", "default=nw=1", file);
            var info = new Dictionary<string, string>();
            foreach (string line in output.Split('\n').Where(l => l.Contains("=")))
            {
                string key = line.Substring(0, line.IndexOf('=')).ToLowerInvariant();
                if (!info.ContainsKey(key)) info[key] = line.Substring(line.IndexOf('=') + 1);
            }
            return info;
        }

        public static double Seconds(string file)
        {
            return double.Parse(Probe(file)["duration"], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Sets Options.xml values by "Section/Element" paths.</summary>
        public static void SetOptions(params string[] pathValuePairs)
        {
            XElement options = XElement.Load(OptionsPath);
            for (int i = 0; i < pathValuePairs.Length; i += 2)
            {
                string[] path = pathValuePairs[i].Split('/');
                options.Element(path[0]).Element(path[1]).Value = pathValuePairs[i + 1];
            }
            options.Save(OptionsPath);
        }

        public static string Option(string path)
        {
            string[] parts = path.Split('/');
            return XElement.Load(OptionsPath).Element(parts[0]).Element(parts[1]).Value;
        }

        /// <summary>Runs Program.Main; the body runs once the main window is up, then the window is closed unless close is false.</summary>
        public static void Start(Action<frmMain> body, bool close = true)
        {
            Exception failure = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                frmMain main = Application.OpenForms.OfType<frmMain>().First();
                try { body(main); }
                catch (Exception ex) { failure = ex; }
                if (close) main.Close();
            };
            timer.Start();
            typeof(frmMain).Assembly.GetType("AudioConverter.Program").GetMethod("Main", Any).Invoke(null, null);
            timer.Dispose();
            // Windows that outlive the main one, such as the registration notice, go with it, so
            // that the next test starts with none.
            foreach (Form left in Application.OpenForms.Cast<Form>().ToList()) left.Dispose();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        public static ListView List(frmMain main) { return Get<ListView>(main, "listViewPlus1"); }

        /// <summary>Clicks a button, tool button or menu item of the form by its field name.</summary>
        public static void Click(object form, string field)
        {
            object control = form.GetType().GetField(field, Any).GetValue(form);
            control.GetType().GetMethod("PerformClick").Invoke(control, null);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, Any).Invoke(form, args);
        }

        /// <summary>Drops files onto the list, as a user drags them from a file manager.</summary>
        public static void Drop(frmMain main, params string[] files)
        {
            var data = new DataObject(DataFormats.FileDrop, files);
            Call(main, "listBoxFiles_DragDrop", main, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// When a modal window whose type name is typeName opens, acts on it (after the next
        /// message), so that the test's click that opened it returns.
        /// </summary>
        public static void WhenShown(string typeName, Action<Form> act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, double seconds)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public static string Cell(ListView list, int row, string key)
        {
            return list.Items[row].SubItems[list.Columns.IndexOfKey(key)].Text;
        }

        public static string StubCalls()
        {
            string log = Environment.GetEnvironmentVariable("STUBS_LOG");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }
    }
}
