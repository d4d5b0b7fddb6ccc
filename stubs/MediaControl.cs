// Shared part of the CSAudioConverter replacement and the CSAudioPlayer stand-in: the tag
// properties that their designers set, and the file probe that hands on to Debian's ffprobe.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CSAudioConverter
{
    public class FileProperties
    {
        public TimeSpan Length { get; set; }
    }
}

namespace Stubs
{
    using CSAudioConverter;

    public class MediaControl : UserControl
    {
        public string UserName { get; set; }
        public string UserKey { get; set; }
        public float RatingStars { get; set; }
        public int SamplerateVal { get; set; }
        public string TagTitle { get; set; }
        public string TagAlbum { get; set; }
        public string TagComment { get; set; }
        public string TagCopyright { get; set; }
        public string TagLyrics { get; set; }
        public string TagYear { get; set; }
        public uint TagTrack { get; set; }
        public short TagRating { get; set; }
        public List<string> TagArtists { get; set; } = new List<string>();
        public List<string> TagComposers { get; set; } = new List<string>();
        public List<string> TagGenres { get; set; } = new List<string>();
        public List<string> TagPerformers { get; set; } = new List<string>();

        public FileProperties FileProperties { get; } = new FileProperties();

        /// <summary>
        /// False for a file with no audio stream; else reads its length and tags.
        /// </summary>
        public bool Open(string file)
        {
            Dictionary<string, string> info = Probe(file);
            if (info == null) return false;
            string value;
            FileProperties.Length = TimeSpan.FromSeconds(info.TryGetValue("duration", out value) ? Shell.ParseSeconds(value) : 0);
            Func<string, string> tag = key => info.TryGetValue("tag:" + key, out value) ? value : "";
            TagTitle = tag("title");
            TagAlbum = tag("album");
            TagYear = tag("date") != "" ? tag("date") : tag("year");
            TagComment = tag("comment");
            TagCopyright = tag("copyright");
            string track = new string(tag("track").TakeWhile(char.IsDigit).ToArray());
            TagTrack = track == "" ? 0 : uint.Parse(track);
            TagArtists = Listed(tag("artist"));
            TagComposers = Listed(tag("composer"));
            TagGenres = Listed(tag("genre"));
            return true;
        }

        static List<string> Listed(string value)
        {
            return value.Split(new[] { ';', '/' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
        }

        /// <summary>
        /// ffprobe's view of a file: "duration", "format_name", the first stream's "codec_name" and
        /// "tag:key" (keys in lower case),
        /// or null when it has no audio stream.
        /// </summary>
        public static Dictionary<string, string> Probe(string file)
        {
            if (!File.Exists(file)) return null;
            string output = Shell.Run("ffprobe", "-v", "error", "-show_entries", "format=duration,format_name:format_tags:stream=codec_type,codec_name:stream_tags", "-of", "default=nw=1", Shell.Native(file));
            if (!output.Contains("codec_type=audio")) return null;
            var info = new Dictionary<string, string>();
            foreach (string line in output.Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !info.ContainsKey(line.Substring(0, eq).ToLowerInvariant())) info[line.Substring(0, eq).ToLowerInvariant()] = line.Substring(eq + 1).TrimEnd('\r');
            }
            return info;
        }
    }

    public static class Shell
    {
        /// <summary>Paths that the program builds with backslashes, as the native tools need them.</summary>
        public static string Native(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        public static double ParseSeconds(string value)
        {
            double seconds;
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds) ? seconds : 0;
        }

        public static Process Start(string program, IEnumerable<string> args, bool redirectInput = false)
        {
            var info = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "'" + a.Replace("'", "'\\''") + "'")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = redirectInput,
                CreateNoWindow = true
            };
            return Process.Start(info);
        }

        /// <summary>Runs a program to its end and returns its output; throws with its errors when it fails.</summary>
        public static string Run(string program, params string[] args)
        {
            using (Process process = Start(program, args))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0 && program != "ffprobe") throw new InvalidOperationException(program + ": " + error.Result.Trim());
                return output;
            }
        }
    }
}
