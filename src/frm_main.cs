/*
 * Runs a media player and playlist manager on one form: the player factory creates m_player, which
 * draws video into pcb_picture, while cdps and cdis keep playlists and their items. Four views
 * share the right-hand pane. They are the playlist list, the item list, the picture/video screen
 * and an eight-frame split view, and 表示プレイリスト, 表示アイテム, 表示ピクチャー and 表示分割画面 switch between them;
 * many commands branch on whichever view is visible. Playback goes through the two 再生 overloads,
 * where now_number and エクスプローラもどきから再生 decide whether next and previous walk lsv_items or
 * lsv_Folders. Player events run off the UI thread and reach controls only through UISync. A
 * finished track sets g_signal, which tim_main polls to move to the next item. Thumbnails are
 * built by an async run whose cancellation token is kept in cts.
 */
using Declarations;
using Declarations.Events;
using Declarations.Media;
using Declarations.Players;
using Implementation;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;



namespace VALLATOR
{
    public partial class frm_main : Form
    {
        /// <summary>
        /// Token source of the newest thumbnail run. Eject, the cancel menu, a playlist
        /// double-click and 表示プレイリスト cancel through it, and the run that owns it sets it back to
        /// null when it ends.
        /// </summary>
        CancellationTokenSource cts;

        /// <summary>
        /// True when the current file was started from the folder pane lsv_Folders, false when it
        /// came from lsv_items; 再生(int) and cmd_後へ use it to pick the list that now_number indexes.
        /// </summary>
        bool エクスプローラもどきから再生 = false;
        /// <summary>
        /// 274 is the EXIF Orientation tag id (0x0112); 画像表示 looks for it among a bitmap's
        /// PropertyItems.
        /// </summary>
        const int Orientation_Tag = 274; //画像ファイルの向きを表すタグ
        /// <summary>
        /// Used as the window title and as the caption of the input boxes and the delete
        /// confirmation.
        /// </summary>
        const string str_BGV = "T_Player3"; //バージョンアップしたらここを変える
        /// <summary>
        /// Names the per-user folder under ApplicationData that str_work_area points to, which
        /// holds the thumbnail cache tree and the scratch file result.bmp.
        /// </summary>
        const string db_BGV = "VALLATOR"; //バージョンアップしても変えない
        /// <summary>
        /// Matches the 128 x 128 ImageSize that the designer gives iml_items, iml_Devided and
        /// iml_分割, so thumbnails are made at the size the image lists show.
        /// </summary>
        const int THUMB_SIZE = 128;

        /// <summary>
        /// Index of the playing entry in lsv_items or lsv_Folders, depending on エクスプローラもどきから再生. It
        /// is set to 0 by eject and to -1 when no selection could be read.
        /// </summary>
        int now_number;
        /// <summary>
        /// Duration text in hh:mm:ss form, appended after the slash in the status-strip time label
        /// by Events_TimeChanged; InitControls resets it.
        /// </summary>
        string g_duration = "00:00:00";
        /// <summary>
        /// Written with "MediaEnded" from the player's event thread and read and cleared by
        /// tim_main_Tick on the UI thread, which then advances to the next item.
        /// </summary>
        string g_signal = "";
        /// <summary>
        /// Holds the selected playlist's リスト名, the key passed to every cdis call, while
        /// txb_playlist shows its サムネイル名. It becomes "" when the playlist selection is cleared.
        /// </summary>
        string 現在のプレイリスト名 = "";
        /// <summary>
        /// The folder is created in the constructor; get_thumbnail_name builds cache paths beneath
        /// it.
        /// </summary>
        string str_work_area = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + db_BGV;

        /// <summary>
        /// The factory creates both the player and every media object; m_media is replaced each
        /// time a file is opened.
        /// </summary>
        IMediaPlayerFactory m_factory;
        IDiskPlayer m_player;
        IMediaFromFile m_media;

        /// <summary>
        /// These helpers are static, so every frm_main instance shares them and the database tables
        /// they wrap.
        /// </summary>
        static cls_Sub_Routine csr = new cls_Sub_Routine();
        static cls_DB_playlists cdps = new cls_DB_playlists();
        static cls_DB_items cdis = new cls_DB_items();

        /// <summary>
        /// Moves work from player event threads onto the UI thread. Execute posts through
        /// BeginInvoke and returns at once, so the action runs later in message order; Init must
        /// have been given the form before any Execute, and the constructor does that.
        /// </summary>
        private class UISync
        {
            static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync) { Sync = sync; }
            public static void Execute(Action action) { Sync.BeginInvoke(action, null); }

        }

        /// <summary>
        /// One Hashtable per grouping column, each mapping a group header string to its
        /// ListViewGroup; mnu_年代別_Click builds it and SetGroups reads it.
        /// </summary>
        private Hashtable[] groupTables;
        /// <summary>
        /// Column last used for grouping; myListView_ColumnClick compares a clicked column with it
        /// to decide whether to flip the sort order.
        /// </summary>
        private int groupColumn;

        /// <summary>
        /// Orders ListViewGroups by Header text using culture-sensitive String.Compare. Any order
        /// other than Ascending, None included, yields the reversed result, so SortOrder.None sorts
        /// groups descending.
        /// </summary>
        class ListViewGroupSorter : IComparer
        {
            private SortOrder order;
            public ListViewGroupSorter(SortOrder theOrder)
            {
                order = theOrder;
            }
            public int Compare(object x, object y)
            {
                int result = String.Compare(
                    ((ListViewGroup)x).Header,
                    ((ListViewGroup)y).Header);
                // Descending order, so negate the compare result.
                if (order == SortOrder.Ascending)
                    return result;
                else
                    return -result;
            }
        }

        /// <summary>
        /// Status-strip track bars made in the constructor: volume 0–100, position 0–100 percent
        /// and speed 0–10, where 5 means normal speed in 再生速度変更.
        /// </summary>
        ToolStripTrackBar tst_音量;
        ToolStripTrackBar tst_再生位置;
        ToolStripTrackBar tst_再生速度;


        /// <summary>
        /// Order matters here: the designer controls must exist before the status strip is
        /// extended, the tables must exist before playlists are read, and the player must exist
        /// before its events are hooked and the timer starts ticking.
        /// </summary>
        public frm_main()
        {
            InitializeComponent();
            // CreateDirectory does nothing when the folder already exists, so this is safe on
            // every start.
            System.IO.Directory.CreateDirectory(str_work_area);
            this.Text = str_BGV;
            lsv_Folders.View = View.List;
            //初期状態
            spc_main.Panel2Collapsed = true;
            lsv_playlists.BackColor = System.Drawing.Color.LightYellow;
            lsv_playlists.Font = new Font("メイリオ", 11);
            txb_playlist.Font = new Font("メイリオ", 11);
            lsv_items.Font = new Font("メイリオ", 9);
            // The icon path is relative, so it resolves against the process's current directory,
            // not necessarily the folder of the executable.
            tsb_消音.Image = Image.FromFile("./icons/ico_Loud.ico");

            //ToolStripの初期設定
            tst_音量 = new ToolStripTrackBar();
            tst_音量.Maximum = 100;
            // The starting volume of 80 reaches the player only when 再生(string) copies
            // tst_音量.Value into m_player.Volume.
            tst_音量.Value = 80;
            tst_音量.ValueChanged += this.tst_音量_ValueChanged;

            tst_再生位置 = new ToolStripTrackBar();
            // Values are percent of the media; tst_再生位置_ValueChanged divides by 100 to get the
            // player's 0–1 position.
            tst_再生位置.Maximum = 100;
            tst_再生位置.Value = 0;
            tst_再生位置.ValueChanged += this.tst_再生位置_ValueChanged;

            tst_再生速度 = new ToolStripTrackBar();
            // Range 0–10 feeds the eleven cases in 再生速度変更; the start value 5 is the 1.0x case.
            tst_再生速度.Maximum = 10;
            tst_再生速度.Value = 5;
            tst_再生速度.ValueChanged += this.tst_再生速度_ValueChanged;

            // The designer already put eight buttons in sts_main at indices 0–7, so these land at
            // 8 (volume), 9 (position), 10 (time label), 11 (speed) and 12 (speed label).
            // Events_TimeChanged and 再生速度変更 address the labels as Items[10] and Items[12], so
            // adding anything earlier shifts them.
            sts_main.Items.Add(tst_音量);
            sts_main.Items.Add(tst_再生位置);
            ToolStripStatusLabel label = new ToolStripStatusLabel("0:00:00/0:00:00");
            sts_main.Items.Add(label);
            sts_main.Items.Add(tst_再生速度);
            ToolStripStatusLabel 再生速度1倍 = new ToolStripStatusLabel("再生速度1.0倍");
            sts_main.Items.Add(再生速度1倍);
            // ToolStripに追加。 

            lsv_playlists.StateImageList = iml_Heart;
            // With CheckBoxes on and iml_Heart as state images, unchecked items show image 0 and
            // checked ones image 1, so the check box appears as the heart toggle.
            lsv_playlists.CheckBoxes = true;
            lsv_playlists.AllowDrop = true;

            lsv_items.StateImageList = iml_Heart;
            lsv_items.CheckBoxes = true;
            lsv_items.AllowDrop = true;

            btn_mute.Image = Image.FromFile("./icons/ico_Loud.ico");


            //========================================================
            lsv_playlists.Dock = DockStyle.Fill;
            lsv_items.Dock = DockStyle.Fill;
            lsv_Devided.Dock = DockStyle.Fill;
            pcb_picture.Dock = DockStyle.Fill;
            etv_Folders.Dock = DockStyle.Fill;
            //========================================================


            cdis.テーブルの作成();
            // Both tables are created before any read; the playlist read just below depends on
            // them.
            cdps.テーブルの作成();


            //「プレイリストの一覧」の表示
            表示プレイリスト();

            // Each stored playlist becomes a row whose Tag is its cls_Basic, with ハート 1 shown as
            // checked and 表示色 as text colour.
            List<cls_Basic> all_items = cdps.プレイリストの一覧を得る();
            foreach (cls_Basic item in all_items)
            {
                ListViewItem li = new ListViewItem();
                li.Tag = item;
                li.Text = item.サムネイル名;
                //「ハートにチェック」見せる

                if (item.ハート == 1)
                    li.Checked = true;
                else
                    li.Checked = false;

                li.ForeColor = item.表示色;
                lsv_playlists.Items.Add(li);
            }





            // Sets the time labels and progress to zero before any media is loaded.
            InitControls();
            m_factory = new MediaPlayerFactory(true,false);

            // Playback goes through this single player for the form's lifetime; each file gets a
            // new media object opened into it.
            m_player = m_factory.CreatePlayer<IDiskPlayer>();

            // These handlers fire on the player's thread, which is why each one posts its UI
            // changes through UISync.
            m_player.Events.PlayerPositionChanged += Events_PlayerPositionChanged;
            m_player.Events.TimeChanged += Events_TimeChanged;

            m_player.Events.MediaEnded += Events_MediaEnded;
            m_player.Events.PlayerStopped += Events_PlayerStopped;

            // A negative volume from the player is clamped to 0 so the track bar, whose minimum is
            // 0, accepts it.
            trb_sound.Value = m_player.Volume>0?m_player.Volume:0;

            // The form serves as the ISynchronizeInvoke that UISync posts to.
            UISync.Init(this);
            // A one-second tick is how often tim_main_Tick checks g_signal, so advancing after a
            // track ends can lag by up to a second.
            tim_main.Interval = 1000;
            tim_main.Enabled = true;
            tim_main.Start();
        }

        /// <summary>
        /// Only the newest run is cancelled; with no run in progress cts is null and the click does
        /// nothing.
        /// </summary>
        private void tsmi_サムネイル作成中断_Click(object sender, EventArgs e)
        {
            if (cts != null)
            {
                cts.Cancel();
            }
        }

