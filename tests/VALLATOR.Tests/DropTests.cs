/*
 * Feeds made-up drag data to the form's drop handlers and checks the lists, their image lists and
 * the saved rows. The cases are a folder path and then a file dropped onto an open playlist, a
 * folder and then loose files dropped on the playlist list, a drop that mixes an unreadable
 * picture with a video at a drive's root, and a second drop made straight after an eject.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALLATOR.Tests
{
    public class DropTests : FormTest
    {
        string[] Keys()
        {
            // Gives the ImageKey of each item in list order, read on the UI thread.
            return UI.Run(() => List("lsv_items").Items.Cast<ListViewItem>().Select(li => li.ImageKey).ToArray());
        }

        [Fact]
        public void フォルダのパスとファイルを続けて落とすと各アイテムが自分のサムネイルを持つ()
        {
            Seed("旅行");
            List<cls_Basic> three = new List<cls_Basic>();
            for (int i = 0; i < 3; i++) three.Add(new cls_Basic("p0", Media.Jpeg(media, "old" + i + ".jpg", 1), "old" + i, 255, 0, 0, 0, 0, i));
            new cls_DB_items().アイテムの追加(three, "p0");
            Open(0);
            string folder = Path.Combine(media, "clips");
            Directory.CreateDirectory(folder);
            Media.Video(folder, "clip2.avi");
            Media.Jpeg(folder, "pic3.jpg", 1);
            string photo2 = Media.Jpeg(media, "photo2.jpg", 1);

            // The folder path arrives as text and the photo as a file list; the two files under
            // clips join the three earlier items before photo2.
            Drop("lsv_items_DragDrop", DataFormats.Text, folder);
            Drop("lsv_items_DragDrop", DataFormats.FileDrop, new[] { photo2 });

            Assert.Equal(6, Texts("lsv_items").Count);
            // Each key equals the item's position and the image list holds six images, so the new
            // keys reuse none of the three earlier items' keys.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, Keys());
            Assert.Equal(6, UI.Run(() => f.Get<ImageList>("iml_items").Images.Count));
            Assert.Equal("photo2", Texts("lsv_items")[5]);
            using (Bitmap own = UI.Run(() => new Bitmap(f.Get<ImageList>("iml_items").Images["5"])))
            {
                // Image 5, the one keyed to photo2, is expected near red at this point, the colour
                // of the test JPEG's left half.
                Assert.Equal(Color.Red.ToArgb(), own.GetPixel(32, 64).ToArgb(), new ColorNear());
            }
            Assert.Equal(6, Media.Rows("items_data").Count);
        }

        [Fact]
        public void 外から落とすとフォルダ名のプレイリストが作られ中のメディアで満たされる()
        {
            string folder = Path.Combine(media, "夏休み");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Media.Jpeg(Path.Combine(folder, "sub"), "pic.jpg", 1);
            Media.Music(folder, "song.mp3");
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "text");

            Drop("lsv_playlists_DragDrop", DataFormats.FileDrop, new[] { folder });

            Assert.Equal(new[] { "夏休み" }, Texts("lsv_playlists"));
            // pic comes from the sub folder and readme.txt is left out, so media files in a
            // subfolder are taken and other files are not.
            Assert.Equal(new[] { "pic", "song" }, Texts("lsv_items").OrderBy(t => t));
            string playlist = Media.Rows("playlists_data").Single()["t_P_Name"];
            // Items point to their playlist by its t_P_Name value.
            Assert.Equal(2, Media.Rows("items_data").Count(r => r["t_P_Name"] == playlist));

            // Loose files make a playlist under the default name.
            Drop("lsv_playlists_DragDrop", DataFormats.FileDrop, new[] { Media.Jpeg(media, "loose.jpg", 1) });
            Assert.Equal(new[] { "夏休み", "追加されたプレイリスト" }, Texts("lsv_playlists"));
            Assert.Equal(new[] { "loose" }, Texts("lsv_items"));
        }

        [Fact]
        public void 壊れた写真の後もドライブ直下の動画も並び保存される()
        {
            OpenWith();
            string broken = Path.Combine(media, "broken.jpg");
            File.WriteAllText(broken, "not a picture");
            // The video sits at the root of the drive that holds media and is named after the
            // media folder, so its item text equals Path.GetFileName(media).
            string root = Media.Video(Path.GetPathRoot(media), Path.GetFileName(media) + ".mp4");
            try
            {
                string photo = Media.Jpeg(media, "photo.jpg", 1);
                Drop("lsv_items_DragDrop", DataFormats.FileDrop, new[] { broken, root, photo });

                // The unreadable broken.jpg is skipped, and the files after it still come in, in
                // the order they were dropped.
                Assert.Equal(new[] { Path.GetFileName(media), "photo" }, Texts("lsv_items"));
                Assert.Equal(new[] { root, photo }, Media.Rows("items_data").Select(r => r["t_A_Path"]));
                UI.Run(() => List("lsv_items").Items[0].Selected = true);
                f.Handle("mnu_動画分割表示_Click");
                // Splitting the root video for display is expected to give eight images.
                Assert.Equal(8, UI.Run(() => f.Get<ImageList>("iml_Devided").Images.Count));
            }
            finally
            {
                // Deleted in finally so the file at the drive root is removed even when an
                // assertion fails.
                File.Delete(root);
            }
        }

        [Fact]
        public void 止めたサムネイル作成の残りは次に落としたプレイリストに混ざらない()
        {
            string[] first = { Media.Jpeg(media, "p0.jpg", 1), Media.Video(media, "c1.mp4"), Media.Video(media, "c2.mp4") };
            string[] loose = { Media.Jpeg(media, "loose.jpg", 1), Media.Video(media, "d.mp4") };
            // All three calls run in one UI.Run, so the UI thread gets no idle time between the
            // first drop, the eject and the second drop; only afterwards does the test wait with
            // WaitIdle.
            UI.Run(() =>
            {
                f.Call("lsv_playlists_DragDrop", f, new DragEventArgs(new DataObject(DataFormats.FileDrop, first), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                f.Handle("tsb_イジェクト_ButtonClick");
                f.Call("lsv_playlists_DragDrop", f, new DragEventArgs(new DataObject(DataFormats.FileDrop, loose), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            });
            WaitIdle();

            Assert.Equal(new[] { "loose", "d" }, Texts("lsv_items"));
            string second = Media.Rows("playlists_data")[1]["t_P_Name"];
            // The second playlist must hold exactly the loose files, in order, with nothing from
            // the first drop.
            Assert.Equal(loose, Media.Rows("items_data").Where(r => r["t_P_Name"] == second).Select(r => r["t_A_Path"]));
        }
    }
}
