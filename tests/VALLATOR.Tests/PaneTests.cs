/*
 * Works the folder pane: listing a chosen folder, searching it, dragging from the tree and the
 * list into playlists, hiding and showing the pane, and playing files from it in list order.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALLATOR.Tests
{
    public class PaneTests : FormTest
    {
        [Fact]
        public void フォルダ枠で選ぶと名前が並び検索で絞られドラッグでプレイリストになり隠せる()
        {
            string folder = Path.Combine(media, "旅行");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Media.Jpeg(folder, "a.jpg", 1);
            Media.Music(Path.Combine(folder, "sub"), "b.mp3");
            File.WriteAllText(Path.Combine(folder, "c.txt"), "text");

            SelectFolder(folder);
            // The pane lists the files of the folder and of its subfolder with their extensions,
            // text file included.
            Assert.Equal(new[] { "a.jpg", "b.mp3", "c.txt" }, Texts("lsv_Folders").OrderBy(t => t));

            UI.Run(() => f.Get<TextBox>("txb_Search").Text = "sub");
            f.Handle("btn_Search_Click");
            // After the search for sub, only b.mp3, the file under the sub folder, is left; it is
            // identified by the full path in its cls_Basic tag.
            Assert.Equal(new[] { Path.Combine(folder, "sub", "b.mp3") },
                UI.Run(() => List("lsv_Folders").Items.Cast<ListViewItem>().Select(li => ((cls_Basic)li.Tag).絶対パス).ToArray()));

            // The tree drags the selected folder's path as text.
            Drop("lsv_playlists_DragDrop", DataFormats.Text, folder);
            Assert.Equal(new[] { "旅行" }, Texts("lsv_playlists"));
            // The playlist takes media only: c.txt is left out.
            Assert.Equal(new[] { "a", "b" }, Texts("lsv_items").OrderBy(t => t));

            // The list drags its selected items.
            UI.Run(() => List("lsv_Folders").Items[0].Selected = true);
            // The list's selection goes in the format named by the collection type's full name;
            // after the search, item 0 is b.mp3, hence a second b.
            Drop("lsv_items_DragDrop", typeof(ListView.SelectedListViewItemCollection).FullName, UI.Run(() => List("lsv_Folders").SelectedItems));
            Assert.Equal(new[] { "a", "b", "b" }, Texts("lsv_items").OrderBy(t => t));
            Assert.Equal(3, Media.Rows("items_data").Count);

            f.Handle("tsmi_エクスプローラーを隠す_Click");
            Assert.True(UI.Run(() => f.Get<SplitContainer>("spc_Screen").Panel1Collapsed));
            f.Handle("tsmi_エクスプローラーを表示する_Click");
            Assert.False(UI.Run(() => f.Get<SplitContainer>("spc_Screen").Panel1Collapsed));
        }

        [Fact]
        public void フォルダ枠のファイルをダブルクリックで再生し次へで枠の次のファイルを再生する()
        {
            Media.Video(media, "v1.mp4");
            Media.Video(media, "v2.mp4");
            SelectFolder(media);
            // Paths are taken in the pane's own order, the order the next button follows.
            string[] paths = UI.Run(() => List("lsv_Folders").Items.Cast<ListViewItem>().Select(li => ((cls_Basic)li.Tag).絶対パス).ToArray());

            UI.Run(() => List("lsv_Folders").Items[0].Selected = true);
            f.Handle("lsv_Folders_DoubleClick", "lsv_Folders");
            Assert.Equal(paths[0], Playing());

            // tsb_後へ moves on to the pane's next file, not to an item of a playlist.
            f.Handle("tsb_後へ_ButtonClick");
            Assert.Equal(paths[1], Playing());
        }
    }
}