        //サムネイルを作りながらリストビューに追加する
        private async void サムネイルを作りながら追加(int idx, List<cls_Playlist> all_cpl, bool flg_save, int 挿入位置)
        {
            // This method is async void, so callers get control back at its first await and can
            // neither await it nor catch its errors. Lines after a call to it, such as deleting
            // result.bmp, run while thumbnails are still being made. Each run keeps its own token
            // source and puts it in cts, so a cancel through cts reaches the most recent run, and a
            // cancelled run stops before it adds to the list. idx is the first image key: added items get
            // idx, idx+1 and so on as text, and each item's ImageKey must equal its key.
            CancellationTokenSource この回のcts = new CancellationTokenSource();
            cts = この回のcts;
            foreach (cls_Playlist item in all_cpl)
            {
                try
                {
                    string a_path = item.絶対パス;
                    // 拡張子取得 returns "" only for a null path or one ending in a dot, so only those
                    // entries are skipped, and idx is not advanced for them.
                    if (拡張子取得(a_path) == "")
                    {
                        continue;
                    }

                    // This blank square stays as the thumbnail for music files and for a video
                    // whose frame grab returned false.
                    Bitmap thumbnail = new Bitmap(THUMB_SIZE, THUMB_SIZE);
                    bool flg = false;

                    // Any picture or video switches lsv_items to large icons so the thumbnails are
                    // visible.
                    if (画像ファイルです(a_path))
                    {
                        mnu_リスト型.Checked = false;
                        mnu_ビュー型.Checked = true;
                        lsv_items.View = View.LargeIcon;
                        flg = true;
                        // The using block disposes the source image only after the rotated
                        // thumbnail has been produced from it.
                        using (Image img = Image.FromFile(a_path))
                        {
                            // The token stops a background step that has not started yet, and the
                            // check after it a run cancelled meanwhile. A cancelled run ends in
                            // OperationCanceledException, which stops the whole loop.
                            await Task.Run(() =>
                            {
                                thumbnail = (Bitmap)new cls_orientation((Bitmap)img).Dest;
                            }, この回のcts.Token);
                            この回のcts.Token.ThrowIfCancellationRequested();
                            iml_items.Images.Add(idx.ToString(), thumbnail);
                        }
                    }
                    else if (動画ファイルです(a_path))
                    {
                        mnu_リスト型.Checked = false;
                        mnu_ビュー型.Checked = true;
                        lsv_items.View = View.LargeIcon;
                        flg = true;
                        // A cached BMP is reused unless it is missing or older than the video; see
                        // サムネイル更新の必要あり.
                        if (サムネイル更新の必要あり(a_path) == false)
                        {
                            //作成済みのサムネイルを使う
                            await Task.Run(() =>
                            {
                                thumbnail = (Bitmap)new cls_resize(Image.FromFile(get_thumbnail_name(a_path))).Dest;
                            }, この回のcts.Token);
                            この回のcts.Token.ThrowIfCancellationRequested();
                            iml_items.Images.Add(idx.ToString(), thumbnail);
                        }
                        else
                        {
                            // The scratch file is removed first so a leftover result.bmp from an
                            // earlier file is not taken for this one.
                            System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp");
                            bool flg2 = false;
                            await Task.Run(() =>
                            {
                                flg2 = new cls_ff().get_Thumbnail(a_path);
                            }, この回のcts.Token);
                            // When the frame grab reports failure, no cache file is written and
                            // the item still gets the blank thumbnail.
                            if (flg2)
                            {
                                await Task.Run(() =>
                                {
                                    thumbnail = (Bitmap)new cls_resize().Dest;
                                });
                                await Task.Run(() =>
                                {
                                    // Writing the cache here is what lets the next open of this
                                    // playlist take the cached branch instead of grabbing a frame
                                    // again.
                                    new cls_zoom().Dest.Save(get_thumbnail_name(a_path), ImageFormat.Bmp);
                                }, この回のcts.Token);
                            }
                            この回のcts.Token.ThrowIfCancellationRequested();
                            iml_items.Images.Add(idx.ToString(), thumbnail);
                        }
                    }

                    // Music files get the blank square as their image so their ImageKey still
                    // matches an entry in iml_items.
                    if (音楽ファイルです(a_path))
                    {
                        flg = true;
                        iml_items.Images.Add(idx.ToString(), thumbnail);
                    }

                    // Files of any other extension set no flag, get no image and no row, and leave
                    // idx unchanged, so keys stay contiguous.
                    if (flg)
                    {
                        lsv_items.BeginUpdate();
                        // The row is rebuilt with 現在のプレイリスト名 as it reads at this moment and a
                        // creation time read now, which fills in the "" dates of files found
                        // inside dropped folders.
                        cls_Playlist cpl = new cls_Playlist(item.絶対パス, 現在のプレイリスト名, item.サムネイル名, item.表示色, item.ハート, item.順番, GetCreationTime(item.絶対パス));
                        ListViewItem li = new ListViewItem();
                        li.Text = cpl.サムネイル名;
                        li.Tag = cpl;
                        if (cpl.ハート == 1)
                            li.Checked = true;
                        else
                            li.Checked = false;
                        li.ForeColor = cpl.表示色;
                        // The ImageKey is the same idx string used for iml_items.Images.Add above,
                        // which ties the row to its thumbnail.
                        li.ImageKey = idx.ToString();
                        lsv_items.Items.Add(li);
                        lsv_items.EndUpdate();
                        // Scrolls to the row just added so progress is visible while the run goes
                        // on.
                        if (lsv_items.Items.Count > 0)
                        {
                            lsv_items.EnsureVisible(lsv_items.Items.Count - 1);
                        }
                        // データベースに追加
                        if (flg_save)
                        {
                            // Each accepted file is saved on its own as soon as it is shown; when
                            // flg_save is false the rows already came from the database.
                            List<cls_Basic> list_cli = new List<cls_Basic>();
                            list_cli.Add(cpl);
                            cdis.アイテムの追加(list_cli, 現在のプレイリスト名);
                        }
                        idx++;
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception)
                {
                    // A file that fails, such as a broken picture, is left out; the rest go on.
                }
            }
            // Reached after completion or cancellation. A newer run's cts is left to that run.
            if (cts == この回のcts)
            {
                cts = null;
            }
        }

        /// <summary>
        /// Shows a picture in pcb_picture turned upright from its EXIF orientation. The file is
        /// opened, rotated on a copy, and the source is disposed.
        /// </summary>
        private void 画像表示(string a_path)
        {
            // Image.FromFile keeps the file open until the image is disposed; copying to dstImage
            // and disposing srcImage leaves pcb_picture holding no lock on the file.
            Bitmap srcImage = (Bitmap)Image.FromFile(a_path);
            Bitmap dstImage;

            RotateFlipType rft = RotateFlipType.RotateNoneFlipNone;

            foreach (PropertyItem pi in srcImage.PropertyItems)
            {
                if (pi.Id == Orientation_Tag)
                {
                    // Only the first byte of the tag value is read. 3 turns 180°, 6 turns 90° and
                    // 8 turns 270°, clockwise as RotateFlipType defines; 1 and the mirrored values
                    // 2, 4, 5 and 7 leave the picture unrotated.
                    switch (pi.Value[0])
                    {
                        case 3:
                            rft = RotateFlipType.Rotate180FlipNone;
                            break;
                        case 6:
                            rft = RotateFlipType.Rotate90FlipNone;
                            break;
                        case 8:
                            rft = RotateFlipType.Rotate270FlipNone;
                            break;
                    }
                }
            }
            // The rotation is applied to a clone so that srcImage can be disposed regardless.
            using (Bitmap wrkImage = (Bitmap)srcImage.Clone())
            {
                wrkImage.RotateFlip(rft);
                dstImage = (Bitmap)wrkImage.Clone();
            }
            srcImage.Dispose();
            pcb_picture.Image = dstImage;
        }

        /// <summary>
        /// Moves to the next entry of whichever list the playback came from. At the last entry it
        /// ejects instead of wrapping: with 5 items, now_number 4 ejects and now_number 2 plays
        /// index 3.
        /// </summary>
        private void cmd_後へ()
        {
            
                //リストの最後のファイルが再生中ならイジェクト
                if (エクスプローラもどきから再生 == false)
                {
                    if (now_number == lsv_items.Items.Count - 1)
                    {
                        cmd_イジェクト();
                        return;
                    }

                    // Math.Min keeps the index in range if the list shrank while playing.
                    now_number = Math.Min(lsv_items.Items.Count - 1, now_number + 1);
                    再生(now_number);
                    return;
                }
                else
                {
                    if (now_number == lsv_Folders.Items.Count - 1)
                    {
                        cmd_イジェクト();
                        return;
                    }
                    now_number = Math.Min(lsv_Folders.Items.Count - 1, now_number + 1);
                    再生(now_number);
                    return;
                }
            
        }
        /// <summary>
        /// List and large-icon views are exclusive, so both menu checks are set together.
        /// </summary>
        private void mnu_リスト型_Click(object sender, EventArgs e)
        {
            mnu_リスト型.Checked = true;
            mnu_ビュー型.Checked = false;
            lsv_items.View = View.List;
        }

        private void mnu_ビュー型_Click(object sender, EventArgs e)
        {
            mnu_リスト型.Checked = false;
            mnu_ビュー型.Checked = true;
            lsv_items.View = View.LargeIcon;
        }

        private void tst_音量_ValueChanged(object sender, EventArgs e)
        {
            // The status-strip volume goes straight to the player, 0–100.
            m_player.Volume = tst_音量.Value;
        }
        private void tst_再生位置_ValueChanged(object sender, EventArgs e)
        {
            // Percent to player fraction: a value of 37 sets Position to 0.37.
            m_player.Position = tst_再生位置.Value / 100.0f;
        }
        private void tst_再生速度_ValueChanged(object sender, EventArgs e)
        {
            再生速度変更(tst_再生速度.Value);
        }
        /// <summary>
        /// Resets the progress bar and both time labels, and g_duration, which Events_TimeChanged
        /// appends to the status text.
        /// </summary>
        private void InitControls()
        {
            trb_progress.Value = 0;
            lbl_time.Text = "00:00:00";
            lbl_duration.Text = "00:00:00";
            g_duration = "00:00:00";
        }

        void Events_PlayerStopped(object sender, EventArgs e)
        {
            // Stopping runs on the player's thread, so the reset is posted to the UI thread.
            UISync.Execute(() => InitControls());
          
        }
        void Events_MediaEnded(object sender, EventArgs e)
        {
            UISync.Execute(() => InitControls());
            // The flag is set on the player's thread and read by tim_main_Tick, which does the
            // actual advance on the UI thread.
            g_signal = "MediaEnded";
        }
        void Events_TimeChanged(object sender, MediaPlayerTimeChanged e)
        {
            // TimeSpan.ToString gives "hh:mm:ss" followed by ".fffffff" when there is a fraction,
            // and the first eight characters keep hh:mm:ss; 83500 ms gives "00:01:23.5000000",
            // shown as "00:01:23".
            UISync.Execute(() => lbl_time.Text = TimeSpan.FromMilliseconds(e.NewTime).ToString().Substring(0, 8));
            // Items[10] is the time label the constructor added to the status strip; it shows
            // elapsed time, a slash and g_duration.
            UISync.Execute(() => sts_main.Items[10].Text = TimeSpan.FromMilliseconds(e.NewTime).ToString().Substring(0, 8)+"/"+g_duration);

        }
        void Events_PlayerPositionChanged(object sender, MediaPlayerPositionChanged e)
        {
            // NewPosition is a 0–1 fraction, scaled to the 0–100 bars: 0.25 sets both bars to 25.
            UISync.Execute(() => trb_progress.Value = (int)(e.NewPosition * 100));
            UISync.Execute(() => tst_再生位置.Value = (int)(e.NewPosition * 100));
        }



        /// <summary>
        /// Plays entry num of lsv_items, or of lsv_Folders when エクスプローラもどきから再生 is set, by handing
        /// its Tag's 絶対パス to 再生(string); an empty list or a negative num returns without playing.
        /// </summary>
        private void 再生(int num)
        {
            if (エクスプローラもどきから再生 == false)
            {
                if (lsv_items.Items.Count == 0)
                {
                    return;
                }
                if (num < 0)
                    return;
                cls_Basic li = (cls_Basic)lsv_items.Items[num].Tag;
                //再生
                再生(li.絶対パス);
            }
            else
            {
                if (lsv_Folders.Items.Count == 0)
                {
                    return;
                }
                if (num < 0)
                    return;

                cls_Basic li = (cls_Basic)lsv_Folders.Items[num].Tag;
                //再生
                再生(li.絶対パス);
            }
        }
        /// <summary>
        /// Returns the text produced by cls_DateTimeOriginal for the file, stored as the item's
        /// date string.
        /// </summary>
        private string GetCreationTime(string a_path)
        {
            return new cls_DateTimeOriginal(a_path).Dest;

        }

        //プレイリストにファイルを追加
        private void mnu_ファイルを選ぶ_Click(object sender, EventArgs e)
        {

            // Several files can be chosen at once; each one becomes a cls_Playlist entry in chosen
            // order.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            //数字を初期化
            int idx_w = 0;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Order numbers continue after the existing rows: with 3 rows and 2 chosen files
                // they are 3 and 4.
                idx_w = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある
                foreach (string a_path in ofd.FileNames)
                {
                    cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx_w, GetCreationTime(a_path));
                    all_cpl.Add(cpl);
                    idx_w++;
                }
                // Reset so the thumbnail run's first image key equals the current row count, which
                // keeps keys aligned with the images already in iml_items.
                idx_w = lsv_items.Items.Count;
                int 挿入位置 = -1;
                サムネイルを作りながら追加(idx_w, all_cpl, true, 挿入位置);

            }
            System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp");

        }
        
        //再生対象のファイルを開いて再生する
        private void play(string a_path)
        {
            // Opens a file into the player without the view changes and duration lookup that
            // 再生(string) performs.
            m_media = m_factory.CreateMedia<IMediaFromFile>(a_path);

            m_player.Open(m_media);
            m_media.Parse(true);
            m_player.Play();
        }
        //============================================================================

        private string 拡張子取得(string path)
        {
            //ファイルから拡張子取出し
            string ext = "";
            try
            {
                // Takes the text after the last dot, lowercased, so "C:\v\Clip.MP4" gives "mp4".
                // With no dot LastIndexOf is -1 and the whole path comes back lowercased; a null
                // path throws and is caught, giving "".
                ext = path.Substring(path.LastIndexOf(".") + 1).ToLower();
            }
            catch { }
            return ext;
        }
        /// <summary>
        /// Toggles txb_playlist between read-only and editable and relabels the button to match;
        /// the designer keeps this button hidden in a collapsed panel.
        /// </summary>
        private void btn_edit_playlist_Click(object sender, EventArgs e)
        {
            if (txb_playlist.ReadOnly)
            {
                txb_playlist.ReadOnly = false;
                txb_playlist.Enabled = true;
                btn_edit_playlist.Text = "決定";
            }
            else
            {
                txb_playlist.ReadOnly = true;
                txb_playlist.Enabled = false;
                btn_edit_playlist.Text = "編集";
            }
        }

        //================================================================================
        private void cmd_イジェクト()
        {
            // Stops any thumbnail run before the view changes under it.
            if (cts != null)
            {
                cts.Cancel();
            }
            m_player.Stop();
            // Next and previous start again from the top after an eject.
            now_number = 0;


            //アイテム一覧が表示している時
            if (lsv_items.Visible == true)
            {
                
                // From the item list, eject goes back to the playlist list and reselects the
                // playlist that was open.
                txb_playlist.Text = "";
                表示プレイリスト();
                現在プレリスをセレクト(現在のプレイリスト名);

            }
            //再生画面が表示している時
            else if (pcb_picture.Visible == true)
            {
                // From the playback screen, eject returns to the item list; from the split view
                // neither branch applies and only the time label is reset.
                表示アイテム();
            }
            // Items[10] is the status-strip time label.
            sts_main.Items[10].Text = "0:00:00/0:00:00";
        }
        private void btn_eject_Click(object sender, EventArgs e)
        {
            cmd_イジェクト();


        }

        /// <summary>
        /// Shows the selected playlist's items, selecting the first playlist if none is selected.
        /// It clears the item list and its images, loads the stored rows, and starts a thumbnail
        /// run with flg_save false because the rows already exist in the database.
        /// </summary>
        private void プレイリストを開く()
        {
            this.Cursor = Cursors.WaitCursor;
            表示アイテム();
            //再生中はを常に四角にしておく
            mnu_リスト型.Checked = true;
            mnu_ビュー型.Checked = false;
            lsv_items.View = View.List;





// 選択の無いときは、最上位を選んでおく
            if (lsv_playlists.Items.Count > 0)
            {
                if (lsv_playlists.SelectedItems.Count == 0)
                {
                    // With nothing selected the first playlist is opened.
                    lsv_playlists.Items[0].Selected = true;
                }

                //選択されたプレイリスト名を保管
                ListView.SelectedListViewItemCollection list_selected_playlists;
                list_selected_playlists = lsv_playlists.SelectedItems;
                // Clearing both the rows and the image list lets the thumbnail run start its keys
                // at 0 in step with the row indices.
                lsv_items.Items.Clear();
                iml_items.Images.Clear();
                try
                {
                    // The key goes to 現在のプレイリスト名 for the database calls, while the display name
                    // goes to the text box.
                    現在のプレイリスト名 = ((cls_Basic)list_selected_playlists[0].Tag).リスト名;
                   txb_playlist.Text = ((cls_Basic)list_selected_playlists[0].Tag).サムネイル名;
                    txb_playlist.ReadOnly = true;
                    txb_playlist.Enabled = false;
                    btn_edit_playlist.Text = "編集";
                    lsv_items.Items.Clear();


                    // Rows come back in stored order for the given playlist key.
                    List<cls_Playlist> all_cpl = 
                        csr.順番に従って指定プレイリストのファイルの全取得(現在のプレイリスト名);

                    //親フォルダの順番で表示
                     csr.順番に従ってリストビューに全ファイルを表示(all_cpl, 現在のプレイリスト名);

                    this.Cursor = Cursors.WaitCursor;

                    // Image keys start at 0 because both lists were just cleared.
                    int idx = 0; //iml_itemsのキーワードを揃えておく
                    int 挿入位置 = -1;

                    try
                    {
                        サムネイルを作りながら追加(idx, all_cpl, false, 挿入位置);

                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("キャンセル！");
                    }
                }
                catch { }
                System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp");
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Selects the row whose Tag's リスト名 equals the given name. The scan keeps the last match,
        /// so in names a, b, a a search for a selects index 2; with no match index 0 is selected.
        /// </summary>
        private void 現在プレリスをセレクト(string 現在プレリス)
        {
            int pos = 0;
            int i = 0;
            foreach (object obj_cli in lsv_playlists.Items)
            {
                if (((cls_Basic)((ListViewItem)obj_cli).Tag).リスト名 == 現在プレリス) { pos = i; }
                i = i + 1;
            }
            lsv_playlists.Items[pos].Selected = true;

        }
        /// <summary>
        /// Selects the named playlist first so that プレイリストを開く, which reads SelectedItems, opens
        /// that one.
        /// </summary>
        private void プレイリストを開く(string 現在プレリス)
        {
            現在プレリスをセレクト(現在プレリス);
            プレイリストを開く();

        }
        private void lsv_playlists_DoubleClick(object sender, EventArgs e)
        {


            // Cancels a running thumbnail run before the item list is rebuilt. The cancel takes
            // effect when that run's current background step ends.
            if (cts != null)
            {
                cts.Cancel();
            }


            // Flips the check on the double-clicked row, which raises lsv_playlists_ItemChecked
            // and saves the heart.
            プレイリストのハートの反転(sender, e);
            プレイリストを開く();

        }
        /// <summary>
        /// Tests the text after the last dot, lowercased, against jpg, jpeg, gif, bmp, png and
        /// tiff; a name with no dot is false.
        /// </summary>
        public Boolean 画像ファイルです(string file_name)
        {
            Boolean 帰り値 = false;
            if (file_name.IndexOf('.') == -1) { return 帰り値; }

            string ext = file_name.Substring(file_name.LastIndexOf(".") + 1).ToLower();
            if (ext == "jpg" 
                || ext == "jpeg" 
                || ext == "gif" 
                || ext == "bmp" 
                || ext == "png"  
                || ext == "tiff"
                )
            {
                帰り値 = true;
            }
            else
            {
                帰り値 = false;
            }
            return 帰り値;
        }
        /// <summary>
        /// Same extension rule as 画像ファイルです, for the twelve video extensions listed.
        /// </summary>
        public Boolean 動画ファイルです(string file_name)
        {
            Boolean 帰り値 = false;
            if (file_name.IndexOf('.') == -1) { return 帰り値; }

            string ext = file_name.Substring(file_name.LastIndexOf(".") + 1).ToLower();

            switch (ext)
            {
                case "avi":
                case "mp4":
                case "m4v":
                case "mpg":
                case "mpeg":
                case "webm":
                case "rm":
                case "wmv":
                case "flv":
                case "vob":
                case "mkv":
                case "ts":
                    帰り値 = true;
                    break;
                default:
                    帰り値 = false;
                    break;
            }
            return 帰り値;
        }
        /// <summary>
        /// get_thumbnail_name also creates the cache folder, so even this check leaves that folder
        /// on disk.
        /// </summary>
        private Boolean is_exist_thumnail(string file_name)
        {
            
            return File.Exists(get_thumbnail_name(file_name));

        }
        /// <summary>
        /// The cache is stale when it is missing, when its creation time is earlier than the
        /// source's last write, or when either time cannot be read. A cache created at 10:00 for a
        /// video rewritten at 11:00 needs a new thumbnail.
        /// </summary>
        private Boolean サムネイル更新の必要あり(string file_name )
        {
            if (is_exist_thumnail(file_name) == false)
                return true;
            try
            {
                //更新日も比較
                if (File.GetCreationTime(
                    get_thumbnail_name(file_name)).
                    CompareTo(
                    File.GetLastWriteTime(file_name)) < 0)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return true;
            }
        }

        private void btn_mute_Click(object sender, EventArgs e)
        {
            // The icon follows the player's Mute after toggling, so it matches the player even if
            // the state was changed elsewhere.
            m_player.ToggleMute();
            if (m_player.Mute)
            {
                btn_mute.Image = Image.FromFile("./icons/ico_Mute.ico");
            }
            else
            {
                btn_mute.Image = Image.FromFile("./icons/ico_Loud.ico");

            }
        }

        

        /// <summary>
        /// Plays one file by extension. A picture stops the player and is shown through 画像表示, a
        /// video goes to the playback screen, and music stays in list view; errors in each branch
        /// are swallowed.
        /// </summary>
        private void 再生(string a_path)
        {

            if (拡張子取得(a_path) == "")
            {
                return;
            }

            // The status-strip volume is applied on every start.
            m_player.Volume = tst_音量.Value;

            if (画像ファイルです(a_path) == true)
            {
                表示ピクチャー();
                // The player draws into pcb_picture's window (see frm_main_Load), so it is stopped
                // before a still picture takes that control.
                m_player.Stop();
                lbl_duration.Text = "00:00:00";
                g_duration = "00:00:00";
                // Items[10] is the status-strip time label, reset because a picture has no
                // duration.
                sts_main.Items[10].Text = "0:00:00/0:00:00";
                try
                {
                    画像表示(a_path);
                }
                catch { }
              
            }
            else if (動画ファイルです(a_path) == true)
            {
                表示ピクチャー();


                try
                {
                    //動画の長さ取得
                    lbl_duration.Text = TimeSpan.FromSeconds(new cls_ff().get_Duration(a_path)).ToString().Substring(0, 8);
                    g_duration = TimeSpan.FromSeconds(new cls_ff().get_Duration(a_path)).ToString().Substring(0, 8);

                }
                catch
                {
                    g_duration = "00:00:00";
                }
                try
                {
                    // Clears a still picture left in pcb_picture, the control the video is drawn
                    // into.
                    pcb_picture.Image = null;

                    //指定播放媒体文件
                    m_media = m_factory.CreateMedia<IMediaFromFile>(a_path);

                    m_player.Open(m_media);
                    m_media.Parse(true);
                    // The text box shows the file's list name while it plays, replacing the
                    // playlist name.
                    txb_playlist.Text = csr.get_リスト名(a_path);
                    m_player.Play();



                }
                catch { }

            }
            else if (音楽ファイルです(a_path) == true)
            {
                //再生中はを四角だけにしておく
                mnu_リスト型.Checked = true;
                mnu_ビュー型.Checked = false;
                lsv_items.View = View.List;
                try
                {
                    //動画の長さ取得
                    lbl_duration.Text = TimeSpan.FromSeconds(new cls_ff().get_Duration(a_path)).ToString().Substring(0, 8);
                    g_duration = TimeSpan.FromSeconds(new cls_ff().get_Duration(a_path)).ToString().Substring(0, 8);

                }
                catch
                {
                    g_duration = "00:00:00";
                }
                try
                {
                    pcb_picture.Image = null;

                    //指定播放媒体文件
                    m_media = m_factory.CreateMedia<IMediaFromFile>(a_path);

                    m_player.Open(m_media);
                    m_media.Parse(true);
                    txb_playlist.Text = csr.get_リスト名(a_path);
                    m_player.Play();

                }

                catch { }
            }
        }
        /// <summary>
        /// Play acts on whichever view is visible: the playlist list opens the selected playlist,
        /// the item list plays the selected row, the playback screen resumes the player, and the
        /// split view plays from the chosen frame.
        /// </summary>
        private void cmd_再生()
        {
            //プレイリストが一覧表示されている時は選択が無ければ再生できない
            if ((lsv_playlists.Visible == true) && (lsv_playlists.SelectedIndices.Count == 0))
            {
                return;
            }
            //アイテム一覧が表示している時、アイテムが選択されていないならば、処理を抜けます。
            if ((lsv_items.Visible == true) && (lsv_items.SelectedIndices.Count == 0))
            {
                return;
            }

            //プレイリスト一覧が表示している時
            if (lsv_playlists.Visible == true)
            {
                プレイリストを開く();

               

            }
            //アイテム一覧が表示している時
            else if (lsv_items.Visible == true)
            {

                try
                {
                    // Playback walks lsv_items from the first selected row.
                    now_number = lsv_items.SelectedIndices[0];
                }
                catch
                {
                    now_number = 0;
                }
                再生(now_number);


            }
            else if (pcb_picture.Visible == true) {
                m_player.Play();

                }
            else if (lsv_Devided.Visible == true) {
                分割画面の再生();
            }
        }
        private void btn_play_Click(object sender, EventArgs e)
        {
            cmd_再生();

        }

        //===========================================================================
        private string get_thumbnail_name(string str)
        {

            //drive名の取得
            int idx_drive = str.IndexOf(":");
            // Maps a media path to a cache BMP under the work area that mirrors drive and folders.
            // Example: "D:\Movies\Trip\clip.mp4" gives drive "D", folder "Movies\Trip" and file
            // "clip", so the cache is <work area>\D\Movies\Trip\clip.bmp. The file name needs a
            // dot; a file in the root, "C:\a.mp4", has no folder and is cached as <work area>\C\a.bmp.
            string drive_name = str.Substring(0, 1);
            // Defaults assume a one-letter drive followed by ":\"; the branches below correct them
            // for longer drive names and for network paths.
            string order = str.Substring(3);

            if(idx_drive>0)
            {
                // The drive part is everything before the colon, so "D:\x\y.mp4" gives "D" and the
                // rest starts after ":\".
                drive_name = str.Substring(0, idx_drive);
                order = str.Substring(idx_drive + 2);
            }

            //ネットワークの時
            if (str.Substring(0, 2) == @"\\")
            {
                // A path such as "\\host\share\v\a.mp4" drops the leading slashes. The drive
                // becomes "_host" and the rest "share\v\a.mp4", so the cache lands at <work
                // area>\_host\share\v\a.bmp.
                str = str.Substring(2);
                drive_name = "_" + str.Substring(0, str.IndexOf(Path.DirectorySeparatorChar));
                order = str.Substring(str.IndexOf(Path.DirectorySeparatorChar) + 1);
            }

            string file_name = str.Substring(str.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            file_name = file_name.Substring(0, file_name.LastIndexOf("."));
            order = order.Substring(0, Math.Max(0, order.LastIndexOf(Path.DirectorySeparatorChar)));
            
            //フォルダごとに作ります
            System.IO.Directory.CreateDirectory(str_work_area + Path.DirectorySeparatorChar + drive_name + Path.DirectorySeparatorChar + order);
            // The folder is created on every call, before the path is returned, so callers can
            // save to it right away.
            return str_work_area + Path.DirectorySeparatorChar + drive_name + Path.DirectorySeparatorChar + order + Path.DirectorySeparatorChar + file_name + ".bmp";
        }


        private void trb_sound_Scroll(object sender, EventArgs e)
        {
            // The bottom-panel volume bar writes 0–100 straight to the player.
            m_player.Volume = trb_sound.Value;
        }

        private void trb_progress_Scroll(object sender, EventArgs e)
        {
            // Percent to fraction, as with the status-strip position bar.
            m_player.Position = trb_progress.Value / 100.0f;

        }

        private void btn_pause_Click(object sender, EventArgs e)
        {
            m_player.Pause();
        }
        /// <summary>
        /// Steps back one entry in the current list and stops at the first: at now_number 0 the
        /// first entry plays again.
        /// </summary>
        private void cmd_前へ()
        {
            
            now_number = Math.Max(0, now_number - 1);
            再生(now_number);
        }
        private void btn_previous_Click(object sender, EventArgs e)
        {
            cmd_前へ();
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            cmd_後へ();
        }

        private void mnu_プレイリスト追加_Click(object sender, EventArgs e)
        {
            プレイリストの追加();
        }
        /// <summary>
        /// Asks for a name and appends a playlist row and its database record. The InputBox returns
        /// "" when cancelled, which adds nothing.
        /// </summary>
        private void プレイリストの追加()
        {
            
            string name = Interaction.InputBox("新しいプレイリスト名", str_BGV, "新しいプレイリスト");
            if (name != "")
            {
                // A millisecond timestamp string, the entered name, the current row count and the
                // day's date are passed to the new cls_Basic; its サムネイル名 is what the list shows.
                cls_Basic ci = new cls_Basic
                    (
                    System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
                    "",
                    name,
                    lsv_playlists.Items.Count,
                    System.DateTime.Now.ToString("yyyyMMdd")
                    );

                //リストボックスに追加
                ListViewItem li = new ListViewItem();
                li.Tag = ci;
                li.Text = ci.サムネイル名;
                lsv_playlists.Items.Add(li);

                // データベースに追加
                List<cls_Basic> list_cli = new List<cls_Basic>();
                list_cli.Add(ci);
                cdps.追加(list_cli);
            }
        }

        /// <summary>
        /// Marks playback as coming from lsv_items so next and previous walk that list, then plays
        /// the first selected row.
        /// </summary>
        private void 選択されたファイルの再生()
        {
            エクスプローラもどきから再生 = false;
            try { now_number = lsv_items.SelectedIndices[0]; }
            catch { now_number = -1; }

            cls_Basic li = (cls_Basic)(lsv_items.Items[lsv_items.SelectedIndices[0]].Tag);
            再生(li.絶対パス);
        }
        private void lsv_items_DoubleClick(object sender, EventArgs e)
        {

            アイテムのハートの反転(sender, e);
            選択されたファイルの再生();
        }
        /// <summary>
        /// Stops playback and removes the row at now_number from lsv_items. It then rewrites the
        /// playlist's stored items: they are deleted, renumbered and saved in the new order.
        /// </summary>
        private void 現在再生中のアイテムの削除()
        {
            m_player.Stop();

            // Releasing the picture lets the file it was loaded from be deleted.
            pcb_picture.Image = null;  //サムネイルファイルを開いているのでこれがないとファイル消せない

            // A file played from the folder pane is in no playlist, so nothing is removed.
            if (エクスプローラもどきから再生 == true) { return; }
            lsv_items.Items.RemoveAt(now_number);

            //データベースの更新
            cdis.アイテムの全削除(現在のプレイリスト名);
            アイテムタグの中の順番の付け直し();
            List<cls_Basic> all_li = new List<cls_Basic>();
            foreach (object obj_li in this.lsv_items.Items)
            {
                all_li.Add((cls_Basic)((ListViewItem)obj_li).Tag);
            }
            cdis.アイテムの全保存(all_li, 現在のプレイリスト名);

            sts_main.Items[10].Text = "0:00:00/0:00:00";
        }
        private void アイテムの削除()
        {
            // Does nothing without a selection; otherwise removes the selected rows and their
            // images, rewrites the stored items and reopens the playlist so thumbnails are rebuilt
            // with matching keys.
            if (lsv_items.SelectedIndices.Count <= 0) { return; }
            //選択されたアイテムのインデックスを控えておく
            List<int> list_idx = new List<int>();
            // Removal goes from the highest index down so the indices still waiting are not
            // shifted: selected 1 and 4 removes 4 first, then 1.
            for (int i = lsv_items.SelectedIndices.Count; i > 0; i--)
            {
                int j = lsv_items.SelectedIndices[i - 1];
                list_idx.Add(j);
                iml_items.Images.RemoveAt(j);
                lsv_items.Items.RemoveAt(j);
            }

            //データベースの更新
            cdis.アイテムの全削除(現在のプレイリスト名);
            アイテムタグの中の順番の付け直し();
            List<cls_Basic> all_li = new List<cls_Basic>();
            foreach (object obj_li in this.lsv_items.Items)
            {
                all_li.Add((cls_Basic)((ListViewItem)obj_li).Tag);
            }
            cdis.アイテムの全保存(all_li, 現在のプレイリスト名);

            // Reopening clears and rebuilds iml_items, so image keys and row indices line up again
            // after the removal.
            プレイリストを開く(現在のプレイリスト名);
        }
        private void プレイリストの削除()
        {
            // Removes each selected playlist and its stored items, then rewrites the playlist
            // table in the new order; with nothing selected it returns.
            if (lsv_playlists.SelectedIndices.Count <= 0) { return; }

            //選択されたアイテムのインデックスを控えておく
            List<int> list_idx = new List<int>();
            for (int i = lsv_playlists.SelectedIndices.Count; i > 0; i--)
            {
                int j = lsv_playlists.SelectedIndices[i - 1];
                list_idx.Add(j);
                // A playlist's items are deleted by its リスト名 before its row goes, while the Tag
                // can still be read.
                cdis.アイテムの全削除(((cls_Basic)lsv_playlists.Items[j].Tag).リスト名);
                lsv_playlists.Items.RemoveAt(j);
            }

            // The whole table is emptied, then the remaining playlists are saved back with fresh
            // order numbers.
            cdps.プレイリストの全削除();
            プレイリストタグの中の順番の付け直し();
            List<cls_Basic> all_cli = new List<cls_Basic>();
            foreach (object obj_cli in this.lsv_playlists.Items)
            {
                all_cli.Add((cls_Basic)((ListViewItem)obj_cli).Tag);
            }
            cdps.プレイリストの全保存(all_cli);

        }
        private void cmd_削除()
        {
            // Nothing is removed unless the user confirms with OK; what is removed depends on the
            // visible view.
            if (System.Windows.Forms.MessageBox.Show(
                "本当にリストから削除してもよろしいですか？",
                str_BGV,
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.OK)
            {
                if (lsv_items.Visible == true)
                {
                    アイテムの削除();

                }
                else if (lsv_playlists.Visible == true)
                {
                    プレイリストの削除();

                }
                else if (this.pcb_picture.Visible == true)
                {
                    // On the playback screen the item list is shown first, then the playing entry
                    // is removed.
                    表示アイテム();
                    現在再生中のアイテムの削除();
                    sts_main.Items[10].Text = "0:00:00/0:00:00";
                }
            }
        }
        private void btn_delete_Click(object sender, EventArgs e)
        {
            cmd_削除();
        }
        /// <summary>
        /// Sets each row's 順番 to its position and replaces its Tag with ci.Clone(); after removing
        /// index 1 of three rows, the remaining order values 0 and 2 become 0 and 1.
        /// </summary>
        private void アイテムタグの中の順番の付け直し()
        {
            

            int n = 0;
            foreach (object obj_li in this.lsv_items.Items)
            {
                cls_Basic ci = (cls_Basic)((ListViewItem)obj_li).Tag;
                ci.順番 = n;
                lsv_items.Items[n].Tag = ci.Clone();
                n++;
            }
        }
        /// <summary>
        /// Same renumbering as アイテムタグの中の順番の付け直し, for the playlist rows.
        /// </summary>
        private void プレイリストタグの中の順番の付け直し()
        {


            int n = 0;
            foreach (object obj_cli in this.lsv_playlists.Items)
            {
                cls_Basic ci = (cls_Basic)((ListViewItem)obj_cli).Tag;
                ci.順番 = n;
                lsv_playlists.Items[n].Tag = ci.Clone();
                n++;
            }
        }
        //================================================
        
        private void tim_main_Tick(object sender, EventArgs e)
        {
            // At most one advance happens per tick; the flag is cleared after cmd_後へ runs.
            if (g_signal == "MediaEnded")
            {
                cmd_後へ();
                g_signal = "";
            }
        }

        private void frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer keeps a tick from running while the form closes.
            tim_main.Stop();
            tim_main.Enabled = false;
        }
        /// <summary>
        /// Shows the playlist list and the controls that fit it, hides the other three views, and
        /// cancels any thumbnail run.
        /// </summary>
        private void 表示プレイリスト()
        {
            lsv_playlists.Visible = true;
            lsv_items.Visible = false;
            lsv_Devided.Visible = false;
            pcb_picture.Visible = false;
            mnu_ファイル.Visible = false;
            mnu_プレイリスト.Visible = true;

            mnu_動画分割表示.Visible = false;

            btn_camera.Visible = false;
            lbl_time.Visible = lbl_slash.Visible = lbl_duration.Visible = false;

            trb_play_speed.Visible = false;
            lbl_rate.Visible = false;

            btn_eject.Visible = false;
            btn_play.Visible = true;
            btn_pause.Visible = false;
            btn_previous.Visible = false;
            btn_next.Visible = false;
            trb_progress.Visible = false;

            btn_mute.Visible = trb_sound.Visible = false;
           
            //再生中はを常に四角にしておく
            mnu_リスト型.Checked = false;
            mnu_ビュー型.Checked = true;
            lsv_items.View = View.LargeIcon;

            // Leaving the item list stops a thumbnail run that would otherwise keep adding rows to
            // the hidden list.
            if (cts != null) { cts.Cancel(); }

        }
        /// <summary>
        /// Shows the item list with eject, play, mute and volume; the playback-only controls are
        /// hidden.
        /// </summary>
        private void 表示アイテム()
        {
            lsv_playlists.Visible = false;
            lsv_items.Visible = true;
            lsv_Devided.Visible = false;
            pcb_picture.Visible = false;
            mnu_ファイル.Visible = true;
            mnu_プレイリスト.Visible = false;
            mnu_動画分割表示.Visible = true;
            btn_camera.Visible = false;
            lbl_time.Visible = lbl_slash.Visible = lbl_duration.Visible = false;
            trb_play_speed.Visible = false;
            lbl_rate.Visible = false;
            btn_eject.Visible = true;
            btn_play.Visible = true;
            btn_pause.Visible = false;
            btn_previous.Visible = false;
            btn_next.Visible = false;
            trb_progress.Visible = false;
            btn_mute.Visible = trb_sound.Visible = true;
        }
        /// <summary>
        /// Shows the playback screen with every transport control, time labels and the speed bar.
        /// </summary>
        private void 表示ピクチャー()
        {
            lsv_playlists.Visible = false;
            lsv_items.Visible = false;
            lsv_Devided.Visible = false;
            pcb_picture.Visible = true;
            mnu_ファイル.Visible = false;
            mnu_プレイリスト.Visible = false;

            mnu_動画分割表示.Visible = false;

            btn_camera.Visible = true;
            lbl_time.Visible = lbl_slash.Visible = lbl_duration.Visible = true;
            trb_play_speed.Visible = true;
            lbl_rate.Visible = true;
            btn_eject.Visible = true;
            btn_play.Visible = true;
            btn_pause.Visible = true;
            btn_previous.Visible = true;
            btn_next.Visible = true;
            trb_progress.Visible = true;
            btn_mute.Visible = trb_sound.Visible = true;

            //再生中はを常に四角にしておく
            mnu_リスト型.Checked = false;
            mnu_ビュー型.Checked = true;
            lsv_items.View = View.LargeIcon;

        }

        /// <summary>
        /// Renames the selected playlist or item in whichever list is visible. The current text is
        /// offered as the default, and the database is updated before the row's Tag and text.
        /// </summary>
        private void rmn_名前の変更_Click(object sender, EventArgs e)
        {

            cls_Basic li = new cls_Basic();
            if (lsv_playlists.Visible == true)
            {
                // Returns when nothing is selected in the visible list.
                ListView.SelectedListViewItemCollection selected_items =
                      lsv_playlists.SelectedItems;
                if (selected_items.Count == 0)
                {
                    return;
                }
                li = (cls_Basic)selected_items[0].Tag;
            }
            else if (lsv_items.Visible == true)
            {
                ListView.SelectedListViewItemCollection selected_items =
                      lsv_items.SelectedItems;
                if (selected_items.Count == 0)
                {
                    return;
                }
                li = (cls_Basic)selected_items[0].Tag;
            }



            string str_次の元デフォルト名 = "";
            if(lsv_playlists.Visible==true)
            {
                str_次の元デフォルト名 = lsv_playlists.Items[lsv_playlists.SelectedIndices[0]].Text;
            }
            else if(lsv_items.Visible==true)
            {
               str_次の元デフォルト名 = lsv_items.Items[lsv_items.SelectedIndices[0]].Text;
            }

            // A cancelled or emptied input box returns "", which leaves the name unchanged.
            string name = Interaction.InputBox("新しいプレイリスト名", str_BGV, str_次の元デフォルト名);
            if (name != "")
            {
                if (lsv_playlists.Visible == true)
                {
                    // For a playlist the text box shows the new name too, since it displays the
                    // selected playlist.
                    cdps.プレイリストのサムネイル名の変更(li, name);
                    li.サムネイル名 = name;
                    //リストボックスに追加
                    lsv_playlists.Items[lsv_playlists.SelectedIndices[0]].Tag = li;
                    lsv_playlists.Items[lsv_playlists.SelectedIndices[0]].Text = name;
                    txb_playlist.Text = name;

                }
                else if (lsv_items.Visible == true)
                {
                    cdis.アイテムのサムネイル名の変更(li, name);
                    li.サムネイル名 = name;
                    //リストボックスに追加
                    lsv_items.Items[lsv_items.SelectedIndices[0]].Tag = li;
                    lsv_items.Items[lsv_items.SelectedIndices[0]].Text = name;
                }
            }

        }


        /// <summary>
        /// True only for an existing directory, so a path that does not exist counts as a file.
        /// </summary>
        private bool フォルダです(string path)
        {
            if (System.IO.Directory.Exists(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
       
        private List<string> フォルダをファイルに変換(string folder_path)
        {
            List<string> all_file_names = new List<string>();
            string[] all_files=new string[0];

            try
            {
                string pattern = "*.*";
                // Lists every file in the folder and all subfolders. An unreadable folder gives an
                // empty list, and non-media files are filtered later by サムネイルを作りながら追加.
                all_files = System.IO.Directory.GetFiles(folder_path, pattern, SearchOption.AllDirectories);

            }
            catch { }
            // Files are copied into a list in the order GetFiles returned them.
            foreach (string file_name in all_files)
            {
                all_file_names.Add(file_name);
            }


            return all_file_names;
        }

        

        /// <summary>
        /// Handles four kinds of drop. Files from the shell, a folder path as text from the tree
        /// and rows dragged from lsv_Folders each create a new playlist, switch to its item list
        /// and start a saving thumbnail run; anything else rewrites the stored playlist order.
        /// </summary>
        private void lsv_playlists_DragDrop(object sender, DragEventArgs e)
        {



            System.Drawing.Point point;
            point = lsv_playlists.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // The row under the drop point, or -1 when the drop is on empty space.
            ListViewItem item2 = lsv_playlists.GetItemAt(point.X, point.Y);
            int 挿入位置 = lsv_playlists.Items.IndexOf(item2);
            List<cls_Basic> all_cli = new List<cls_Basic>();

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {



                string[] drop_files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                string プレイリスト名 = "追加されたプレイリスト";
                // The new playlist takes its name from the first dropped entry when that entry is
                // a folder, and a fixed name otherwise.
                if (drop_files.Length >= 1 && フォルダです(drop_files[0]))
                {
                    プレイリスト名 = csr.get_リスト名(drop_files[0]);
                }
                cls_Basic cli = new cls_Basic
                (
                    DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
                    "",
                    プレイリスト名,
                    lsv_playlists.Items.Count,
                    DateTime.Now.ToString("yyyyMMdd")
                );



                //リストボックスに追加
                ListViewItem li = new ListViewItem();
                li.Tag = cli;
                li.Text = cli.サムネイル名;
                lsv_playlists.Items.Add(li);

                all_cli.Add(cli);
                cdps.追加(all_cli);

                // The new playlist becomes current, so the items saved by the thumbnail run are
                // stored under its key.
                現在のプレイリスト名 = cli.リスト名;
                txb_playlist.Text = cli.サムネイル名;


                // Both lists are emptied so the new playlist's image keys and order numbers start
                // at 0.
                lsv_items.Items.Clear();
                iml_items.Images.Clear();
                表示アイテム();

                int idx = 0; //iml_itemsのキーワードを揃えておく

                idx = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある

                foreach (string drop_file in drop_files)
                {
                    //ファイル日付

                    if (フォルダです(drop_file) == false)
                    {
                        // Files dropped directly get a creation time now. Files found inside
                        // folders get "" and receive one in サムネイルを作りながら追加.
                        cls_Playlist cpl = new cls_Playlist(drop_file, 現在のプレイリスト名, csr.get_リスト名(drop_file), System.Drawing.Color.Black, 0, idx, GetCreationTime(drop_file));
                        all_cpl.Add(cpl);
                        idx++;
                    }
                    else
                    {
                        // A dropped folder contributes every file beneath it; non-media files are
                        // dropped later by the thumbnail run.
                        List<string> all_files = フォルダをファイルに変換(drop_file);
                        foreach (string a_path in all_files)
                        {
                            cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx, "");
                            all_cpl.Add(cpl);
                            idx++;

                        }
                    }
                }
                // Back to the row count, now 0, as the first image key.
                idx = lsv_items.Items.Count;

                サムネイルを作りながら追加(idx, all_cpl, true, 挿入位置);
            }
            else if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string プレイリスト名 = "追加されたプレイリスト";
                // The text data is the folder path sent by etv_Folders_MyItemDrag, so the playlist
                // is named after the tree's selected folder.
                プレイリスト名 = csr.get_リスト名(etv_Folders.Selected_Folder_Path);

                // All files of the dropped folder path, listed by get_All_Files.
                string[] all_files = csr.get_All_Files(e.Data.GetData(DataFormats.Text).ToString());

                cls_Basic cli = new cls_Basic
                (
                    DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
                    "",
                    プレイリスト名,
                    lsv_playlists.Items.Count,
                    DateTime.Now.ToString("yyyyMMdd")
                );



                //リストボックスに追加
                ListViewItem li = new ListViewItem();
                li.Tag = cli;
                li.Text = cli.サムネイル名;
                lsv_playlists.Items.Add(li);

                all_cli.Add(cli);
                cdps.追加(all_cli);

                現在のプレイリスト名 = cli.リスト名;
                txb_playlist.Text = cli.サムネイル名;


                lsv_items.Items.Clear();
                iml_items.Images.Clear();
                表示アイテム();

                int idx = 0; //iml_itemsのキーワードを揃えておく

                idx = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある

                foreach (string drop_file in all_files)
                {
                    //ファイル日付

                    if (フォルダです(drop_file) == false)
                    {
                        cls_Playlist cpl = new cls_Playlist(drop_file, 現在のプレイリスト名, csr.get_リスト名(drop_file), System.Drawing.Color.Black, 0, idx, GetCreationTime(drop_file));
                        all_cpl.Add(cpl);
                        idx++;
                    }
                    else
                    {
                        List<string> all_files2 = フォルダをファイルに変換(drop_file);
                        foreach (string a_path in all_files2)
                        {
                            cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx, "");
                            all_cpl.Add(cpl);
                            idx++;

                        }
                    }
                }
                idx = lsv_items.Items.Count;

                サムネイルを作りながら追加(idx, all_cpl, true, 挿入位置);
                try
                {
                    System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp");
                }
                catch { }
            }

            else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                //現在の状態を保存しておく
                string プレイリスト名 = "追加されたプレイリスト";

                //現在のプレイリストを調べる
                ListView.SelectedListViewItemCollection slc =
                (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

                //複数選択かもしれない
                string[] all_files = new string[slc.Count];
                int i = 0;
                foreach (Object obj_li in slc)
                {
                    all_files[i++] = ((cls_Basic)((ListViewItem)obj_li).Tag).絶対パス;
                }

                cls_Basic cli = new cls_Basic
                (
                    DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
                    "",
                    プレイリスト名,
                    lsv_playlists.Items.Count,
                    DateTime.Now.ToString("yyyyMMdd")
                );


                //リストボックスに追加
                ListViewItem li = new ListViewItem();
                li.Tag = cli;
                li.Text = cli.サムネイル名;
                lsv_playlists.Items.Add(li);

                all_cli.Add(cli);
                cdps.追加(all_cli);

                現在のプレイリスト名 = cli.リスト名;
                txb_playlist.Text = cli.サムネイル名;


                lsv_items.Items.Clear();
                iml_items.Images.Clear();
                表示アイテム();

                int idx = 0; //iml_itemsのキーワードを揃えておく

                idx = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある

                foreach (string drop_file in all_files)
                {
                    //ファイル日付
                    
                    if (フォルダです(drop_file) == false)
                    {
                        cls_Playlist cpl = new cls_Playlist(drop_file, 現在のプレイリスト名, csr.get_リスト名(drop_file), System.Drawing.Color.Black, 0, idx, GetCreationTime(drop_file));
                        all_cpl.Add(cpl);
                        idx++;
                    }
                    else
                    {
                        List<string> all_files2 = フォルダをファイルに変換(drop_file);
                        foreach (string a_path in all_files2)
                        {
                            cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx, "");
                            all_cpl.Add(cpl);
                            idx++;
                        }
                    }
                }
                idx = lsv_items.Items.Count;

                サムネイルを作りながら追加(idx, all_cpl, true, 挿入位置);
                try
                {
                    System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp");
                }
                catch { }
            }
            else
            {
                
                //現プレイリストを調べる
                int insert_point = lsv_playlists.InsertionMark.Index;
                if (insert_point == -1)
                {
                    insert_point = 0;
                }
                if (lsv_playlists.InsertionMark.AppearsAfterItem)
                {
                    insert_point++;
                }

                //アイテムをドロップしてきた
                //ドラッグ＆ドロップでプレイリストの順番を変えたい時はタグの中の順番を付け直す。

                cdps.プレイリストの全削除();
                // The playlist table is emptied and saved back with 順番 taken from the current row
                // order.
                プレイリストタグの中の順番の付け直し();

                foreach (ListViewItem item in this.lsv_playlists.Items)
                {
                    all_cli.Add((cls_Basic)(item.Tag));
                }
                cdps.プレイリストの全保存(all_cli);
            }
            try
            {
                System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp");
            }
            catch { }
        }

        /// <summary>
        /// Same three drop sources as lsv_playlists_DragDrop, but files join the open playlist.
        /// Keys and order numbers continue from the current row count: with 5 rows, 2 dropped files
        /// become 5 and 6.
        /// </summary>
        private void lsv_items_DragDrop(object sender, DragEventArgs e)
        {



            System.Drawing.Point point;
            point = lsv_items.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // The row under the drop point, or -1 when the drop is on empty space.
            ListViewItem item2 = lsv_items.GetItemAt(point.X, point.Y);
            int 挿入位置 = lsv_items.Items.IndexOf(item2);
            List<cls_Basic> all_cli = new List<cls_Basic>();



            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {

                string[] drop_files = (string[])e.Data.GetData(DataFormats.FileDrop, false);



                int idx = 0; //iml_itemsのキーワードを揃えておく

                idx = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある

                foreach (string drop_file in drop_files)
                {
                    //ファイル日付

                    if (フォルダです(drop_file) == false)
                    {
                        cls_Playlist cpl = new cls_Playlist(drop_file, 現在のプレイリスト名, csr.get_リスト名(drop_file), System.Drawing.Color.Black, 0, idx, GetCreationTime(drop_file));
                        all_cpl.Add(cpl);
                        idx++;
                    }
                    else
                    {
                        List<string> all_files = フォルダをファイルに変換(drop_file);
                        foreach (string a_path in all_files)
                        {
                            cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx, "");
                            all_cpl.Add(cpl);
                            idx++;

                        }
                    }
                }
                idx = lsv_items.Items.Count;

                // Saving is on, so each accepted file is added to the open playlist's stored
                // items.
                サムネイルを作りながら追加(idx, all_cpl, true, 挿入位置);
                try
                { System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp"); }
                catch { }
            }
            else if (e.Data.GetDataPresent(DataFormats.Text))
            {

                // The dropped text is a folder path from the tree; all its files join the open
                // playlist.
                string[] all_files = csr.get_All_Files(e.Data.GetData(DataFormats.Text).ToString());

                int idx = 0; //iml_itemsのキーワードを揃えておく

                idx = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある

                foreach (string drop_file in all_files)
                {
                    //ファイル日付

                    if (フォルダです(drop_file) == false)
                    {
                        cls_Playlist cpl = new cls_Playlist(drop_file, 現在のプレイリスト名, csr.get_リスト名(drop_file), System.Drawing.Color.Black, 0, idx, GetCreationTime(drop_file));
                        all_cpl.Add(cpl);
                        idx++;
                    }
                    else
                    {
                        List<string> all_files2 = フォルダをファイルに変換(drop_file);
                        foreach (string a_path in all_files2)
                        {
                            cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx, "");
                            all_cpl.Add(cpl);
                            idx++;

                        }
                    }
                }
                idx = lsv_items.Items.Count;

                サムネイルを作りながら追加(idx, all_cpl, true, 挿入位置);
                try
                { System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp"); }
                catch { }
            }
            else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {

                //現在のプレイリストを調べる
                ListView.SelectedListViewItemCollection slc =
                (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

                //複数選択かもしれない
                string[] all_files = new string[slc.Count];
                int i = 0;
                foreach (Object obj_li in slc)
                {
                    all_files[i++] = ((cls_Basic)((ListViewItem)obj_li).Tag).絶対パス;
                }



                int idx = 0; //iml_itemsのキーワードを揃えておく

                idx = lsv_items.Items.Count;
                List<cls_Playlist> all_cpl = new List<cls_Playlist>();
                //現在のプレイリスト名を格納しておく必要がある

                foreach (string drop_file in all_files)
                {
                    //ファイル日付

                    if (フォルダです(drop_file) == false)
                    {
                        cls_Playlist cpl = new cls_Playlist(drop_file, 現在のプレイリスト名, csr.get_リスト名(drop_file), System.Drawing.Color.Black, 0, idx, GetCreationTime(drop_file));
                        all_cpl.Add(cpl);
                        idx++;
                    }
                    else
                    {
                        List<string> all_files2 = フォルダをファイルに変換(drop_file);
                        foreach (string a_path in all_files2)
                        {
                            cls_Playlist cpl = new cls_Playlist(a_path, 現在のプレイリスト名, csr.get_リスト名(a_path), System.Drawing.Color.Black, 0, idx, "");
                            all_cpl.Add(cpl);
                            idx++;

                        }
                    }
                }
                idx = lsv_items.Items.Count;

                サムネイルを作りながら追加(idx, all_cpl, true, 挿入位置);
                try
                { System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp"); }
                catch { }
            }
            else
            {
                //現プレイリストを調べる
                int insert_point = lsv_items.InsertionMark.Index;
                if (insert_point == -1)
                {
                    insert_point = 0;
                }
                if (lsv_items.InsertionMark.AppearsAfterItem)
                {
                    insert_point++;
                }

                //アイテムをドロップしてきた
                //ドラッグ＆ドロップでプレイリストの順番を変えたい時はタグの中の順番を付け直す。

                cdis.アイテムの全削除(現在のプレイリスト名);
                // Stored items are replaced with the rows in their current order and renumbered
                // 順番.
                アイテムタグの中の順番の付け直し();

                foreach (ListViewItem item in this.lsv_items.Items)
                {
                    all_cli.Add((cls_Basic)(item.Tag));
                }
                cdis.アイテムの全保存(all_cli, 現在のプレイリスト名);
            }

            try
            { System.IO.File.Delete(str_work_area + Path.DirectorySeparatorChar + "result.bmp"); }
            catch { }
        }

        /// <summary>
        /// Keeps 現在のプレイリスト名 and the text box in step with the selection, clearing both when nothing
        /// is selected.
        /// </summary>
        private void lsv_playlists_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsv_playlists.SelectedIndices.Count != 0)
            {
                txb_playlist.Text = lsv_playlists.SelectedItems[0].Text;
                現在のプレイリスト名 = ((cls_Basic)(lsv_playlists.SelectedItems[0].Tag)).リスト名;
            }
            else
            {
                txb_playlist.Text = "";
                現在のプレイリスト名 = "";
            }
        }

        private void lsv_playlists_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the source allows, so all drop kinds reach
            // lsv_playlists_DragDrop.
            e.Effect = e.AllowedEffect;
        }


        /// <summary>
        /// Saves a copy to the desktop from the playback screen only, based on the row selected in
        /// lsv_items. A picture file is copied under a "Copy_" plus timestamp name; anything else
        /// is saved as a PNG grabbed from the screen.
        /// </summary>
        private void cmd_カメラ()
        {
            if (this.pcb_picture.Visible != true)
            {
                return;
            }
            // Requires a selected row in lsv_items even when playback came from the folder pane.
            if (lsv_items.SelectedIndices.Count == 0) { return; }
            cls_Basic li = (cls_Basic)(lsv_items.Items[lsv_items.SelectedIndices[0]].Tag);
            if (画像ファイルです(li.絶対パス))
            {
                string str = "Copy_" + System.DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss");
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Path.DirectorySeparatorChar + str;
                if (拡張子取得(li.絶対パス) == "gif")
                {
                    System.IO.File.Copy(li.絶対パス, path + ".gif");
                }
                else
                    System.IO.File.Copy(li.絶対パス, path +"."+ 拡張子取得(li.絶対パス));
            }
            else
            {
                try
                {

                    PictureBox p = this.pcb_picture;
                    Bitmap img = new Bitmap(p.Width, p.Height);
                    Graphics g = Graphics.FromImage(img);
                    Point sp = p.PointToScreen(new Point(0, 0));
                    // The video is drawn into pcb_picture's window by the player rather than into
                    // its Image, so the pixels are read from the screen at the control's position.
                    g.CopyFromScreen(sp, new Point(0, 0), img.Size);
                    g.Dispose();

                    string file_name = "Copy_" + System.DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss") + ".png";
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Path.DirectorySeparatorChar + file_name;
                    img.Save(path, ImageFormat.Png);
                    img.Dispose();

                }
                catch { }
            }
        }
        private void btn_camera_Click(object sender, EventArgs e)
        {
            cmd_カメラ();
        }

        private void lsv_items_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the source allows, so all drop kinds reach
            // lsv_items_DragDrop.
            e.Effect = e.AllowedEffect;
        }

        private void frm_main_Load(object sender, EventArgs e)
        {
            // The player is given pcb_picture's window handle once the form loads, so video is
            // drawn inside that control.
            m_player.WindowHandle = pcb_picture.Handle;
        }

        //================================================================

        private void frm_main_Shown(object sender, EventArgs e)
        {
        }

        private void lsv_playlists_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Saves the heart as 1 or 0 under the playlist's リスト名, then mirrors it into the Tag.
            cdps.プレイリストのハートの保存(((cls_Basic)e.Item.Tag).リスト名, e.Item.Checked ? 1 : 0);
            ((cls_Basic)e.Item.Tag).ハート = e.Item.Checked ? 1 : 0;
        }

        private void lsv_items_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Item hearts are keyed by the open playlist and the file's path.
            cdis.アイテムのハートの保存(現在のプレイリスト名, ((cls_Basic)e.Item.Tag).絶対パス, e.Item.Checked ? 1 : 0);
            ((cls_Basic)e.Item.Tag).ハート = e.Item.Checked ? 1 : 0;

        }
        /// <summary>
        /// Flips the check of the first selected row of the sending list; with no selection the
        /// index throws and the flip is skipped.
        /// </summary>
        private void プレイリストのハートの反転(object sender, EventArgs e)
        {

            try
            {
                ListView.SelectedListViewItemCollection selected_items =
                    ((ListView)sender).SelectedItems;
                selected_items[0].Checked = !selected_items[0].Checked;
            }
            catch { }
        }

        /// <summary>
        /// Same flip as プレイリストのハートの反転, used for lsv_items.
        /// </summary>
        private void アイテムのハートの反転(object sender, EventArgs e)
        {

            try
            {
                ListView.SelectedListViewItemCollection selected_items =
                    ((ListView)sender).SelectedItems;
                selected_items[0].Checked = !selected_items[0].Checked;
            }
            catch { }
        }

        /// <summary>
        /// Applies the chosen colour to the selected rows of the visible list and saves it.
        /// Playlists are saved under 現在のプレイリスト名 and items under that name plus their path.
        /// </summary>
        private void rmn_色の変更_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            //もし、「OK」コントロールがクリックされたら
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (lsv_playlists.Visible == true)
                {
                    foreach (object obj_li in lsv_playlists.SelectedItems)
                    {
                        ((ListViewItem)obj_li).ForeColor = dlg.Color;
                        ((cls_Basic)((ListViewItem)obj_li).Tag).表示色 = dlg.Color;
                        cdps.プレイリストの表示色の保存(現在のプレイリスト名, dlg.Color);
                    }

                }
                else if (lsv_items.Visible == true)
                {
                    foreach (object obj_li in lsv_items.SelectedItems)
                    {
                        ((ListViewItem)obj_li).ForeColor = dlg.Color;
                        ((cls_Basic)((ListViewItem)obj_li).Tag).表示色 = dlg.Color;
                        cls_Basic cli = (cls_Basic)((ListViewItem)obj_li).Tag;
                        cdis.アイテムの表示色の保存(現在のプレイリスト名, cli.絶対パス,dlg.Color);
                    }


                }
            }
        }
        /// <summary>
        /// Maps the 0–10 speed setting to a playback rate and label: 0 gives 0.2, 3 gives 0.5, 5
        /// gives 1.0 and 10 gives 5.0; any other value falls back to 1.0.
        /// </summary>
        private void 再生速度変更(int value)
        {
            float 現在の再生速度 = 1.0f;
            string msg = "";
            switch (value)
            {
                case 0:
                    msg = "再生速度1/5倍";
                    現在の再生速度 = 0.2f;
                    break;
                case 1:
                    msg = "再生速度1/3倍";
                    現在の再生速度 = 0.33333334f;
                    break;
                case 2:
                    msg = "再生速度1/2.5倍";
                    現在の再生速度 = 0.4f;
                    break;
                case 3:
                    msg = "再生速度1/2倍";
                    現在の再生速度 = 0.5f;
                    break;
                case 4:
                    msg = "再生速度1/1.5倍";
                    現在の再生速度 = 0.6666667f;
                    break;
                case 5:
                    msg = "再生速度1.0倍";
                    現在の再生速度 = 1.0f;
                    break;
                case 6:
                    msg = "再生速度1.5倍";
                    現在の再生速度 = 1.5f;
                    break;
                case 7:
                    msg = "再生速度2.0倍";
                    現在の再生速度 = 2.0f;
                    break;
                case 8:
                    msg = "再生速度2.5倍";
                    現在の再生速度 = 2.5f;
                    break;
                case 9:
                    msg = "再生速度3.0倍";
                    現在の再生速度 = 3.0f;
                    break;
                case 10:
                    msg = "再生速度5.0倍";
                    現在の再生速度 = 5.0f;
                    break;
                default:
                    msg = "再生速度1.0倍";
                    現在の再生速度 = 1.0f;
                    break;
            }

            lbl_rate.Text = msg;
            // Items[12] is the status-strip speed label added in the constructor.
            sts_main.Items[12].Text = msg;
            m_player.PlaybackRate =  現在の再生速度;
        }
        private void trb_play_speed_Scroll(object sender, EventArgs e)
        {
            // The bottom-panel speed bar uses the same 0–10 scale as the status-strip one.
            再生速度変更(trb_play_speed.Value);
        }

        private void mnu_プレイリストの一覧_Click(object sender, EventArgs e)
        {
            表示プレイリスト();
        }

        private void mnu_プレイリストのアイテム_Click(object sender, EventArgs e)
        {
            表示アイテム();
        }

        private void mnu_再生画面_Click(object sender, EventArgs e)
        {
            表示ピクチャー();
        }

        private void tsb_削除_ButtonClick(object sender, EventArgs e)
        {
            cmd_削除();
        }

        private void tsb_イジェクト_ButtonClick(object sender, EventArgs e)
        {
            cmd_イジェクト();
        }

        private void tsb_再生_ButtonClick(object sender, EventArgs e)
        {
            cmd_再生();
        }

        private void tsb_一時停止_ButtonClick(object sender, EventArgs e)
        {
            m_player.Pause();
        }

        private void tsb_前へ_ButtonClick(object sender, EventArgs e)
        {
            cmd_前へ();
        }

        
        private void tsb_カメラ_ButtonClick(object sender, EventArgs e)
        {
            cmd_カメラ();
        }

        private void mnu_コントローラー表示_Click(object sender, EventArgs e)
        {
            // Shows the bottom control panel that the constructor collapsed.
            spc_main.Panel2Collapsed = false;
        }

        private void mnu_コントローラー非表示_Click(object sender, EventArgs e)
        {
            spc_main.Panel2Collapsed = true;
        }
        /// <summary>
        /// This button's own mute record; btn_mute_Click reads m_player.Mute instead, so the two
        /// icons are kept separately.
        /// </summary>
        bool f_mute = false;
        private void tsb_消音_ButtonClick(object sender, EventArgs e)
        {
            if (f_mute == true)
            {
                tsb_消音.Image = Image.FromFile("./icons/ico_Loud.ico");

                m_player.Mute = false;
                f_mute = false;
            }
            else
            {
                tsb_消音.Image = Image.FromFile("./icons/ico_Mute.ico");


                m_player.Mute = true;
                f_mute = true;
            }
        }

        private void tsb_後へ_ButtonClick(object sender, EventArgs e)
        {
            cmd_後へ();
        }

        private void mnu_終了_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Groups lsv_items by the first ten characters of each row's date string, only where
        /// visual styles are present. A single table is built for column 0.
        /// </summary>
        private void mnu_年代別_Click(object sender, EventArgs e)
        {
            mnu_年代別.Checked = true;
            mnu_非年代別.Checked = false;

            if (isRunningXPOrLater)
            {
                this.groupTables = new Hashtable[1];
                for (int i = 0; i < 1; ++i)
                {
                    this.groupTables[i] = this.CreateGroupsTable(i);
                }

                this.SetGroups(0);
            }
        }
        /// <summary>
        /// Set from whether the OS offers themes; grouping is only attempted when it is true.
        /// </summary>
        private Boolean isRunningXPOrLater = OSFeature.Feature.IsPresent(OSFeature.Themes);
        private void myListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A click on a new column sorts ascending; another click on the same column flips
            // between ascending and descending.
            if (lsv_items.Sorting == SortOrder.Descending || (isRunningXPOrLater && e.Column != groupColumn))
            {
                lsv_items.Sorting = SortOrder.Ascending;
            }
            else
            {
                lsv_items.Sorting = SortOrder.Descending;
            }
            groupColumn = e.Column;

            if (isRunningXPOrLater)
                this.SetGroups(e.Column);

        }

        /// <summary>
        /// Replaces lsv_items' groups with those from the table for column, sorted by header in the
        /// list's current sort order, and moves each row into the group matching its date key.
        /// </summary>
        private void SetGroups(int column)
        {
            lsv_items.Groups.Clear();
            Hashtable groups = this.groupTables[column];
            ListViewGroup[] groupsArray = new ListViewGroup[groups.Count];
            groups.Values.CopyTo(groupsArray, 0);
            Array.Sort(groupsArray, new ListViewGroupSorter(this.lsv_items.Sorting));
            lsv_items.Groups.AddRange(groupsArray);

            // Now, put every list view item into its appropriate group.
            foreach (ListViewItem item in lsv_items.Items)
            {
                string text = ((cls_Basic)item.Tag).ファイル日付;
                if (column == 0)
                {

                    // Column 0 groups by the first 10 characters; a date string shorter than that
                    // throws in Substring and becomes "".
                    try { text = text.Substring(0, 10); }
                    catch { text = ""; }

                }
                // A row whose key is not in the table, such as one added after the table was
                // built, gets a null group.
                item.Group = (ListViewGroup)groups[text];
            }
        }
        /// <summary>
        /// Builds one group per distinct date key of the current rows, with the same 10-character
        /// rule as SetGroups so that the keys match.
        /// </summary>
        private Hashtable CreateGroupsTable(int column)
        {
            Hashtable groups = new Hashtable();
            foreach (ListViewItem item in lsv_items.Items)
            {
                string text = ((cls_Basic)item.Tag).ファイル日付;
                if (column == 0)
                {

                    try { text = text.Substring(0, 10); }
                    catch { text = ""; }

                }

                if (groups.Contains(text) == false)
                {
                    groups.Add(text,
                        new ListViewGroup(text,
                            HorizontalAlignment.Left));
                }
            }
            return groups;
        }

        private void mnu_非年代別_Click(object sender, EventArgs e)
        {
            mnu_年代別.Checked = false;
            mnu_非年代別.Checked = true;

            // Removing all groups shows the rows ungrouped again.
            lsv_items.Groups.Clear();
        }

        private void mnu_動画分割表示_Click(object sender, EventArgs e)
        {
            // Needs exactly one selected row; its file is shown as eight frames in the split view.
            if (lsv_items.SelectedIndices.Count != 1) { return; }

            int idx = lsv_items.SelectedIndices[0];
            string path = ((cls_Basic)lsv_items.Items[idx].Tag).絶対パス;
            表示分割画面();

            show_分割画面の表示(path);

        }
        private void show_分割画面の表示(string path)
        {
            iml_Devided.Images.Clear();
            // Eight frames are taken at THUMB_SIZE, with keys "0" to "7" in iml_Devided.
            for (int i = 0; i < 8; i++)
            {
                Image img = new cls_Thumbnail().get_movie_image(THUMB_SIZE, path, i);

                iml_Devided.Images.Add(i.ToString(), img);
            }

            lsv_Devided.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                ListViewItem li = new ListViewItem();
                // The row text is the frame number, which 分割画面の再生 parses back into the start
                // position.
                li.Text = i.ToString();
                li.ImageKey = i.ToString();
                lsv_Devided.Items.Add(li);
            }


        }

        private void mnu_動画分割画面_Click(object sender, EventArgs e)
        {
            表示分割画面();
        }
        /// <summary>
        /// Shows the split view with every playback control visible.
        /// </summary>
        private void 表示分割画面()
        {

            mnu_動画分割表示.Visible = true;

            lsv_playlists.Visible = false;
            lsv_items.Visible = false;
            lsv_Devided.Visible = true;
            pcb_picture.Visible = false;
            mnu_ファイル.Visible = false;
            mnu_プレイリスト.Visible = false;
            
            btn_camera.Visible = true;
            lbl_time.Visible = lbl_slash.Visible = lbl_duration.Visible = true;
            trb_play_speed.Visible = true;
            lbl_rate.Visible = true;
            btn_eject.Visible = true;
            btn_play.Visible = true;
            btn_pause.Visible = true;
            btn_previous.Visible = true;
            btn_next.Visible = true;
            trb_progress.Visible = true;
            btn_mute.Visible = trb_sound.Visible = true;
        }
        private void lsv_Devided_DoubleClick(object sender, EventArgs e)
        {
            分割画面の再生();
        }
        /// <summary>
        /// Plays the lsv_items file from the chosen frame. The row text is the frame number, and
        /// get_再生開始位置割合 turns it into a 0–1 start fraction; both lists need exactly one selection.
        /// </summary>
        private void 分割画面の再生()
        {
            if (lsv_Devided.SelectedIndices.Count != 1) { return; }
            if (lsv_items.SelectedIndices.Count != 1) { return; }
            int 番号 = int.Parse(lsv_Devided.SelectedItems[0].Text);
            float 再生開始位置 = (float) new cls_Thumbnail().get_再生開始位置割合(番号);

            int idx = lsv_items.SelectedIndices[0];
            string path = ((cls_Basic)lsv_items.Items[idx].Tag).絶対パス;

            //拡張子で振り分け
            再生(path);
            // The position is set after 再生 has started playback.
            m_player.Position = 再生開始位置;
            
            
        }

        /// <summary>
        /// Removes the selected playlists, with their stored items, or the selected items, from the
        /// database and then from the visible list.
        /// </summary>
        private void mnu_削除_Click(object sender, EventArgs e)
        {
            if (lsv_playlists.Visible == true)
            {
                ListView.SelectedListViewItemCollection selected_cplis =
                lsv_playlists.SelectedItems;

                cdps.プレイリストの削除(selected_cplis);
                cdis.アイテムの全削除(selected_cplis);
                foreach (Object obj_cli in selected_cplis)
                {
                    lsv_playlists.Items.Remove((ListViewItem)obj_cli);
                }
            }
            if (lsv_items.Visible == true)
            {
                ListView.SelectedListViewItemCollection selected_lis =
                lsv_items.SelectedItems;

                cdis.アイテムの削除(selected_lis);
                foreach (ListViewItem li in selected_lis)
                {
                    // The index is read before the row is removed so that the image at that same
                    // index goes too.
                    int idx = li.Index;
                    lsv_items.Items.Remove(li);
                    iml_items.Images.RemoveAt(idx);
                }
            }
        }

        private void tsm_on_Click(object sender, EventArgs e)
        {
            tsm_on.Checked = true;
            tsm_off.Checked = false;
            // Keeps the window above others; tsm_off_Click clears it.
            this.TopMost = true;
        }

        private void tsm_off_Click(object sender, EventArgs e)
        {
            tsm_off.Checked = true;
            tsm_on.Checked = false;
            this.TopMost = false;
        }
        /// <summary>
        /// Marks playback as coming from the folder pane, so next and previous walk lsv_Folders,
        /// then plays the first selected row there. Failures are swallowed.
        /// </summary>
        private void エクスプローラもどきで選択されたファイルの再生()
        {
            エクスプローラもどきから再生 = true;
            try { now_number = lsv_Folders.SelectedIndices[0]; }
            catch { now_number = -1; }

            try
            {
                cls_Basic li = (cls_Basic)(lsv_Folders.Items[lsv_Folders.SelectedIndices[0]].Tag);
                再生(li.絶対パス);
            }
            catch { }
        }

        /// <summary>
        /// Lists every file of the folder selected in the tree in lsv_Folders, each with a
        /// cls_Basic Tag holding its path and list name, and clears the search box.
        /// </summary>
        private void etv_Folders_MyAfterSelect(object sender, ExplorerTreeView.MyAfterSelectArgs cla)
        {
            //フォルダを持ってくる
            string folder_name = etv_Folders.Selected_Folder_Path;
            string[] all_files = new cls_Sub_Routine().get_All_Files(folder_name); // ディレクトリ内のすべてのファイル

            txb_Search.Text = "";
            lsv_Folders.Items.Clear();
            if (all_files != null)
            {
                foreach (string file_name in all_files)
                {
                    cls_Basic ci = new cls_Basic();
                    ci.絶対パス = file_name;
                    ci.リスト名= csr.get_リスト名(file_name);
                    ci.サムネイル名 = ci.リスト名;

                    //ListViewに表示
                    ListViewItem li = new ListViewItem();
                    li.Tag = ci;
                    li.Text = csr.get_ショートファイル名(file_name);
                    

                    lsv_Folders.Items.Add(li);
                }
            }

        }

        private void etv_Folders_MyItemDrag(object sender, ExplorerTreeView.MyItemDragArgs cla)
        {
            cls_Basic li = new cls_Basic();
            li.絶対パス = etv_Folders.Selected_Folder_Path;
            //プレイリスト名を調べる
            li.リスト名 = new cls_Sub_Routine().get_リスト名(etv_Folders.Selected_Folder_Path);
            li.サムネイル名 = li.リスト名;

            // The folder path is dragged as text, which the drop handlers treat as a folder to
            // expand into files.
            etv_Folders.DoDragDrop(li.絶対パス, DragDropEffects.Copy);
        }

        private void lsv_Folders_ItemDrag(object sender, ItemDragEventArgs e)
        {
           
            // The selected rows are dragged as a collection; the drop handlers read each row's Tag
            // for its path.
            lsv_Folders.DoDragDrop(
            lsv_Folders.SelectedItems, DragDropEffects.Copy);
        }

        /// <summary>
        /// Relists the tree's selected folder, then keeps only rows whose path or サムネイル名 contains
        /// the search text. The match is case-sensitive, and an empty search text matches every
        /// row.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            string folder_name = etv_Folders.Selected_Folder_Path;
            string[] all_files = new cls_Sub_Routine().get_All_Files(folder_name); // ディレクトリ内のすべてのファイル

            lsv_Folders.Items.Clear();
            if (all_files != null)
            {
                foreach (string file_name in all_files)
                {
                    cls_Basic ci = new cls_Basic();
                    ci.絶対パス = file_name;
                    ci.リスト名 = new cls_Sub_Routine().get_リスト名(file_name);
                    ci.サムネイル名 = ci.リスト名;

                    //ListViewに表示
                    ListViewItem li = new ListViewItem();
                    li.Tag = ci;
                    li.Text = ci.ToString();

                    lsv_Folders.Items.Add(li);
                }
            }
            //検索文字列を含むものだけを残す
            List<ListViewItem> all_li = new List<ListViewItem>();
            foreach (ListViewItem li0 in lsv_Folders.Items)
            {
                cls_Basic ci = (cls_Basic)li0.Tag;
                if ((ci.絶対パス.IndexOf(txb_Search.Text) != -1)||ci.サムネイル名.IndexOf(txb_Search.Text) != -1)
                {
                    all_li.Add(li0);
                }
            }
            lsv_Folders.Items.Clear();
            foreach (ListViewItem li1 in all_li)
            {
                lsv_Folders.Items.Add(li1);
            }
        }

        private void tsmi_エクスプローラーを隠す_Click(object sender, EventArgs e)
        {
            // Collapsing Panel1 hides the folder tree and file list, and the item view takes the
            // width.
            tsmi_エクスプローラーを表示する.Checked = false;
            tsmi_エクスプローラーを隠す.Checked = true;
                spc_Screen.Panel1Collapsed = true;

        }

        private void tsmi_エクスプローラーを表示する_Click(object sender, EventArgs e)
        {
            // Restores the folder pane alongside the item view.
            tsmi_エクスプローラーを表示する.Checked = true;
            tsmi_エクスプローラーを隠す.Checked = false;
            spc_Screen.Panel1Collapsed = false;

        }

        private void lsv_Folders_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a file in the folder pane plays it without adding it to a playlist.
            エクスプローラもどきで選択されたファイルの再生();
        }


        private void lsv_Folders_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same extension rule as 画像ファイルです, for mp3, m4a, ogg, m4p and wav.
        /// </summary>
        public Boolean 音楽ファイルです(string file_name)
        {
            Boolean 帰り値 = false;
            if (file_name.IndexOf('.') == -1) { return 帰り値; }

            string ext = file_name.Substring(file_name.LastIndexOf(".") + 1).ToLower();
            if (ext == "mp3"
                || ext == "m4a"
                || ext == "ogg"
                || ext == "m4p"
                || ext == "wav"
                )
            {
                帰り値 = true;
            }
            else
            {
                帰り値 = false;
            }
            return 帰り値;
        }
        private void lsv_Folders_Click(object sender, EventArgs e)
        {
            // A click in the folder pane shows the playlist list, which also cancels any running
            // thumbnail run.
            表示プレイリスト();
        }
    }

}
