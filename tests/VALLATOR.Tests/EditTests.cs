/*
 * Checks adding, renaming, recolouring, heart checkboxes, deleting and drag reordering, each
 * against both the visible list and the rows saved in the database. Dialogs are answered through
 * UI.Answer, given the action that opens them, an answer text (null for none) and the button to
 * press. Tests press tsb_イジェクト before working on lsv_playlists.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VALLATOR.Tests
{
    public class EditTests : FormTest
    {
        [Fact]
        public void プレイリストの追加は名前を並べて保存しキャンセルでは何も足さない()
        {
            UI.Answer(() => f.Handle("mnu_プレイリスト追加_Click"), "旅行", "OK");
            Assert.Equal(new[] { "旅行" }, Texts("lsv_playlists"));
            Assert.Equal(new[] { "旅行" }, Media.Rows("playlists_data").Select(r => r["t_T_Name"]));

            UI.Answer(() => f.Handle("mnu_プレイリスト追加_Click"), "無視", "Cancel");
            // An empty name with OK adds nothing either.
            UI.Answer(() => f.Handle("mnu_プレイリスト追加_Click"), "", "OK");
            Assert.Equal(new[] { "旅行" }, Texts("lsv_playlists"));
            Assert.Single(Media.Rows("playlists_data"));
        }

        /// <summary>Clicks a colour of the colour dialog's palette and presses OK; returns the colour.</summary>
        static Color PickColour(System.Action click)
        {
            Color picked = Color.Empty;
            UI.Answer(click, d =>
            {
                // Palette cells are found by type name and read through reflection; the first with
                // red above 200 and green below 100 is taken, so the pick is some reddish colour.
                Control cell = UI.All(d).First(c => c.GetType().Name == "SmallColorControl" &&
                    ((Color)c.GetType().GetProperty("InternalColor").GetValue(c)).R > 200 &&
                    ((Color)c.GetType().GetProperty("InternalColor").GetValue(c)).G < 100);
                picked = (Color)cell.GetType().GetProperty("InternalColor").GetValue(cell);
                // Invoking the non-public OnClick selects the cell before OK closes the dialog.
                cell.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cell, new object[] { System.EventArgs.Empty });
                UI.All(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            // The returned colour lets the checks compare with whatever the palette holds.
            return picked;
        }

        [Fact]
        public void 名前と色の変更はプレイリストにもアイテムにも見せて保存しキャンセルでは名前を保つ()
        {
            OpenWith(Media.Jpeg(media, "photo.jpg", 1));
            UI.Run(() => List("lsv_items").Items[0].Selected = true);
            UI.Answer(() => f.Handle("rmn_名前の変更_Click"), "海", "OK");
            Assert.Equal(new[] { "海" }, Texts("lsv_items"));
            Assert.Equal("海", Media.Rows("items_data").Single()["t_T_Name"]);
            Color item = PickColour(() => f.Handle("rmn_色の変更_Click"));
            Assert.Equal(item.ToArgb(), UI.Run(() => List("lsv_items").Items[0].ForeColor.ToArgb()));
            var row = Media.Rows("items_data").Single();
            // Colour parts are saved as numbers and Media.Rows reads them back as strings, hence
            // the ToString on each byte.
            Assert.Equal(new[] { item.R, item.G, item.B }.Select(v => v.ToString()), new[] { row["i_R"], row["i_G"], row["i_B"] });

            // After the eject, the same rename and colour steps are tried on the playlist in
            // lsv_playlists.
            f.Handle("tsb_イジェクト_ButtonClick");
            UI.Run(() => List("lsv_playlists").Items[0].Selected = true);
            UI.Answer(() => f.Handle("rmn_名前の変更_Click"), "夏", "OK");
            // Cancel keeps 夏 although 冬 was given.
            UI.Answer(() => f.Handle("rmn_名前の変更_Click"), "冬", "Cancel");
            Assert.Equal(new[] { "夏" }, Texts("lsv_playlists"));
            Assert.Equal("夏", Media.Rows("playlists_data").Single()["t_T_Name"]);
            Color playlist = PickColour(() => f.Handle("rmn_色の変更_Click"));
            Assert.Equal(playlist.ToArgb(), UI.Run(() => List("lsv_playlists").Items[0].ForeColor.ToArgb()));
            Assert.Equal(playlist.R.ToString(), Media.Rows("playlists_data").Single()["i_R"]);
        }

        [Fact]
        public void チェックボックスのハートはすぐに保存され後の削除でも保たれる()
        {
            OpenWith(Media.Jpeg(media, "a.jpg", 1), Media.Jpeg(media, "b.jpg", 1));
            UI.Run(() => List("lsv_items").Items[0].Checked = true);
            // Checking an item saves i_Heart at once, with no separate save step.
            Assert.Equal(new[] { "1", "0" }, Media.Rows("items_data").Select(r => r["i_Heart"]));
            UI.Run(() => List("lsv_items").Items[0].Checked = false);
            Assert.Equal(new[] { "0", "0" }, Media.Rows("items_data").Select(r => r["i_Heart"]));

            // Deleting another entry rewrites every row from the list: the heart stays.
            UI.Run(() => { List("lsv_items").Items[0].Checked = true; List("lsv_items").Items[1].Selected = true; });
            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "OK");
            // The item delete is followed by WaitIdle before the rows are read; the playlist
            // delete below is checked at once.
            WaitIdle();
            Assert.Equal("1", Media.Rows("items_data").Single()["i_Heart"]);

            f.Handle("tsb_イジェクト_ButtonClick");
            UI.Answer(() => f.Handle("mnu_プレイリスト追加_Click"), "旅行", "OK");
            // After adding 旅行 there are two playlists: the first is hearted, the second deleted,
            // and the first's heart must survive.
            UI.Run(() => { List("lsv_playlists").Items[0].Checked = true; List("lsv_playlists").Items[1].Selected = true; });
            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "OK");
            Assert.Equal("1", Media.Rows("playlists_data").Single()["i_Heart"]);
        }

        [Fact]
        public void 削除はOKで選んだものを消して番号を付け直しキャンセルでは消さない()
        {
            OpenWith(Media.Jpeg(media, "a.jpg", 1), Media.Jpeg(media, "b.jpg", 1), Media.Jpeg(media, "c.jpg", 1));
            UI.Run(() => List("lsv_items").Items[1].Selected = true);
            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "Cancel");
            // Cancel on the confirmation leaves all three rows.
            Assert.Equal(3, Media.Rows("items_data").Count);

            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "OK");
            WaitIdle();
            Assert.Equal(new[] { "a", "c" }, Texts("lsv_items"));
            // The remaining items are renumbered from 0, with no gap where b was.
            Assert.Equal(new[] { "a:0", "c:1" }, Media.Rows("items_data").Select(r => r["t_T_Name"] + ":" + r["i_Order"]));

            // From the play view the playing item goes.
            DoubleClickItem(1);
            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "OK");
            Assert.Equal(new[] { "a" }, Texts("lsv_items"));
            Assert.Equal(new[] { "a" }, Media.Rows("items_data").Select(r => r["t_T_Name"]));

            // A file played from the folder pane is in no playlist: the playlist keeps its items.
            SelectFolder(media);
            UI.Run(() => List("lsv_Folders").Items[0].Selected = true);
            f.Handle("lsv_Folders_DoubleClick", "lsv_Folders");
            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "OK");
            Assert.Equal(new[] { "a" }, Texts("lsv_items"));
            Assert.Equal(new[] { "a" }, Media.Rows("items_data").Select(r => r["t_T_Name"]));

            // A playlist goes with its items.
            f.Handle("tsb_イジェクト_ButtonClick");
            UI.Run(() => List("lsv_playlists").Items[0].Selected = true);
            UI.Answer(() => f.Handle("tsb_削除_ButtonClick"), null, "OK");
            Assert.Empty(Texts("lsv_playlists"));
            Assert.Empty(Media.Rows("playlists_data"));
            Assert.Empty(Media.Rows("items_data"));
        }

        [Fact]
        public void ドラッグで並べ替えると動いた順が保存される()
        {
            OpenWith(Media.Jpeg(media, "a.jpg", 1), Media.Jpeg(media, "b.jpg", 1), Media.Jpeg(media, "c.jpg", 1));
            UI.Run(() =>
            {
                ListView items = List("lsv_items");
                Rectangle last = items.GetItemRect(2);
                // Screen coordinates are used because OnDragOver converts e.X and e.Y with
                // PointToClient; two pixels inside the last item's right edge lies past its
                // middle, which an icon view counts as after item 2.
                Point over = items.PointToScreen(new Point(last.Right - 2, last.Top + last.Height / 2));
                // The DataObject holds item a itself, which myListView finds through
                // GetData(typeof(ListViewItem)); OnDragOver then sets the Move effect.
                DragEventArgs drag = new DragEventArgs(new DataObject(items.Items[0]), 0, over.X, over.Y, DragDropEffects.Move, DragDropEffects.None);
                // The protected handlers are called by reflection in the order a real drag raises
                // them, so the mark set by OnDragOver is there for OnDragDrop.
                foreach (string step in new[] { "OnDragOver", "OnDragDrop" })
                    typeof(myListView).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(items, new object[] { drag });
            });
            // With the mark after item 2, OnDragDrop gives 2+1=3, less 1 for the removed item 0,
            // so a is inserted at index 2.
            Assert.Equal(new[] { "b", "c", "a" }, Texts("lsv_items"));
            // The new order is saved as i_Order 0 to 2.
            Assert.Equal(new[] { "b:0", "c:1", "a:2" }, Media.Rows("items_data").Select(r => r["t_T_Name"] + ":" + r["i_Order"]));
        }
    }
}
