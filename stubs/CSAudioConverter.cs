// Replacement for the CSAudioConverter library: it hands the audio work to Debian's ffmpeg and
// ffprobe, and to jmac for Monkey's Audio. ACM (Windows' Audio Compression Manager) can't be had:
// its tags here are the WAV codecs that ffmpeg writes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Stubs;

namespace CSAudioConverter
{
    public enum Format { AAC, ACM, APE, MP2, MP3, OGG, WAV, WMA }
    public enum Bitrate { _8 = 8, _16 = 16, _24 = 24, _32 = 32, _48 = 48, _64 = 64, _96 = 96, _128 = 128, _160 = 160, _192 = 192, _256 = 256, _320 = 320 }
    public enum Samplerate { _8000 = 8000, _11025 = 11025, _16000 = 16000, _22050 = 22050, _32000 = 32000, _44100 = 44100, _48000 = 48000 }
    public enum Channels { _1 = 1, _2 = 2 }
    public enum Bits { _8 = 8, _16 = 16, _24 = 24, _32 = 32 }
    public enum DecodeMode { FFmpeg }
    public enum OperationState { Ready, InProgress }
    public enum ACM_FORMAT { PCM }

    public class SourceFile
    {
        public SourceFile(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>The span to take from the file; an End of zero means its end.</summary>
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    public class ProgressEventArgs : EventArgs
    {
        public int Number { get; set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public string String { get; set; }
        public int Number { get; set; }
    }

    public class AudioConverter : MediaControl
    {
        // The WAV codecs offered as ACM tags, PCM first, with ffmpeg's encoder for each.
        static readonly Dictionary<string, string> acmCodecs = new Dictionary<string, string>
        {
            { "PCM", "pcm" }, { "A-Law", "pcm_alaw" }, { "Mu-Law", "pcm_mulaw" },
            { "IMA ADPCM", "adpcm_ima_wav" }, { "MS ADPCM", "adpcm_ms" }, { "GSM 6.10", "libgsm_ms" }
        };

        Process process;
        bool cancelled;

        public event EventHandler<ProgressEventArgs> ConvertProgress;
        public event EventHandler ConvertDone;
        public event EventHandler<ErrorEventArgs> ConvertError;

        public List<SourceFile> SourceFiles { get; } = new List<SourceFile>();
        public string DestinatioFile { get; set; }
        public Format Format { get; set; } = Format.MP3;
        public Bitrate Bitrate { get; set; } = Bitrate._192;
        public Samplerate Samplerate { get; set; } = Samplerate._44100;
        public Channels Channels { get; set; } = Channels._2;
        public Bits Bits { get; set; } = Bits._16;
        public DecodeMode DecodeMode { get; set; }
        public int BitrateVal { get; set; }
        public string ACMTag { get; set; } = "PCM";
        public string ACMFormat { get; set; } = "";
        public OperationState OperationState { get; private set; }

        /// <summary>A value as the combos show it: numbers for the numeric enums, else the name.</summary>
        public string GetEnumValue(Enum value)
        {
            return value.ToString().TrimStart('_');
        }

        public List<string> GetACMTags(ACM_FORMAT format, int formatIndex, int samplerate, int channels, int bits)
        {
            return acmCodecs.Keys.ToList();
        }

        /// <summary>The rates, bits and channels that a tag's codec writes, as "44100 Hz, 16 Bit, Stereo".</summary>
        public List<string> GetACMFormats(string tag)
        {
            int[] rates = tag == "GSM 6.10" ? new[] { 8000 } : new[] { 8000, 11025, 22050, 44100, 48000 };
            int[] bits = tag == "PCM" ? new[] { 8, 16 } : tag.Contains("ADPCM") ? new[] { 4 } : new[] { 8 };
            string[] channels = tag == "GSM 6.10" ? new[] { "Mono" } : new[] { "Mono", "Stereo" };
            return (from r in rates from b in bits from c in channels select r + " Hz, " + b + " Bit, " + c).ToList();
        }

        /// <summary>
        /// Starts the conversion and returns. Several source files are joined in order. Progress,
        /// then ConvertDone, come on the thread that called Convert; a failure raises ConvertError
        /// before ConvertDone, since the operation ends either way. Cancel raises neither.
        /// </summary>
        public void Convert()
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Action<Action> raise = a => { if (context != null) context.Post(_ => { if (!cancelled) a(); }, null); else if (!cancelled) a(); };
            cancelled = false;
            OperationState = OperationState.InProgress;
            var worker = new Thread(() =>
            {
                try
                {
                    Run(percent => raise(() => ConvertProgress?.Invoke(this, new ProgressEventArgs { Number = percent })));
                }
                catch (Exception ex)
                {
                    raise(() => ConvertError?.Invoke(this, new ErrorEventArgs { String = ex.Message, Number = 1 }));
                }
                OperationState = OperationState.Ready;
                raise(() => ConvertDone?.Invoke(this, EventArgs.Empty));
            }) { IsBackground = true };
            worker.Start();
        }

        void Run(Action<int> progress)
        {
            string destination = Shell.Native(DestinatioFile);
            string output = Format == Format.APE ? destination + ".tmp.wav" : destination;
            var args = new List<string> { "-y", "-v", "error", "-nostats", "-progress", "pipe:1" };
            double total = 0;
            foreach (SourceFile source in SourceFiles)
            {
                double length = Shell.ParseSeconds(Probe(source.FileName)?["duration"] ?? "0");
                if (source.End > TimeSpan.Zero) { args.AddRange(new[] { "-to", Seconds(source.End) }); length = source.End.TotalSeconds; }
                if (source.Start > TimeSpan.Zero) { args.AddRange(new[] { "-ss", Seconds(source.Start) }); length -= source.Start.TotalSeconds; }
                args.AddRange(new[] { "-i", Shell.Native(source.FileName) });
                total += length;
            }
            int rate = (int)Samplerate, channels = (int)Channels, bits = (int)Bits;
            string codec = null;
            if (Format == Format.ACM)
            {
                string[] parts = ACMFormat.Split(',');
                if (parts.Length == 3)
                {
                    rate = int.Parse(parts[0].Replace("Hz", "").Trim());
                    bits = int.Parse(parts[1].Replace("Bit", "").Trim());
                    channels = parts[2].Contains("Stereo") ? 2 : 1;
                }
                codec = acmCodecs[ACMTag ?? "PCM"];
            }
            if (SourceFiles.Count > 1)
            {
                string inputs = string.Concat(SourceFiles.Select((s, i) => "[" + i + ":a]aformat=sample_rates=" + rate + ":channel_layouts=" + (channels == 2 ? "stereo" : "mono") + "[a" + i + "];"));
                args.AddRange(new[] { "-filter_complex", inputs + string.Concat(SourceFiles.Select((s, i) => "[a" + i + "]")) + "concat=n=" + SourceFiles.Count + ":v=0:a=1[out]", "-map", "[out]" });
            }
            else args.AddRange(new[] { "-map", "0:a:0" });
            args.AddRange(new[] { "-ar", rate.ToString(), "-ac", channels.ToString() });
            args.AddRange(CodecArgs(codec, bits));
            args.Add(output);

            process = Shell.Start("ffmpeg", args);
            var errors = process.StandardError.ReadToEndAsync();
            int last = -1;
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null)
            {
                if (!line.StartsWith("out_time_us=")) continue;
                int percent = total <= 0 ? 0 : (int)Math.Min(100, Math.Max(0, Shell.ParseSeconds(line.Substring(12)) / 1e6 / total * 100));
                if (percent != last) progress(last = percent);
            }
            process.WaitForExit();
            if (cancelled) { File.Delete(output); return; }
            if (process.ExitCode != 0) throw new InvalidOperationException("ffmpeg: " + errors.Result.Trim());
            if (Format == Format.APE)
            {
                Shell.Run("jmac", "c2", output, destination);
                File.Delete(output);
            }
            if (last != 100) progress(100);
        }

        static string Seconds(TimeSpan time)
        {
            return time.TotalSeconds.ToString(CultureInfo.InvariantCulture);
        }

        IEnumerable<string> CodecArgs(string acmCodec, int bits)
        {
            string bitrate = (int)Bitrate + "k";
            string pcm = bits == 8 ? "pcm_u8" : "pcm_s" + bits + "le";
            switch (Format)
            {
                case Format.AAC: return new[] { "-c:a", "aac", "-b:a", bitrate, "-f", "adts" };
                case Format.MP2: return new[] { "-c:a", "mp2", "-b:a", bitrate, "-f", "mp2" };
                case Format.MP3: return new[] { "-c:a", "libmp3lame", "-b:a", bitrate, "-f", "mp3" };
                case Format.OGG: return new[] { "-c:a", "libvorbis", "-b:a", bitrate, "-f", "ogg" };
                case Format.WMA: return new[] { "-c:a", "wmav2", "-b:a", bitrate, "-f", "asf" };
                case Format.APE: return new[] { "-c:a", bits == 8 || bits == 24 ? pcm : "pcm_s16le", "-f", "wav" };
                case Format.ACM: return new[] { "-c:a", acmCodec == "pcm" ? pcm : acmCodec, "-f", "wav" };
                default: return new[] { "-c:a", pcm, "-f", "wav" };
            }
        }

        public void Pause()
        {
            Signal("-STOP");
        }

        public void Resume()
        {
            Signal("-CONT");
        }

        void Signal(string signal)
        {
            if (process != null && !process.HasExited) Process.Start("kill", signal + " " + process.Id).WaitForExit();
        }

        public void Cancel()
        {
            cancelled = true;
            Resume();
            try { if (process != null && !process.HasExited) process.Kill(); }
            catch (InvalidOperationException) { }
        }

        /// <summary>Writes the tag properties into a file: by remuxing through ffmpeg, or an APEv2 tag for Monkey's Audio.</summary>
        public void SetID3Tags(string file)
        {
            string path = Shell.Native(file);
            var tags = new Dictionary<string, string>
            {
                { "Title", TagTitle }, { "Artist", string.Join("; ", TagArtists) }, { "Album", TagAlbum }, { "Year", TagYear },
                { "Comment", TagComment }, { "Copyright", TagCopyright }, { "Track", TagTrack.ToString() },
                { "Genre", string.Join("; ", TagGenres) }, { "Composer", string.Join("; ", TagComposers) }
            };
            Dictionary<string, string> info = Probe(path);
            string format = info == null ? "" : info["format_name"];
            // Neither ffmpeg's APE nor its MP2 muxer writes tags: an APEv2 tag goes at the end of
            // a Monkey's Audio file, an ID3v2 tag before the MP2 frames.
            if (format == "ape")
            {
                WriteApeTag(path, tags);
                return;
            }
            if (info != null && info["codec_name"] == "mp2")
            {
                WriteId3v2Tag(path, tags);
                return;
            }
            string temp = path + ".tag.tmp";
            var args = new List<string> { "-y", "-v", "error", "-i", path, "-map", "0", "-c", "copy" };
            foreach (var tag in tags) args.AddRange(new[] { "-metadata", (tag.Key == "Year" ? "date" : tag.Key.ToLowerInvariant()) + "=" + (tag.Value ?? "") });
            args.AddRange(format == "aac" ? new[] { "-write_id3v2", "1", "-f", "adts" } : new[] { "-f", format.Split(',')[0] });
            args.Add(temp);
            Shell.Run("ffmpeg", args.ToArray());
            File.Delete(path);
            File.Move(temp, path);
        }

        /// <summary>Replaces the ID3v2.4 tag at the start of the file with one that holds these items.</summary>
        static void WriteId3v2Tag(string path, Dictionary<string, string> tags)
        {
            var frameIds = new Dictionary<string, string>
            {
                { "Title", "TIT2" }, { "Artist", "TPE1" }, { "Album", "TALB" }, { "Year", "TDRC" }, { "Comment", "COMM" },
                { "Copyright", "TCOP" }, { "Track", "TRCK" }, { "Genre", "TCON" }, { "Composer", "TCOM" }
            };
            byte[] data = File.ReadAllBytes(path);
            int start = data.Length >= 10 && data[0] == 'I' && data[1] == 'D' && data[2] == '3' ? 10 + SyncSafe(data, 6) : 0;
            var frames = new MemoryStream();
            foreach (var tag in tags.Where(t => !string.IsNullOrEmpty(t.Value)))
            {
                // Text frames: UTF-8 (3) and the text; COMM adds a language and an empty description.
                byte[] text = System.Text.Encoding.UTF8.GetBytes((tag.Key == "Comment" ? "eng\0" : "") + tag.Value);
                frames.Write(System.Text.Encoding.ASCII.GetBytes(frameIds[tag.Key]), 0, 4);
                frames.Write(SyncSafe(text.Length + 1), 0, 4);
                frames.Write(new byte[] { 0, 0, 3 }, 0, 3);
                frames.Write(text, 0, text.Length);
            }
            using (var stream = new FileStream(path, FileMode.Create))
            {
                stream.Write(new byte[] { (byte)'I', (byte)'D', (byte)'3', 4, 0, 0 }, 0, 6);
                stream.Write(SyncSafe((int)frames.Length), 0, 4);
                frames.WriteTo(stream);
                stream.Write(data, start, data.Length - start);
            }
        }

        static byte[] SyncSafe(int value)
        {
            return new[] { (byte)((value >> 21) & 0x7F), (byte)((value >> 14) & 0x7F), (byte)((value >> 7) & 0x7F), (byte)(value & 0x7F) };
        }

        static int SyncSafe(byte[] data, int offset)
        {
            return (data[offset] << 21) | (data[offset + 1] << 14) | (data[offset + 2] << 7) | data[offset + 3];
        }

        /// <summary>Replaces the APEv2 tag at the end of the file with one that holds these items.</summary>
        static void WriteApeTag(string path, Dictionary<string, string> tags)
        {
            byte[] data = File.ReadAllBytes(path);
            int end = data.Length;
            if (end >= 32 && System.Text.Encoding.ASCII.GetString(data, end - 32, 8) == "APETAGEX")
                end -= BitConverter.ToInt32(data, end - 20) + ((BitConverter.ToUInt32(data, end - 12) & 0x80000000) != 0 ? 32 : 0);
            var items = new MemoryStream();
            int count = 0;
            foreach (var tag in tags.Where(t => !string.IsNullOrEmpty(t.Value)))
            {
                byte[] value = System.Text.Encoding.UTF8.GetBytes(tag.Value);
                items.Write(BitConverter.GetBytes(value.Length), 0, 4);
                items.Write(new byte[4], 0, 4);
                byte[] key = System.Text.Encoding.ASCII.GetBytes(tag.Key + "\0");
                items.Write(key, 0, key.Length);
                items.Write(value, 0, value.Length);
                count++;
            }
            using (var stream = new FileStream(path, FileMode.Open))
            {
                stream.SetLength(end);
                stream.Seek(end, SeekOrigin.Begin);
                items.WriteTo(stream);
                var footer = new BinaryWriter(stream);
                footer.Write(System.Text.Encoding.ASCII.GetBytes("APETAGEX"));
                footer.Write(2000);
                footer.Write((int)items.Length + 32);
                footer.Write(count);
                footer.Write(0);
                footer.Write(0L);
                footer.Flush();
            }
        }
    }
}
