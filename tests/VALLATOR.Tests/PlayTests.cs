/*
 * Checks playback through the main form. Each test fills one saved playlist with OpenWith, then
 * drives the form by calling its private handlers by name and reads its fields and the DiskPlayer
 * in m_player. The steps within a test share one form, one player and one database, so each
 * assertion depends on the steps before it. The tests cover showing a photo upright, heart flags,
 * moving between items, the track bars, mute, the eight-frame split view and the camera copy to
 * the desktop.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Implementation;
using Xunit;

namespace VALLATOR.Tests
{
    public class PlayTests : FormTest
    {
        /// <summary>
        /// The field is read again on every access, so this follows the current form after any
        /// restart.
        /// </summary>
        DiskPlayer Player { get { return f.Get<DiskPlayer>("m_player"); } }

        [Fact]
        public void ダブルクリックで写真は向きを直して見せ動画は長さを出して再生しハートが反転する()
        {
            string photo = Media.Jpeg(media, "photo.jpg", 6);
            string clip = Media.Video(media, "clip.mp4");
            OpenWith(photo, clip);

            DoubleClickItem(0);
            Assert.True(UI.Run(() => f.Get<PictureBox>("pcb_picture").Visible));
            // The file's picture turned by orientation 6 comes out 32 wide and 64 tall, so the box
            // holds the corrected image.
            Assert.Equal(new Size(32, 64), UI.Run(() => f.Get<PictureBox>("pcb_picture").Image.Size));
            // On screen too: red above the middle, blue below, as cmd_カメラ copies the box.
            using (Bitmap shown = UI.Run(() =>
            {
                PictureBox p = f.Get<PictureBox>("pcb_picture");
                // Refresh paints the box now, so CopyFromScreen does not read pixels from before
                // the picture was drawn.
                p.Refresh();
                Bitmap b = new Bitmap(p.Width, p.Height);
                // This copies real screen pixels at the box's position, so the window must be
                // shown and uncovered.
                using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(p.PointToScreen(Point.Empty), Point.Empty, b.Size);
                return b;
            }))
            {
                // The middle column is sampled at a quarter and three quarters of the height: for
                // a box 100 high, rows 25 and 75.
                Color top = shown.GetPixel(shown.Width / 2, shown.Height / 4), bottom = shown.GetPixel(shown.Width / 2, shown.Height * 3 / 4);
                // The loose thresholds allow for JPEG and scaling error, and the message prints
                // both colours on failure.
                Assert.True(top.R > 200 && top.B < 100 && bottom.B > 200 && bottom.R < 100, top + " " + bottom);
            }
            // Only the item that was played has its heart flipped: the first row is "1" and the
            // second still "0".
            Assert.Equal(new[] { "1", "0" }, Media.Rows("items_data").Select(r => r["i_Heart"]));

            f.Handle("tsb_イジェクト_ButtonClick");
            DoubleClickItem(1);
            // The length shows as hours:minutes:seconds, here twelve seconds for the generated
            // clip.
            Assert.Equal("00:00:12", UI.Run(() => f.Get<Label>("lbl_duration").Text));
            Assert.Equal(clip, Playing());
            // The photo's heart stays "1" and the clip's is now flipped too.
            Assert.Equal(new[] { "1", "1" }, Media.Rows("items_data").Select(r => r["i_Heart"]));
        }

        [Fact]
        public void 送りと戻しと終わりと各バーが再生に届く()
        {
            string[] clips = { Media.Video(media, "c0.mp4"), Media.Video(media, "c1.mp4") };
            OpenWith(clips);
            DoubleClickItem(0);
            Assert.Equal(clips[0], Playing());

            // The end of a media plays the next item within a second, by the timer.
            UI.Run(() => ((MediaPlayerEvents)Player.Events).RaiseMediaEnded());
            // The next item starts from a timer rather than inside the handler, so this polls for
            // up to three seconds.
            UI.WaitFor(() => Playing() == clips[1], 3000);

            // Next at the last item ejects back to the item list.
            f.Handle("tsb_後へ_ButtonClick");
            Assert.Null(Playing());
            Assert.True(UI.Run(() => List("lsv_items").Visible));

            // Previous at the first item plays it again.
            f.Handle("tsb_前へ_ButtonClick");
            Assert.Equal(clips[0], Playing());
            f.Handle("tsb_一時停止_ButtonClick");
            // Playing returns null whenever the player is not playing, so pausing shows here as
            // null.
            Assert.Null(Playing());

            UI.Run(() => f.Get<ToolStripTrackBar>("tst_音量").Value = 30);
            // A bar value of 37 reaches the player as position 0.37.
            UI.Run(() => f.Get<ToolStripTrackBar>("tst_再生位置").Value = 37);
            UI.Run(() => f.Get<ToolStripTrackBar>("tst_再生速度").Value = 7);
            Assert.Equal(30, Player.Volume);
            // The comparison is to three decimal places because the position is a float.
            Assert.Equal(0.37f, Player.Position, 3);
            Assert.Equal(2.0f, Player.PlaybackRate);
            // Item 12 of the status strip reports the rate the bar has just set.
            Assert.Equal("再生速度2.0倍", UI.Run(() => f.Get<StatusStrip>("sts_main").Items[12].Text));

            f.Handle("tsb_消音_ButtonClick");
            Assert.True(Player.Mute);
            // Each press toggles mute, so a second press turns it off again.
            f.Handle("tsb_消音_ButtonClick");
            Assert.False(Player.Mute);
        }

        [Fact]
        public void 動画分割で八コマが並びダブルクリックでその位置から再生する()
        {
            // ffprobe's long error output must not stop the thumbnail or the frames.
            string clip = Media.LongTitledVideo(media, "clip.mp4");
            OpenWith(clip);
            UI.Run(() => List("lsv_items").Items[0].Selected = true);
            // The split view works on the selected item, so one is selected first.
            f.Handle("mnu_動画分割表示_Click");

            // The eight frames are keyed "0" to "7", both as list texts and as image keys.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7" }, Texts("lsv_Devided"));
            Assert.Equal(8, UI.Run(() => f.Get<ImageList>("iml_Devided").Images.Count));
            using (Bitmap frame = UI.Run(() => new Bitmap(f.Get<ImageList>("iml_Devided").Images["3"])))
            {
                // A non-transparent centre pixel shows that a frame was actually drawn into the
                // image.
                Assert.NotEqual(0, frame.GetPixel(64, 64).A);
            }

            UI.Run(() => List("lsv_Devided").Items[3].Selected = true);
            f.Handle("lsv_Devided_DoubleClick");
            Assert.Equal(clip, Playing());
            // Double-clicking frame 3 starts the same clip at position 0.5.
            Assert.Equal(0.5f, Player.Position);
        }

        [Fact]
        public void カメラで見ている写真か動画の再生画面をデスクトップに写す()
        {
            string photo = Media.Jpeg(media, "photo.jpg", 1);
            OpenWith(photo, Media.Video(media, "clip.mp4"));
            DoubleClickItem(0);
            string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            Directory.CreateDirectory(desktop);
            // The desktop is emptied first, so Single below finds only the new copy.
            foreach (string old in Directory.GetFiles(desktop)) File.Delete(old);

            f.Handle("tsb_カメラ_ButtonClick");

            string copy = Directory.GetFiles(desktop).Single();
            // The name is Copy_ followed by a timestamp of four, two and two digits, then three
            // pairs of digits.
            Assert.Matches(@"Copy_\d{4}_\d\d_\d\d \d\d_\d\d_\d\d\.jpg$", copy);
            // For a photo the file itself is copied byte for byte, not a screen image.
            Assert.Equal(File.ReadAllBytes(photo), File.ReadAllBytes(copy));

            // For a video the play area is captured.
            f.Handle("tsb_イジェクト_ButtonClick");
            DoubleClickItem(1);
            // The photo's copy is removed, so Single sees only the video's capture.
            File.Delete(copy);
            f.Handle("tsb_カメラ_ButtonClick");
            Assert.Matches(@"Copy_[\d_ ]+\.png$", Directory.GetFiles(desktop).Single());
        }
    }
}
