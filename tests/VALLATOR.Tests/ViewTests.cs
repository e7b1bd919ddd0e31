/*
 * Checks the view and window menus: grouping items by date and undoing it, list and large-icon
 * views, topmost on and off, switching panels, stopping the thumbnail run, and exit.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALLATOR.Tests
{
    public class ViewTests : FormTest
    {
        [Fact]
        public void 年代別は日付で分け非年代別で戻しリスト型とビュー型を切り替える()
        {
            string photo = Media.Jpeg(media, "photo.jpg", 1, "2020:05:01 12:30:00");
            string song = Media.Music(media, "song.mp3");
            OpenWith(photo, song);

            f.Handle("mnu_年代別_Click");
            var groups = UI.Run(() => List("lsv_items").Items.Cast<ListViewItem>().Select(li => li.Group == null ? null : li.Group.Header).ToArray());
            // The photo is grouped by the date string passed to Jpeg, and the song by its file
            // creation time in yyyy/MM/dd form.
            Assert.Equal(new[] { "2020/05/01", File.GetCreationTime(song).ToString("yyyy/MM/dd") }, groups);
            Assert.Equal(2, UI.Run(() => List("lsv_items").Groups.Count));

            f.Handle("mnu_非年代別_Click");
            Assert.Equal(0, UI.Run(() => List("lsv_items").Groups.Count));

            f.Handle("mnu_リスト型_Click");
            Assert.Equal(View.List, UI.Run(() => List("lsv_items").View));
            f.Handle("mnu_ビュー型_Click");
            Assert.Equal(View.LargeIcon, UI.Run(() => List("lsv_items").View));
            Assert.True(UI.Run(() => List("lsv_items").Visible));
        }

        [Fact]
        public void 窓のメニューは最前面と画面とサムネイル作成中断と終了をこなす()
        {
            f.Handle("tsm_on_Click");
            Assert.True(UI.Run(() => f.TopMost));
            f.Handle("tsm_off_Click");
            Assert.False(UI.Run(() => f.TopMost));

            // Each pair names a menu handler and the control it should make visible, and the
            // control's name is the failure message.
            foreach (var view in new[] { ("mnu_再生画面_Click", "pcb_picture"), ("mnu_動画分割画面_Click", "lsv_Devided"),
                ("mnu_プレイリストのアイテム_Click", "lsv_items"), ("mnu_プレイリストの一覧_Click", "lsv_playlists") })
            {
                f.Handle(view.Item1);
                Assert.True(UI.Run(() => f.Get<Control>(view.Item2).Visible), view.Item2);
            }

            Seed("旅行");
            Open(0);
            string[] clips = { Media.Video(media, "c0.mp4"), Media.Video(media, "c1.mp4"), Media.Video(media, "c2.mp4") };
            // The drop and the stop run in one UI call, so the stop comes before the thumbnail run
            // can handle all three clips.
            UI.Run(() =>
            {
                f.Call("lsv_items_DragDrop", f, new DragEventArgs(new DataObject(DataFormats.FileDrop, clips), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                f.Handle("tsmi_サムネイル作成中断_Click");
            });
            WaitIdle();
            int shown = Texts("lsv_items").Count;
            Assert.True(shown < 3, shown + " items");
            // Items cut off by the stop are neither listed nor saved, so the row count matches the
            // list.
            Assert.Equal(shown, Media.Rows("items_data").Count);

            f.Handle("mnu_終了_Click");
            // Either a disposed or a hidden form counts as exited.
            Assert.True(UI.Run(() => f.IsDisposed || !f.Visible));
        }
    }
}
