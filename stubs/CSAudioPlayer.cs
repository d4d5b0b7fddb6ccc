// Stand-in for the CSAudioPlayer library and its sound device, which these machines lack. It
// plays nothing: it probes the file with ffprobe and moves Position on in real time, so that the
// program's player code runs. AudioVisualization draws bars in its colours while its player
// plays, with no sound analysis.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Stubs;

namespace CSAudioPlayer
{
    /// <summary>
    /// Position is the last set position plus a Stopwatch's elapsed time, and a 50 ms timer ends
    /// playback once it reaches Length. Play bumps a session counter so a PlayDone queued by an
    /// earlier Stop is dropped; Pause and Resume stop and restart the watch, while Stop and the end
    /// reset it. Assigning AudioVisualization links that control back to this player, whose
    /// position drives the bars it repaints on its own timer.
    /// </summary>
    public enum Mode { WaveOut, DirectSound }
    public enum DecodeMode { FFmpeg }
    public enum Samplerate { _8000 = 8000, _11025 = 11025, _16000 = 16000, _22050 = 22050, _32000 = 32000, _44100 = 44100, _48000 = 48000 }
    public enum Channels { _1 = 1, _2 = 2 }
    public enum Bits { _8 = 8, _16 = 16, _24 = 24, _32 = 32 }
    public enum PlayingState { Stopped, Playing, Paused }

    public class AudioPlayer : MediaControl
    {
        readonly Timer clock = new Timer { Interval = 50 };
        readonly Stopwatch watch = new Stopwatch();
        TimeSpan start;
        int session;

        public event EventHandler PlayStart;
        public event EventHandler PlayDone;

        public AudioPlayer()
        {
            clock.Tick += (s, e) => { if (Position >= Length) Finish(); };
        }

        public int AudioDevice { get; set; }
        public int DriveIndex { get; set; }
        public int TrackIndex { get; set; }
        public int Volume { get; set; }
        public string FileName { get; set; }
        public object MessageArgs { get; set; }
        public object ProgressArgs { get; set; }
        public string RatingUser { get; set; }
        public Mode Mode { get; set; }
        public DecodeMode DecodeMode { get; set; }
        public Samplerate Samplerate { get; set; }
        public Bits Bits { get; set; }
        public Channels Channels { get; set; }
        AudioVisualization visualization;

        public AudioVisualization AudioVisualization
        {
            get { return visualization; }
            set { visualization = value; if (value != null) value.Player = this; }
        }
        public PlayingState PlayingState { get; private set; }

        public TimeSpan Length { get { return FileProperties.Length; } }

        public TimeSpan Position
        {
            get { return start + watch.Elapsed; }
            set { start = value; if (watch.IsRunning) watch.Restart(); else watch.Reset(); }
        }

        /// <summary>The one output device that this stand-in offers, whatever the mode.</summary>
        public int GetDeviceDefaultIndex(Mode mode)
        {
            return 0;
        }

        public void Play()
        {
            session++;
            Position = TimeSpan.Zero;
            watch.Start();
            clock.Start();
            PlayingState = PlayingState.Playing;
            PlayStart?.Invoke(this, EventArgs.Empty);
        }

        public void Pause()
        {
            if (PlayingState != PlayingState.Playing) return;
            watch.Stop();
            PlayingState = PlayingState.Paused;
        }

        public void Resume()
        {
            if (PlayingState != PlayingState.Paused) return;
            watch.Start();
            PlayingState = PlayingState.Playing;
        }

        /// <summary>
        /// Stops at once; PlayDone follows on the UI thread, unless a new Play came first.
        /// </summary>
        public void Stop()
        {
            if (PlayingState == PlayingState.Stopped) return;
            Halt();
            int stopped = session;
            if (IsHandleCreated) BeginInvoke(new Action(() => { if (stopped == session) PlayDone?.Invoke(this, EventArgs.Empty); }));
            else PlayDone?.Invoke(this, EventArgs.Empty);
        }

        void Halt()
        {
            clock.Stop();
            watch.Reset();
            start = TimeSpan.Zero;
            PlayingState = PlayingState.Stopped;
        }

        void Finish()
        {
            Halt();
            PlayDone?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AudioVisualization : Control
    {
        readonly Timer clock = new Timer();

        public AudioVisualization()
        {
            DoubleBuffered = true;
            clock.Tick += (s, e) => Invalidate();
            clock.Start();
        }

        public Color ColorBase { get; set; }
        public Color ColorMax { get; set; }
        public int BarCount { get; set; } = 50;
        public int BarSpacing { get; set; }
        public bool HighQuality { get; set; }
        public bool IsXLogScale { get; set; }
        public bool UseAverage { get; set; }
        public int MaximumFrequency { get; set; }

        public int Interval
        {
            get { return clock.Interval; }
            set { clock.Interval = Math.Max(1, value); }
        }

        internal AudioPlayer Player { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) clock.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            AudioPlayer player = Player;
            if (player == null || player.PlayingState == PlayingState.Stopped || BarCount < 1) return;
            double t = player.Position.TotalSeconds;
            float width = Math.Max(1f, (Width - BarSpacing * (BarCount - 1)) / (float)BarCount);
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, ColorMax, ColorBase, 90f))
                for (int i = 0; i < BarCount; i++)
                {
                    float height = (float)(Height * (0.5 + 0.45 * Math.Sin(t * 5 + i * 0.7) * Math.Cos(t * 3 + i * 0.3)));
                    e.Graphics.FillRectangle(brush, i * (width + BarSpacing), Height - height, width, height);
                }
        }
    }
}
