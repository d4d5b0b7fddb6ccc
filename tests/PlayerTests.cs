/*
 * Tests playback from the main window through its AudioPlayer: moving on to the next row when a
 * track ends, stopping, pausing, and seeking with the position trackbar. Ui.WaitFor with a
 * condition that is always false is used here as a wait of the given number of seconds.
 */
using System;
using System.Windows.Forms;
using CSAudioPlayer;
using Xunit;

namespace AudioConverter.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void TheNextRowPlaysAtTheEndOfATrackButNotAfterStop()
        {
            Ui.Fresh();
            string[] files = { Ui.Tone("a.wav", 1), Ui.Tone("b.wav", 2), Ui.Tone("c.wav", 1) };
            Ui.Start(main =>
            {
                Ui.Drop(main, files);
                ListView list = Ui.List(main);
                var player = Ui.Get<AudioPlayer>(main, "audioPlayer1");
                list.Items[0].Selected = true;
                Ui.Click(main, "cmdPlay");
                Assert.Equal(PlayingState.Playing, player.PlayingState);
                // Within 3 seconds the one-second first track ends and row 1 plays; its two-second
                // length then shows as the total.
                Assert.True(Ui.WaitFor(() => list.SelectedIndices[0] == 1 && player.PlayingState == PlayingState.Playing, 3));
                Assert.Equal("00:00:02", Ui.Get<Label>(main, "lblPositionTotal").Text);
                Ui.Click(main, "cmdPlayStop");
                // Waiting 2.5 s, longer than b's two seconds, shows that after Stop, c never
                // starts and row 1 stays selected.
                Ui.WaitFor(() => false, 2.5);
                Assert.Equal(PlayingState.Stopped, player.PlayingState);
                Assert.Equal(1, list.SelectedIndices[0]);
                Assert.False(Ui.Get<TrackBar>(main, "trckPlayerPosition").Visible);
            });
        }

        [Fact]
        public void PauseHoldsThePositionAndTheTrackbarSeeks()
        {
            Ui.Fresh();
            string a = Ui.Tone("a.wav", 5);
            Ui.Start(main =>
            {
                Ui.Drop(main, a);
                var player = Ui.Get<AudioPlayer>(main, "audioPlayer1");
                Ui.Click(main, "cmdPlay");
                Ui.WaitFor(() => false, 0.5);
                Ui.Click(main, "cmdPlayPause");
                // The position taken right after the pause must be unchanged half a second later.
                TimeSpan held = player.Position;
                Ui.WaitFor(() => false, 0.5);
                Assert.Equal(PlayingState.Paused, player.PlayingState);
                Assert.Equal(held, player.Position);
                Ui.Click(main, "cmdPlayPause");
                var trackbar = Ui.Get<TrackBar>(main, "trckPlayerPosition");
                trackbar.Value = 3;
                // The MouseUp handler is called directly after setting Value, and it moves
                // playback to second 3.
                Ui.Call(main, "trckPlayerPosition_MouseUp", trackbar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.InRange(player.Position.TotalSeconds, 3, 3.5);
                // Playing on from 3 s, the current label reaches 00:00:04 within 2 s.
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(main, "lblPositionCurrent").Text == "00:00:04", 2));
            });
        }
    }
}
