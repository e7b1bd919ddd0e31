/*
 * Checks how items get database rows and thumbnails. Choosing files through the open dialog keeps
 * only media files and saves them with path, title, order and playlist. Opening a saved playlist
 * by double-click lists its items in order and flips the playlist's heart. A video's frame is
 * cached as a .bmp under the data folder and is read again only while the cache is newer than the
 * video. ColorNear lets pixel checks allow for JPEG and scaling error.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALLATOR.Tests
{
    public class ThumbnailTests : FormTest
    {
        /// <summary>
        /// A fully transparent pixel marks thumbnail area that nothing was drawn on.
        /// </summary>
        static bool Blank(Color c) { return c.A == 0; }

        Bitmap Thumbnail(string key)
        {
            // The image is copied on the UI thread, so the caller owns and disposes its own
            // Bitmap.
            return UI.Run(() => new Bitmap(f.Get<ImageList>("iml_items").Images[key]));
        }

        [Fact]
        public void ファイルを選ぶとメディアだけがサムネイル付きで保存される()
        {
            Seed("旅行");
            Open(0);
            string photo = Media.Jpeg(media, "photo1.jpg", 6);
            string clip = Media.Video(media, "clip1.mp4");
            string song = Media.Music(media, "song.mp3");
            string note = Path.Combine(media, "note.txt");
            File.WriteAllText(note, "text");

            // The four paths are typed quoted and space-separated into the dialog's name box,
            // including a text file that must be dropped.
            UI.Answer(() => f.Handle("mnu_ファイルを選ぶ_Click"), string.Join(" ", new[] { photo, clip, song, note }.Select(p => "\"" + p + "\"")), "Open");
            // Only three of the four chosen files are media, so the wait is for three items.
            UI.WaitFor(() => List("lsv_items").Items.Count == 3);
            WaitIdle();

            Assert.Equal(new[] { "photo1", "clip1", "song" }, Texts("lsv_items"));
            var rows = Media.Rows("items_data");
            Assert.Equal(new[] { photo, clip, song }, rows.Select(r => r["t_A_Path"]));
            Assert.Equal(new[] { "photo1", "clip1", "song" }, rows.Select(r => r["t_T_Name"]));
            Assert.Equal(new[] { "0", "1", "2" }, rows.Select(r => r["i_Order"]));
            // Every row belongs to p0, the only playlist seeded.
            Assert.All(rows, r => Assert.Equal("p0", r["t_P_Name"]));

            // 64x32 turned by orientation 6 stands upright in the 128x128 thumbnail.
            using (Bitmap picture = Thumbnail("0"))
            {
                // If the upright 32x64 picture is scaled to fit and centred, it becomes 64x128
                // spanning x 32 to 95, so (64,10) is drawn and (10,64) is left blank.
                Assert.False(Blank(picture.GetPixel(64, 10)));
                Assert.True(Blank(picture.GetPixel(10, 64)));
            }
            // The cached frame is found by name in a path containing this test's own media folder
            // name, which keeps Single to one match.
            string cache = Directory.GetFiles(UI.DataFolder, "clip1.bmp", SearchOption.AllDirectories).Single(p => p.Contains(Path.GetFileName(media)));
            // The first two bytes "BM" are the bitmap file header.
            Assert.Equal("BM", new string(File.ReadAllBytes(cache).Take(2).Select(b => (char)b).ToArray()));
            using (Bitmap video = Thumbnail("1"))
            {
                Assert.False(Blank(video.GetPixel(64, 64)));
            }
        }

        [Fact]
        public void ダブルクリックで開くと順に並び動画より新しいキャッシュだけを使いハートが反転する()
        {
            Seed("旅行");
            string photo = Media.Jpeg(media, "photo1.jpg", 1);
            string clip = Media.Video(media, "clip1.mp4");
            string song = Media.Music(media, "song.mp3");
            // The order values put the clip first, and only the clip is checked and coloured
            // green.
            new cls_DB_items().アイテムの追加(new List<cls_Basic>
            {
                new cls_Basic("p0", clip, "動画", 255, 0, 128, 0, 1, 0),
                new cls_Basic("p0", photo, "写真", 255, 0, 0, 0, 0, 1),
                new cls_Basic("p0", song, "歌", 255, 0, 0, 0, 0, 2),
            }, "p0");

            UI.Run(() => List("lsv_playlists").Items[0].Selected = true);
            f.Handle("lsv_playlists_DoubleClick", "lsv_playlists");
            WaitIdle();
            Assert.Equal(new[] { "動画", "写真", "歌" }, Texts("lsv_items"));
            Assert.True(UI.Run(() => List("lsv_items").Items[0].Checked));
            Assert.Equal(Color.FromArgb(255, 0, 128, 0), UI.Run(() => List("lsv_items").Items[0].ForeColor));
            // Opening the playlist flips its heart to "1", and the second open below flips it back
            // to "0".
            Assert.Equal("1", Media.Rows("playlists_data").Single()["i_Heart"]);

            // Each item draws its own thumbnail; the picture's is red and blue, the music's blank.
            UI.Run(() =>
            {
                ListView items = List("lsv_items");
                // DrawToBitmap makes the list paint its items without needing the screen.
                using (Bitmap shot = new Bitmap(items.Width, items.Height)) items.DrawToBitmap(shot, items.ClientRectangle);
            });
            Assert.Equal(new[] { "0", "1", "2" }, UI.Run(() => List("lsv_items").Items.Cast<ListViewItem>().Select(li => li.ImageKey).ToArray()));
            using (Bitmap picture = Thumbnail("1"))
            {
                // The pixel is compared with red using ColorNear's tolerance.
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(32, 64).ToArgb(), new ColorNear());
            }
            using (Bitmap music = Thumbnail("2"))
            {
                Assert.True(Blank(music.GetPixel(64, 64)));
            }

            // The cached frame, newer than the video, is read again instead of a new one.
            string cache = Directory.GetFiles(UI.DataFolder, "clip1.bmp", SearchOption.AllDirectories).Single(p => p.Contains(Path.GetFileName(media)));
            // A lime frame replaces the cache, and its write time of now is later than the clip's.
            using (Bitmap green = new Bitmap(160, 120))
            {
                using (Graphics g = Graphics.FromImage(green)) g.Clear(Color.Lime);
                green.Save(cache + ".new", System.Drawing.Imaging.ImageFormat.Bmp);
            }
            File.Delete(cache);
            File.Move(cache + ".new", cache);
            f.Handle("lsv_playlists_DoubleClick", "lsv_playlists");
            WaitIdle();
            Assert.Equal("0", Media.Rows("playlists_data").Single()["i_Heart"]);
            using (Bitmap video = Thumbnail("0"))
            {
                Assert.Equal(Color.Lime.ToArgb(), video.GetPixel(64, 64).ToArgb(), new ColorNear());
            }

            // A video written after its cached frame gets a new frame.
            File.SetLastWriteTime(clip, System.DateTime.Now.AddHours(1));
            f.Handle("lsv_playlists_DoubleClick", "lsv_playlists");
            WaitIdle();
            using (Bitmap video = Thumbnail("0"))
            {
                Assert.NotEqual(Color.Lime.ToArgb(), video.GetPixel(64, 64).ToArgb(), new ColorNear());
            }
        }
    }

    /// <summary>Colours equal within JPEG and scaling error.</summary>
    class ColorNear : IEqualityComparer<int>
    {
        public bool Equals(int x, int y)
        {
            Color a = Color.FromArgb(x), b = Color.FromArgb(y);
            // Alpha must match exactly and each colour channel may differ by less than 40: red 255
            // and 230 count as equal, 255 and 200 do not.
            return a.A == b.A && System.Math.Abs(a.R - b.R) < 40 && System.Math.Abs(a.G - b.G) < 40 && System.Math.Abs(a.B - b.B) < 40;
        }

        /// <summary>
        /// A constant hash sends every pair to Equals, because near-equal colours would otherwise
        /// get different hashes and never be compared.
        /// </summary>
        public int GetHashCode(int obj) { return 0; }
    }
}
