/*
 * Checks startup: it creates an empty VALLATOR.db, and after a restart saved playlists are listed
 * in saved order with their checked state and colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALLATOR.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void 起動でデータベースが作られ保存済みのプレイリストが順に並ぶ()
        {
            Assert.True(File.Exists(Path.Combine(UI.DataFolder, "VALLATOR.db")));
            Assert.Empty(Media.Rows("items_data"));
            Assert.Empty(Media.Rows("playlists_data"));

            // The four numbers after the title become the item's ForeColor as alpha, red, green
            // and blue, and the next value sets its check.
            new cls_DB_playlists().追加(new List<cls_Basic>
            {
                new cls_Basic("p1", "", "旅行", 255, 200, 0, 0, 1, 0),
                new cls_Basic("p2", "", "音楽", 255, 0, 0, 200, 0, 1),
            });
            // The playlists are loaded when the form starts, so the form is restarted to show the
            // rows just saved.
            f = UI.Restart(f);

            var shown = UI.Run(() => f.Get<ListView>("lsv_playlists").Items.Cast<ListViewItem>()
                .Select(li => new { li.Text, li.Checked, li.ForeColor }).ToList());
            Assert.Equal(new[] { "旅行", "音楽" }, shown.Select(s => s.Text));
            Assert.Equal(new[] { true, false }, shown.Select(s => s.Checked));
            Assert.Equal(Color.FromArgb(255, 200, 0, 0), shown[0].ForeColor);
            Assert.Equal(Color.FromArgb(255, 0, 0, 200), shown[1].ForeColor);
            Assert.True(UI.Run(() => f.Visible && f.Get<ListView>("lsv_playlists").Visible));
        }
    }
}
