namespace VALLATOR
{
    partial class frm_main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            this.mnu_main = new System.Windows.Forms.MenuStrip();
            this.mnu_画面 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_プレイリストの一覧 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_プレイリストのアイテム = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_再生画面 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_動画分割画面 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_サムネイル作成中断 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_終了 = new System.Windows.Forms.ToolStripMenuItem();
            this.最前面表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_on = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_off = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_表示方法 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_エクスプローラーを隠す = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_エクスプローラーを表示する = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_リスト型 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ビュー型 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_年代別 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_非年代別 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_プレイリスト = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_プレイリスト追加 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ファイル = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ファイルを選ぶ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_動画分割表示 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_動画分割 = new System.Windows.Forms.ToolStripMenuItem();
            this.sts_main = new System.Windows.Forms.StatusStrip();
            this.tsb_イジェクト = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_再生 = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_一時停止 = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_前へ = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_後へ = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_カメラ = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_削除 = new System.Windows.Forms.ToolStripSplitButton();
            this.tsb_消音 = new System.Windows.Forms.ToolStripSplitButton();
            this.tot_main = new System.Windows.Forms.ToolTip(this.components);
            this.trb_progress = new System.Windows.Forms.TrackBar();
            this.trb_sound = new System.Windows.Forms.TrackBar();
            this.btn_mute = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.btn_previous = new System.Windows.Forms.Button();
            this.btn_pause = new System.Windows.Forms.Button();
            this.btn_play = new System.Windows.Forms.Button();
            this.btn_eject = new System.Windows.Forms.Button();
            this.trb_play_speed = new System.Windows.Forms.TrackBar();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.spc_playlist = new System.Windows.Forms.SplitContainer();
            this.spc_edit_playlisst = new System.Windows.Forms.SplitContainer();
            this.txb_playlist = new System.Windows.Forms.TextBox();
            this.btn_edit_playlist = new System.Windows.Forms.Button();
            this.spc_Screen = new System.Windows.Forms.SplitContainer();
            this.spc_Folders = new System.Windows.Forms.SplitContainer();
            this.etv_Folders = new ExplorerTreeView();
            this.lsv_Folders = new System.Windows.Forms.ListView();
            this.pnl_Folders = new System.Windows.Forms.Panel();
            this.spc_Search = new System.Windows.Forms.SplitContainer();
            this.txb_Search = new System.Windows.Forms.TextBox();
            this.btn_Search = new System.Windows.Forms.Button();
            this.pcb_picture = new System.Windows.Forms.PictureBox();
            this.rmn_右メニュー = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rmn_名前の変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.rmn_色の変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.iml_items = new System.Windows.Forms.ImageList(this.components);
            this.lsv_Devided = new System.Windows.Forms.ListView();
            this.iml_Devided = new System.Windows.Forms.ImageList(this.components);
            this.lbl_rate = new System.Windows.Forms.Label();
            this.lbl_duration = new System.Windows.Forms.Label();
            this.lbl_slash = new System.Windows.Forms.Label();
            this.lbl_time = new System.Windows.Forms.Label();
            this.btn_camera = new System.Windows.Forms.Button();
            this.btn_sound = new System.Windows.Forms.Button();
            this.tim_main = new System.Windows.Forms.Timer(this.components);
            this.iml_Heart = new System.Windows.Forms.ImageList(this.components);
            this.iml_分割 = new System.Windows.Forms.ImageList(this.components);
            this.lsv_items = new myListView();
            this.lsv_playlists = new myListView();
            this.mnu_main.SuspendLayout();
            this.sts_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trb_progress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb_sound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb_play_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_playlist)).BeginInit();
            this.spc_playlist.Panel1.SuspendLayout();
            this.spc_playlist.Panel2.SuspendLayout();
            this.spc_playlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_edit_playlisst)).BeginInit();
            this.spc_edit_playlisst.Panel1.SuspendLayout();
            this.spc_edit_playlisst.Panel2.SuspendLayout();
            this.spc_edit_playlisst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_Screen)).BeginInit();
            this.spc_Screen.Panel1.SuspendLayout();
            this.spc_Screen.Panel2.SuspendLayout();
            this.spc_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_Folders)).BeginInit();
            this.spc_Folders.Panel1.SuspendLayout();
            this.spc_Folders.Panel2.SuspendLayout();
            this.spc_Folders.SuspendLayout();
            this.pnl_Folders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_Search)).BeginInit();
            this.spc_Search.Panel1.SuspendLayout();
            this.spc_Search.Panel2.SuspendLayout();
            this.spc_Search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_picture)).BeginInit();
            this.rmn_右メニュー.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnu_main
            // 
            this.mnu_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_画面,
            this.最前面表示ToolStripMenuItem,
            this.mnu_表示方法,
            this.mnu_プレイリスト,
            this.mnu_ファイル,
            this.mnu_動画分割表示});
            this.mnu_main.Location = new System.Drawing.Point(0, 0);
            this.mnu_main.Name = "mnu_main";
            this.mnu_main.Size = new System.Drawing.Size(882, 26);
            this.mnu_main.TabIndex = 0;
            this.mnu_main.Text = "menuStrip1";
            // 
            // mnu_画面
            // 
            this.mnu_画面.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_プレイリストの一覧,
            this.mnu_プレイリストのアイテム,
            this.mnu_再生画面,
            this.mnu_動画分割画面,
            this.toolStripMenuItem1,
            this.tsmi_サムネイル作成中断,
            this.toolStripMenuItem6,
            this.mnu_終了});
            this.mnu_画面.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.mnu_画面.Name = "mnu_画面";
            this.mnu_画面.Size = new System.Drawing.Size(62, 22);
            this.mnu_画面.Text = "画面(&V)";
            // 
            // mnu_プレイリストの一覧
            // 
            this.mnu_プレイリストの一覧.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.mnu_プレイリストの一覧.Name = "mnu_プレイリストの一覧";
            this.mnu_プレイリストの一覧.Size = new System.Drawing.Size(223, 22);
            this.mnu_プレイリストの一覧.Text = "プレイリストの一覧(&L)";
            this.mnu_プレイリストの一覧.Click += new System.EventHandler(this.mnu_プレイリストの一覧_Click);
            // 
            // mnu_プレイリストのアイテム
            // 
            this.mnu_プレイリストのアイテム.Name = "mnu_プレイリストのアイテム";
            this.mnu_プレイリストのアイテム.Size = new System.Drawing.Size(223, 22);
            this.mnu_プレイリストのアイテム.Text = "プレイリストのアイテム(&I)";
            this.mnu_プレイリストのアイテム.Click += new System.EventHandler(this.mnu_プレイリストのアイテム_Click);
            // 
            // mnu_再生画面
            // 
            this.mnu_再生画面.Name = "mnu_再生画面";
            this.mnu_再生画面.Size = new System.Drawing.Size(223, 22);
            this.mnu_再生画面.Text = "再生画面(&P)";
            this.mnu_再生画面.Click += new System.EventHandler(this.mnu_再生画面_Click);
            // 
            // mnu_動画分割画面
            // 
            this.mnu_動画分割画面.Name = "mnu_動画分割画面";
            this.mnu_動画分割画面.Size = new System.Drawing.Size(223, 22);
            this.mnu_動画分割画面.Text = "動画分割画面(&B)";
            this.mnu_動画分割画面.Click += new System.EventHandler(this.mnu_動画分割画面_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(220, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // tsmi_サムネイル作成中断
            // 
            this.tsmi_サムネイル作成中断.Name = "tsmi_サムネイル作成中断";
            this.tsmi_サムネイル作成中断.Size = new System.Drawing.Size(223, 22);
            this.tsmi_サムネイル作成中断.Text = "サムネイル作成中断(&S)";
            this.tsmi_サムネイル作成中断.Click += new System.EventHandler(this.tsmi_サムネイル作成中断_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(220, 6);
            // 
            // mnu_終了
            // 
            this.mnu_終了.Name = "mnu_終了";
            this.mnu_終了.Size = new System.Drawing.Size(223, 22);
            this.mnu_終了.Text = "終了(&X)";
            this.mnu_終了.Click += new System.EventHandler(this.mnu_終了_Click);
            // 
            // 最前面表示ToolStripMenuItem
            // 
            this.最前面表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_on,
            this.tsm_off});
            this.最前面表示ToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.最前面表示ToolStripMenuItem.Name = "最前面表示ToolStripMenuItem";
            this.最前面表示ToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.最前面表示ToolStripMenuItem.Text = "最前面表示";
            // 
            // tsm_on
            // 
            this.tsm_on.Name = "tsm_on";
            this.tsm_on.Size = new System.Drawing.Size(99, 22);
            this.tsm_on.Text = "ON";
            this.tsm_on.Click += new System.EventHandler(this.tsm_on_Click);
            // 
            // tsm_off
            // 
            this.tsm_off.Checked = true;
            this.tsm_off.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsm_off.Name = "tsm_off";
            this.tsm_off.Size = new System.Drawing.Size(99, 22);
            this.tsm_off.Text = "OFF";
            this.tsm_off.Click += new System.EventHandler(this.tsm_off_Click);
            // 
            // mnu_表示方法
            // 
            this.mnu_表示方法.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_エクスプローラーを隠す,
            this.tsmi_エクスプローラーを表示する,
            this.toolStripMenuItem3,
            this.mnu_リスト型,
            this.mnu_ビュー型,
            this.toolStripMenuItem5,
            this.mnu_年代別,
            this.mnu_非年代別});
            this.mnu_表示方法.Name = "mnu_表示方法";
            this.mnu_表示方法.Size = new System.Drawing.Size(87, 22);
            this.mnu_表示方法.Text = "表示方法(&H)";
            // 
            // tsmi_エクスプローラーを隠す
            // 
            this.tsmi_エクスプローラーを隠す.Name = "tsmi_エクスプローラーを隠す";
            this.tsmi_エクスプローラーを隠す.Size = new System.Drawing.Size(250, 22);
            this.tsmi_エクスプローラーを隠す.Text = "エクスプローラーを隠す(&H)";
            this.tsmi_エクスプローラーを隠す.Click += new System.EventHandler(this.tsmi_エクスプローラーを隠す_Click);
            // 
            // tsmi_エクスプローラーを表示する
            // 
            this.tsmi_エクスプローラーを表示する.Checked = true;
            this.tsmi_エクスプローラーを表示する.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi_エクスプローラーを表示する.Name = "tsmi_エクスプローラーを表示する";
            this.tsmi_エクスプローラーを表示する.Size = new System.Drawing.Size(250, 22);
            this.tsmi_エクスプローラーを表示する.Text = "エクスプローラーを表示する(&S)";
            this.tsmi_エクスプローラーを表示する.Click += new System.EventHandler(this.tsmi_エクスプローラーを表示する_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(247, 6);
            // 
            // mnu_リスト型
            // 
            this.mnu_リスト型.Name = "mnu_リスト型";
            this.mnu_リスト型.Size = new System.Drawing.Size(250, 22);
            this.mnu_リスト型.Text = "リスト型(&L)";
            this.mnu_リスト型.Click += new System.EventHandler(this.mnu_リスト型_Click);
            // 
            // mnu_ビュー型
            // 
            this.mnu_ビュー型.Checked = true;
            this.mnu_ビュー型.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnu_ビュー型.Name = "mnu_ビュー型";
            this.mnu_ビュー型.Size = new System.Drawing.Size(250, 22);
            this.mnu_ビュー型.Text = "ビュー型(&V)";
            this.mnu_ビュー型.Click += new System.EventHandler(this.mnu_ビュー型_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(247, 6);
            // 
            // mnu_年代別
            // 
            this.mnu_年代別.Name = "mnu_年代別";
            this.mnu_年代別.Size = new System.Drawing.Size(250, 22);
            this.mnu_年代別.Text = "年代別(&Y)";
            this.mnu_年代別.Click += new System.EventHandler(this.mnu_年代別_Click);
            // 
            // mnu_非年代別
            // 
            this.mnu_非年代別.Checked = true;
            this.mnu_非年代別.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnu_非年代別.Name = "mnu_非年代別";
            this.mnu_非年代別.Size = new System.Drawing.Size(250, 22);
            this.mnu_非年代別.Text = "非年代別(&N)";
            this.mnu_非年代別.Click += new System.EventHandler(this.mnu_非年代別_Click);
            // 
            // mnu_プレイリスト
            // 
            this.mnu_プレイリスト.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_プレイリスト追加});
            this.mnu_プレイリスト.ForeColor = System.Drawing.Color.Red;
            this.mnu_プレイリスト.Name = "mnu_プレイリスト";
            this.mnu_プレイリスト.Size = new System.Drawing.Size(145, 22);
            this.mnu_プレイリスト.Text = "プレイリストの追加(&P)";
            // 
            // mnu_プレイリスト追加
            // 
            this.mnu_プレイリスト追加.Image = global::VALLATOR.Properties.Resources.newfolder;
            this.mnu_プレイリスト追加.Name = "mnu_プレイリスト追加";
            this.mnu_プレイリスト追加.Size = new System.Drawing.Size(202, 22);
            this.mnu_プレイリスト追加.Text = "プレイリストの追加(&A)";
            this.mnu_プレイリスト追加.Click += new System.EventHandler(this.mnu_プレイリスト追加_Click);
            // 
            // mnu_ファイル
            // 
            this.mnu_ファイル.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_ファイルを選ぶ});
            this.mnu_ファイル.ForeColor = System.Drawing.Color.Red;
            this.mnu_ファイル.Name = "mnu_ファイル";
            this.mnu_ファイル.Size = new System.Drawing.Size(121, 22);
            this.mnu_ファイル.Text = "ファイルの追加(&F)";
            this.mnu_ファイル.Visible = false;
            // 
            // mnu_ファイルを選ぶ
            // 
            this.mnu_ファイルを選ぶ.Image = global::VALLATOR.Properties.Resources.folderopen;
            this.mnu_ファイルを選ぶ.Name = "mnu_ファイルを選ぶ";
            this.mnu_ファイルを選ぶ.Size = new System.Drawing.Size(225, 22);
            this.mnu_ファイルを選ぶ.Text = "追加するファイルを選ぶ(&F)";
            this.mnu_ファイルを選ぶ.Click += new System.EventHandler(this.mnu_ファイルを選ぶ_Click);
            // 
            // mnu_動画分割表示
            // 
            this.mnu_動画分割表示.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_動画分割});
            this.mnu_動画分割表示.Name = "mnu_動画分割表示";
            this.mnu_動画分割表示.Size = new System.Drawing.Size(110, 22);
            this.mnu_動画分割表示.Text = "動画分割表示(&B)";
            this.mnu_動画分割表示.Visible = false;
            // 
            // mnu_動画分割
            // 
            this.mnu_動画分割.Name = "mnu_動画分割";
            this.mnu_動画分割.Size = new System.Drawing.Size(142, 22);
            this.mnu_動画分割.Text = "動画分割(&B)";
            this.mnu_動画分割.Click += new System.EventHandler(this.mnu_動画分割表示_Click);
            // 
            // sts_main
            // 
            this.sts_main.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.sts_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_イジェクト,
            this.tsb_再生,
            this.tsb_一時停止,
            this.tsb_前へ,
            this.tsb_後へ,
            this.tsb_カメラ,
            this.tsb_削除,
            this.tsb_消音});
            this.sts_main.Location = new System.Drawing.Point(0, 378);
            this.sts_main.Name = "sts_main";
            this.sts_main.Size = new System.Drawing.Size(882, 38);
            this.sts_main.TabIndex = 1;
            this.sts_main.Text = "statusStrip1";
            // 
            // tsb_イジェクト
            // 
            this.tsb_イジェクト.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_イジェクト.DropDownButtonWidth = 0;
            this.tsb_イジェクト.Image = global::VALLATOR.Properties.Resources.eject;
            this.tsb_イジェクト.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_イジェクト.Name = "tsb_イジェクト";
            this.tsb_イジェクト.Size = new System.Drawing.Size(37, 36);
            this.tsb_イジェクト.Text = "toolStripSplitButton2";
            this.tsb_イジェクト.ToolTipText = "イジェクト・上へ";
            this.tsb_イジェクト.ButtonClick += new System.EventHandler(this.tsb_イジェクト_ButtonClick);
            // 
            // tsb_再生
            // 
            this.tsb_再生.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_再生.DropDownButtonWidth = 0;
            this.tsb_再生.Image = global::VALLATOR.Properties.Resources.ico_Play;
            this.tsb_再生.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_再生.Name = "tsb_再生";
            this.tsb_再生.Size = new System.Drawing.Size(37, 36);
            this.tsb_再生.Text = "toolStripSplitButton1";
            this.tsb_再生.ToolTipText = "再生";
            this.tsb_再生.ButtonClick += new System.EventHandler(this.tsb_再生_ButtonClick);
            // 
            // tsb_一時停止
            // 
            this.tsb_一時停止.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_一時停止.DropDownButtonWidth = 0;
            this.tsb_一時停止.Image = global::VALLATOR.Properties.Resources.ico_Pause;
            this.tsb_一時停止.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_一時停止.Name = "tsb_一時停止";
            this.tsb_一時停止.Size = new System.Drawing.Size(37, 36);
            this.tsb_一時停止.Text = "toolStripSplitButton1";
            this.tsb_一時停止.ToolTipText = "一時停止";
            this.tsb_一時停止.ButtonClick += new System.EventHandler(this.tsb_一時停止_ButtonClick);
            // 
            // tsb_前へ
            // 
            this.tsb_前へ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_前へ.DropDownButtonWidth = 0;
            this.tsb_前へ.Image = global::VALLATOR.Properties.Resources.ico_Skip_Back;
            this.tsb_前へ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_前へ.Name = "tsb_前へ";
            this.tsb_前へ.Size = new System.Drawing.Size(37, 36);
            this.tsb_前へ.Text = "toolStripSplitButton1";
            this.tsb_前へ.ToolTipText = "前へ";
            this.tsb_前へ.ButtonClick += new System.EventHandler(this.tsb_前へ_ButtonClick);
            // 
            // tsb_後へ
            // 
            this.tsb_後へ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_後へ.DropDownButtonWidth = 0;
            this.tsb_後へ.Image = global::VALLATOR.Properties.Resources.ico_Skip_Forward;
            this.tsb_後へ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_後へ.Name = "tsb_後へ";
            this.tsb_後へ.Size = new System.Drawing.Size(37, 36);
            this.tsb_後へ.Text = "toolStripSplitButton1";
            this.tsb_後へ.ToolTipText = "後へ";
            this.tsb_後へ.ButtonClick += new System.EventHandler(this.tsb_後へ_ButtonClick);
            // 
            // tsb_カメラ
            // 
            this.tsb_カメラ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_カメラ.DropDownButtonWidth = 0;
            this.tsb_カメラ.Image = global::VALLATOR.Properties.Resources.ico_camera;
            this.tsb_カメラ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_カメラ.Name = "tsb_カメラ";
            this.tsb_カメラ.Size = new System.Drawing.Size(37, 36);
            this.tsb_カメラ.Text = "toolStripSplitButton1";
            this.tsb_カメラ.ToolTipText = "カメラ";
            this.tsb_カメラ.ButtonClick += new System.EventHandler(this.tsb_カメラ_ButtonClick);
            // 
            // tsb_削除
            // 
            this.tsb_削除.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_削除.DropDownButtonWidth = 0;
            this.tsb_削除.Image = global::VALLATOR.Properties.Resources.delete;
            this.tsb_削除.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_削除.Name = "tsb_削除";
            this.tsb_削除.Size = new System.Drawing.Size(37, 36);
            this.tsb_削除.Text = "toolStripSplitButton1";
            this.tsb_削除.ToolTipText = "削除";
            this.tsb_削除.ButtonClick += new System.EventHandler(this.tsb_削除_ButtonClick);
            // 
            // tsb_消音
            // 
            this.tsb_消音.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_消音.DropDownButtonWidth = 0;
            this.tsb_消音.Image = global::VALLATOR.Properties.Resources.ico_Loud;
            this.tsb_消音.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_消音.Name = "tsb_消音";
            this.tsb_消音.Size = new System.Drawing.Size(37, 36);
            this.tsb_消音.Text = "toolStripSplitButton1";
            this.tsb_消音.ButtonClick += new System.EventHandler(this.tsb_消音_ButtonClick);
            // 
            // trb_progress
            // 
            this.trb_progress.Location = new System.Drawing.Point(279, 33);
            this.trb_progress.Maximum = 100;
            this.trb_progress.Name = "trb_progress";
            this.trb_progress.Size = new System.Drawing.Size(210, 45);
            this.trb_progress.TabIndex = 9;
            this.tot_main.SetToolTip(this.trb_progress, "プログレスバー");
            this.trb_progress.Scroll += new System.EventHandler(this.trb_progress_Scroll);
            // 
            // trb_sound
            // 
            this.trb_sound.Location = new System.Drawing.Point(168, 33);
            this.trb_sound.Maximum = 100;
            this.trb_sound.Name = "trb_sound";
            this.trb_sound.Size = new System.Drawing.Size(104, 45);
            this.trb_sound.TabIndex = 8;
            this.tot_main.SetToolTip(this.trb_sound, "音量調整");
            this.trb_sound.Scroll += new System.EventHandler(this.trb_sound_Scroll);
            // 
            // btn_mute
            // 
            this.btn_mute.Image = global::VALLATOR.Properties.Resources.ico_Mute;
            this.btn_mute.Location = new System.Drawing.Point(85, 33);
            this.btn_mute.Name = "btn_mute";
            this.btn_mute.Size = new System.Drawing.Size(75, 23);
            this.btn_mute.TabIndex = 7;
            this.tot_main.SetToolTip(this.btn_mute, "ミュート／ラウド");
            this.btn_mute.UseVisualStyleBackColor = true;
            this.btn_mute.Click += new System.EventHandler(this.btn_mute_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Image = global::VALLATOR.Properties.Resources.delete;
            this.btn_delete.Location = new System.Drawing.Point(4, 4);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_delete.TabIndex = 5;
            this.tot_main.SetToolTip(this.btn_delete, "削除");
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_next
            // 
            this.btn_next.Image = global::VALLATOR.Properties.Resources.ico_Skip_Forward;
            this.btn_next.Location = new System.Drawing.Point(413, 4);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(75, 23);
            this.btn_next.TabIndex = 4;
            this.tot_main.SetToolTip(this.btn_next, "後へ");
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_previous
            // 
            this.btn_previous.Image = global::VALLATOR.Properties.Resources.ico_Skip_Back;
            this.btn_previous.Location = new System.Drawing.Point(331, 4);
            this.btn_previous.Name = "btn_previous";
            this.btn_previous.Size = new System.Drawing.Size(75, 23);
            this.btn_previous.TabIndex = 3;
            this.tot_main.SetToolTip(this.btn_previous, "前へ");
            this.btn_previous.UseVisualStyleBackColor = true;
            this.btn_previous.Click += new System.EventHandler(this.btn_previous_Click);
            // 
            // btn_pause
            // 
            this.btn_pause.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_pause.Image = global::VALLATOR.Properties.Resources.ico_Pause;
            this.btn_pause.Location = new System.Drawing.Point(249, 4);
            this.btn_pause.Name = "btn_pause";
            this.btn_pause.Size = new System.Drawing.Size(75, 23);
            this.btn_pause.TabIndex = 2;
            this.tot_main.SetToolTip(this.btn_pause, "ポーズ");
            this.btn_pause.UseVisualStyleBackColor = true;
            this.btn_pause.Click += new System.EventHandler(this.btn_pause_Click);
            // 
            // btn_play
            // 
            this.btn_play.Image = global::VALLATOR.Properties.Resources.ico_Play;
            this.btn_play.Location = new System.Drawing.Point(167, 4);
            this.btn_play.Name = "btn_play";
            this.btn_play.Size = new System.Drawing.Size(75, 23);
            this.btn_play.TabIndex = 1;
            this.tot_main.SetToolTip(this.btn_play, "プレイ");
            this.btn_play.UseVisualStyleBackColor = true;
            this.btn_play.Click += new System.EventHandler(this.btn_play_Click);
            // 
            // btn_eject
            // 
            this.btn_eject.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_eject.Image = global::VALLATOR.Properties.Resources.eject;
            this.btn_eject.Location = new System.Drawing.Point(85, 4);
            this.btn_eject.Name = "btn_eject";
            this.btn_eject.Size = new System.Drawing.Size(75, 23);
            this.btn_eject.TabIndex = 0;
            this.tot_main.SetToolTip(this.btn_eject, "イジェクト");
            this.btn_eject.UseVisualStyleBackColor = true;
            this.btn_eject.Click += new System.EventHandler(this.btn_eject_Click);
            // 
            // trb_play_speed
            // 
            this.trb_play_speed.Location = new System.Drawing.Point(601, 33);
            this.trb_play_speed.Name = "trb_play_speed";
            this.trb_play_speed.Size = new System.Drawing.Size(104, 45);
            this.trb_play_speed.TabIndex = 14;
            this.tot_main.SetToolTip(this.trb_play_speed, "再生速度");
            this.trb_play_speed.Value = 5;
            this.trb_play_speed.Scroll += new System.EventHandler(this.trb_play_speed_Scroll);
            // 
            // spc_main
            // 
            this.spc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spc_main.IsSplitterFixed = true;
            this.spc_main.Location = new System.Drawing.Point(0, 26);
            this.spc_main.Name = "spc_main";
            this.spc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.spc_playlist);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.lbl_rate);
            this.spc_main.Panel2.Controls.Add(this.trb_play_speed);
            this.spc_main.Panel2.Controls.Add(this.lbl_duration);
            this.spc_main.Panel2.Controls.Add(this.lbl_slash);
            this.spc_main.Panel2.Controls.Add(this.lbl_time);
            this.spc_main.Panel2.Controls.Add(this.btn_camera);
            this.spc_main.Panel2.Controls.Add(this.trb_progress);
            this.spc_main.Panel2.Controls.Add(this.trb_sound);
            this.spc_main.Panel2.Controls.Add(this.btn_mute);
            this.spc_main.Panel2.Controls.Add(this.btn_sound);
            this.spc_main.Panel2.Controls.Add(this.btn_delete);
            this.spc_main.Panel2.Controls.Add(this.btn_next);
            this.spc_main.Panel2.Controls.Add(this.btn_previous);
            this.spc_main.Panel2.Controls.Add(this.btn_pause);
            this.spc_main.Panel2.Controls.Add(this.btn_play);
            this.spc_main.Panel2.Controls.Add(this.btn_eject);
            this.spc_main.Size = new System.Drawing.Size(882, 352);
            this.spc_main.SplitterDistance = 270;
            this.spc_main.TabIndex = 3;
            // 
            // spc_playlist
            // 
            this.spc_playlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_playlist.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_playlist.IsSplitterFixed = true;
            this.spc_playlist.Location = new System.Drawing.Point(0, 0);
            this.spc_playlist.Name = "spc_playlist";
            this.spc_playlist.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_playlist.Panel1
            // 
            this.spc_playlist.Panel1.Controls.Add(this.spc_edit_playlisst);
            // 
            // spc_playlist.Panel2
            // 
            this.spc_playlist.Panel2.Controls.Add(this.spc_Screen);
            this.spc_playlist.Size = new System.Drawing.Size(882, 270);
            this.spc_playlist.SplitterDistance = 25;
            this.spc_playlist.TabIndex = 2;
            // 
            // spc_edit_playlisst
            // 
            this.spc_edit_playlisst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_edit_playlisst.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spc_edit_playlisst.IsSplitterFixed = true;
            this.spc_edit_playlisst.Location = new System.Drawing.Point(0, 0);
            this.spc_edit_playlisst.Name = "spc_edit_playlisst";
            // 
            // spc_edit_playlisst.Panel1
            // 
            this.spc_edit_playlisst.Panel1.Controls.Add(this.txb_playlist);
            // 
            // spc_edit_playlisst.Panel2
            // 
            this.spc_edit_playlisst.Panel2.Controls.Add(this.btn_edit_playlist);
            this.spc_edit_playlisst.Panel2Collapsed = true;
            this.spc_edit_playlisst.Size = new System.Drawing.Size(882, 25);
            this.spc_edit_playlisst.SplitterDistance = 524;
            this.spc_edit_playlisst.TabIndex = 0;
            // 
            // txb_playlist
            // 
            this.txb_playlist.BackColor = System.Drawing.SystemColors.Info;
            this.txb_playlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txb_playlist.Enabled = false;
            this.txb_playlist.Location = new System.Drawing.Point(0, 0);
            this.txb_playlist.Name = "txb_playlist";
            this.txb_playlist.ReadOnly = true;
            this.txb_playlist.Size = new System.Drawing.Size(882, 19);
            this.txb_playlist.TabIndex = 0;
            // 
            // btn_edit_playlist
            // 
            this.btn_edit_playlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_edit_playlist.Location = new System.Drawing.Point(0, 0);
            this.btn_edit_playlist.Name = "btn_edit_playlist";
            this.btn_edit_playlist.Size = new System.Drawing.Size(96, 100);
            this.btn_edit_playlist.TabIndex = 0;
            this.btn_edit_playlist.Text = "編集";
            this.btn_edit_playlist.UseVisualStyleBackColor = true;
            this.btn_edit_playlist.Visible = false;
            this.btn_edit_playlist.Click += new System.EventHandler(this.btn_edit_playlist_Click);
            // 
            // spc_Screen
            // 
            this.spc_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_Screen.Location = new System.Drawing.Point(0, 0);
            this.spc_Screen.Name = "spc_Screen";
            // 
            // spc_Screen.Panel1
            // 
            this.spc_Screen.Panel1.Controls.Add(this.spc_Folders);
            // 
            // spc_Screen.Panel2
            // 
            this.spc_Screen.Panel2.Controls.Add(this.pcb_picture);
            this.spc_Screen.Panel2.Controls.Add(this.lsv_items);
            this.spc_Screen.Panel2.Controls.Add(this.lsv_Devided);
            this.spc_Screen.Panel2.Controls.Add(this.lsv_playlists);
            this.spc_Screen.Size = new System.Drawing.Size(882, 241);
            this.spc_Screen.SplitterDistance = 294;
            this.spc_Screen.TabIndex = 4;
            // 
            // spc_Folders
            // 
            this.spc_Folders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_Folders.Location = new System.Drawing.Point(0, 0);
            this.spc_Folders.Name = "spc_Folders";
            this.spc_Folders.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_Folders.Panel1
            // 
            this.spc_Folders.Panel1.Controls.Add(this.etv_Folders);
            // 
            // spc_Folders.Panel2
            // 
            this.spc_Folders.Panel2.Controls.Add(this.lsv_Folders);
            this.spc_Folders.Panel2.Controls.Add(this.pnl_Folders);
            this.spc_Folders.Size = new System.Drawing.Size(294, 241);
            this.spc_Folders.SplitterDistance = 119;
            this.spc_Folders.TabIndex = 1;
            // 
            // etv_Folders
            // 
            this.etv_Folders.Location = new System.Drawing.Point(3, 3);
            this.etv_Folders.Name = "etv_Folders";
            this.etv_Folders.Selected_Folder = null;
            this.etv_Folders.Selected_Folder_Path = "";
            this.etv_Folders.Size = new System.Drawing.Size(58, 56);
            this.etv_Folders.TabIndex = 0;
            this.etv_Folders.MyAfterSelect += new ExplorerTreeView.MyAfterSelectHandler(this.etv_Folders_MyAfterSelect);
            this.etv_Folders.MyItemDrag += new ExplorerTreeView.MyItemDragHandler(this.etv_Folders_MyItemDrag);
            // 
            // lsv_Folders
            // 
            this.lsv_Folders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsv_Folders.Location = new System.Drawing.Point(0, 32);
            this.lsv_Folders.Name = "lsv_Folders";
            this.lsv_Folders.Size = new System.Drawing.Size(294, 86);
            this.lsv_Folders.TabIndex = 1;
            this.lsv_Folders.UseCompatibleStateImageBehavior = false;
            this.lsv_Folders.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsv_Folders_ItemDrag);
            this.lsv_Folders.SelectedIndexChanged += new System.EventHandler(this.lsv_Folders_SelectedIndexChanged);
            this.lsv_Folders.Click += new System.EventHandler(this.lsv_Folders_Click);
            this.lsv_Folders.DoubleClick += new System.EventHandler(this.lsv_Folders_DoubleClick);
            // 
            // pnl_Folders
            // 
            this.pnl_Folders.Controls.Add(this.spc_Search);
            this.pnl_Folders.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Folders.Location = new System.Drawing.Point(0, 0);
            this.pnl_Folders.Name = "pnl_Folders";
            this.pnl_Folders.Size = new System.Drawing.Size(294, 32);
            this.pnl_Folders.TabIndex = 0;
            // 
            // spc_Search
            // 
            this.spc_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_Search.Location = new System.Drawing.Point(0, 0);
            this.spc_Search.Name = "spc_Search";
            // 
            // spc_Search.Panel1
            // 
            this.spc_Search.Panel1.Controls.Add(this.txb_Search);
            // 
            // spc_Search.Panel2
            // 
            this.spc_Search.Panel2.Controls.Add(this.btn_Search);
            this.spc_Search.Size = new System.Drawing.Size(294, 32);
            this.spc_Search.SplitterDistance = 199;
            this.spc_Search.TabIndex = 0;
            // 
            // txb_Search
            // 
            this.txb_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txb_Search.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txb_Search.Location = new System.Drawing.Point(0, 0);
            this.txb_Search.Name = "txb_Search";
            this.txb_Search.Size = new System.Drawing.Size(199, 26);
            this.txb_Search.TabIndex = 0;
            // 
            // btn_Search
            // 
            this.btn_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Search.Location = new System.Drawing.Point(0, 0);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(91, 32);
            this.btn_Search.TabIndex = 0;
            this.btn_Search.Text = "検索(&S)";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // pcb_picture
            // 
            this.pcb_picture.Location = new System.Drawing.Point(10, 3);
            this.pcb_picture.Name = "pcb_picture";
            this.pcb_picture.Size = new System.Drawing.Size(30, 23);
            this.pcb_picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcb_picture.TabIndex = 2;
            this.pcb_picture.TabStop = false;
            this.pcb_picture.Visible = false;
            // 
            // rmn_右メニュー
            // 
            this.rmn_右メニュー.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rmn_名前の変更,
            this.rmn_色の変更,
            this.toolStripMenuItem4,
            this.mnu_削除});
            this.rmn_右メニュー.Name = "rmn_プレイリスト";
            this.rmn_右メニュー.Size = new System.Drawing.Size(179, 76);
            // 
            // rmn_名前の変更
            // 
            this.rmn_名前の変更.Name = "rmn_名前の変更";
            this.rmn_名前の変更.Size = new System.Drawing.Size(178, 22);
            this.rmn_名前の変更.Text = "名前の変更(&R)";
            this.rmn_名前の変更.Click += new System.EventHandler(this.rmn_名前の変更_Click);
            // 
            // rmn_色の変更
            // 
            this.rmn_色の変更.Name = "rmn_色の変更";
            this.rmn_色の変更.Size = new System.Drawing.Size(178, 22);
            this.rmn_色の変更.Text = "色の変更(C)";
            this.rmn_色の変更.Click += new System.EventHandler(this.rmn_色の変更_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(175, 6);
            // 
            // mnu_削除
            // 
            this.mnu_削除.Name = "mnu_削除";
            this.mnu_削除.Size = new System.Drawing.Size(178, 22);
            this.mnu_削除.Text = "リストから削除(&R)";
            this.mnu_削除.Click += new System.EventHandler(this.mnu_削除_Click);
            // 
            // iml_items
            // 
            this.iml_items.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iml_items.ImageSize = new System.Drawing.Size(128, 128);
            this.iml_items.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lsv_Devided
            // 
            this.lsv_Devided.LargeImageList = this.iml_Devided;
            this.lsv_Devided.Location = new System.Drawing.Point(10, 32);
            this.lsv_Devided.Name = "lsv_Devided";
            this.lsv_Devided.Size = new System.Drawing.Size(82, 34);
            this.lsv_Devided.TabIndex = 3;
            this.lsv_Devided.UseCompatibleStateImageBehavior = false;
            this.lsv_Devided.Visible = false;
            this.lsv_Devided.DoubleClick += new System.EventHandler(this.lsv_Devided_DoubleClick);
            // 
            // iml_Devided
            // 
            this.iml_Devided.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iml_Devided.ImageSize = new System.Drawing.Size(128, 128);
            this.iml_Devided.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbl_rate
            // 
            this.lbl_rate.AutoSize = true;
            this.lbl_rate.Location = new System.Drawing.Point(612, 9);
            this.lbl_rate.Name = "lbl_rate";
            this.lbl_rate.Size = new System.Drawing.Size(79, 12);
            this.lbl_rate.TabIndex = 15;
            this.lbl_rate.Text = "再生速度1.0倍";
            // 
            // lbl_duration
            // 
            this.lbl_duration.AutoSize = true;
            this.lbl_duration.Location = new System.Drawing.Point(495, 44);
            this.lbl_duration.Name = "lbl_duration";
            this.lbl_duration.Size = new System.Drawing.Size(35, 12);
            this.lbl_duration.TabIndex = 13;
            this.lbl_duration.Text = "label3";
            // 
            // lbl_slash
            // 
            this.lbl_slash.AutoSize = true;
            this.lbl_slash.Location = new System.Drawing.Point(496, 27);
            this.lbl_slash.Name = "lbl_slash";
            this.lbl_slash.Size = new System.Drawing.Size(11, 12);
            this.lbl_slash.TabIndex = 12;
            this.lbl_slash.Text = "/";
            // 
            // lbl_time
            // 
            this.lbl_time.AutoSize = true;
            this.lbl_time.Location = new System.Drawing.Point(495, 9);
            this.lbl_time.Name = "lbl_time";
            this.lbl_time.Size = new System.Drawing.Size(35, 12);
            this.lbl_time.TabIndex = 11;
            this.lbl_time.Text = "label1";
            // 
            // btn_camera
            // 
            this.btn_camera.Image = global::VALLATOR.Properties.Resources.ico_camera;
            this.btn_camera.Location = new System.Drawing.Point(543, 5);
            this.btn_camera.Name = "btn_camera";
            this.btn_camera.Size = new System.Drawing.Size(52, 52);
            this.btn_camera.TabIndex = 10;
            this.btn_camera.UseVisualStyleBackColor = true;
            this.btn_camera.Visible = false;
            this.btn_camera.Click += new System.EventHandler(this.btn_camera_Click);
            // 
            // btn_sound
            // 
            this.btn_sound.Image = global::VALLATOR.Properties.Resources.ico_Loud;
            this.btn_sound.Location = new System.Drawing.Point(4, 34);
            this.btn_sound.Name = "btn_sound";
            this.btn_sound.Size = new System.Drawing.Size(75, 23);
            this.btn_sound.TabIndex = 6;
            this.btn_sound.UseVisualStyleBackColor = true;
            this.btn_sound.Visible = false;
            // 
            // tim_main
            // 
            this.tim_main.Interval = 1000;
            this.tim_main.Tick += new System.EventHandler(this.tim_main_Tick);
            // 
            // iml_Heart
            // 
            this.iml_Heart.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml_Heart.ImageStream")));
            this.iml_Heart.TransparentColor = System.Drawing.Color.Transparent;
            this.iml_Heart.Images.SetKeyName(0, "透明.ico");
            this.iml_Heart.Images.SetKeyName(1, "red_heart.ico");
            // 
            // iml_分割
            // 
            this.iml_分割.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iml_分割.ImageSize = new System.Drawing.Size(128, 128);
            this.iml_分割.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lsv_items
            // 
            this.lsv_items.AllowDrop = true;
            this.lsv_items.BackColor = System.Drawing.SystemColors.Window;
            this.lsv_items.ContextMenuStrip = this.rmn_右メニュー;
            this.lsv_items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsv_items.LargeImageList = this.iml_items;
            this.lsv_items.Location = new System.Drawing.Point(0, 0);
            this.lsv_items.MultiSelect = false;
            this.lsv_items.Name = "lsv_items";
            this.lsv_items.Size = new System.Drawing.Size(584, 241);
            this.lsv_items.TabIndex = 1;
            this.lsv_items.UseCompatibleStateImageBehavior = false;
            this.lsv_items.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsv_items_ItemChecked);
            this.lsv_items.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsv_items_DragDrop);
            this.lsv_items.DragEnter += new System.Windows.Forms.DragEventHandler(this.lsv_items_DragEnter);
            this.lsv_items.DoubleClick += new System.EventHandler(this.lsv_items_DoubleClick);
            // 
            // lsv_playlists
            // 
            this.lsv_playlists.AllowDrop = true;
            this.lsv_playlists.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lsv_playlists.ContextMenuStrip = this.rmn_右メニュー;
            this.lsv_playlists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsv_playlists.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lsv_playlists.Location = new System.Drawing.Point(0, 0);
            this.lsv_playlists.MultiSelect = false;
            this.lsv_playlists.Name = "lsv_playlists";
            this.lsv_playlists.Size = new System.Drawing.Size(584, 241);
            this.lsv_playlists.TabIndex = 0;
            this.lsv_playlists.UseCompatibleStateImageBehavior = false;
            this.lsv_playlists.View = System.Windows.Forms.View.List;
            this.lsv_playlists.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsv_playlists_ItemChecked);
            this.lsv_playlists.SelectedIndexChanged += new System.EventHandler(this.lsv_playlists_SelectedIndexChanged);
            this.lsv_playlists.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsv_playlists_DragDrop);
            this.lsv_playlists.DragEnter += new System.Windows.Forms.DragEventHandler(this.lsv_playlists_DragEnter);
            this.lsv_playlists.DoubleClick += new System.EventHandler(this.lsv_playlists_DoubleClick);
            // 
            // frm_main
            // 
            this.AcceptButton = this.btn_Search;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 416);
            this.Controls.Add(this.spc_main);
            this.Controls.Add(this.sts_main);
            this.Controls.Add(this.mnu_main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnu_main;
            this.Name = "frm_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "T_Player";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_main_FormClosing);
            this.Load += new System.EventHandler(this.frm_main_Load);
            this.Shown += new System.EventHandler(this.frm_main_Shown);
            this.mnu_main.ResumeLayout(false);
            this.mnu_main.PerformLayout();
            this.sts_main.ResumeLayout(false);
            this.sts_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trb_progress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb_sound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb_play_speed)).EndInit();
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            this.spc_main.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.spc_playlist.Panel1.ResumeLayout(false);
            this.spc_playlist.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_playlist)).EndInit();
            this.spc_playlist.ResumeLayout(false);
            this.spc_edit_playlisst.Panel1.ResumeLayout(false);
            this.spc_edit_playlisst.Panel1.PerformLayout();
            this.spc_edit_playlisst.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_edit_playlisst)).EndInit();
            this.spc_edit_playlisst.ResumeLayout(false);
            this.spc_Screen.Panel1.ResumeLayout(false);
            this.spc_Screen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_Screen)).EndInit();
            this.spc_Screen.ResumeLayout(false);
            this.spc_Folders.Panel1.ResumeLayout(false);
            this.spc_Folders.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_Folders)).EndInit();
            this.spc_Folders.ResumeLayout(false);
            this.pnl_Folders.ResumeLayout(false);
            this.spc_Search.Panel1.ResumeLayout(false);
            this.spc_Search.Panel1.PerformLayout();
            this.spc_Search.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_Search)).EndInit();
            this.spc_Search.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcb_picture)).EndInit();
            this.rmn_右メニュー.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip mnu_main;
        private System.Windows.Forms.StatusStrip sts_main;
        private System.Windows.Forms.ToolTip tot_main;
        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.Button btn_eject;
        private System.Windows.Forms.Button btn_play;
        private System.Windows.Forms.Button btn_pause;
        private System.Windows.Forms.Button btn_previous;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Button btn_sound;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_mute;
        private System.Windows.Forms.Button btn_camera;
        private System.Windows.Forms.TrackBar trb_progress;
        private System.Windows.Forms.TrackBar trb_sound;
        private System.Windows.Forms.ToolStripMenuItem mnu_ファイル;
        private System.Windows.Forms.ToolStripMenuItem mnu_ファイルを選ぶ;
        private System.Windows.Forms.ImageList iml_items;
        private System.Windows.Forms.SplitContainer spc_playlist;
        private System.Windows.Forms.SplitContainer spc_edit_playlisst;
        private System.Windows.Forms.TextBox txb_playlist;
        private System.Windows.Forms.Button btn_edit_playlist;
        private System.Windows.Forms.ToolStripMenuItem mnu_プレイリスト;
        private System.Windows.Forms.ToolStripMenuItem mnu_プレイリスト追加;
        private System.Windows.Forms.PictureBox pcb_picture;
        private System.Windows.Forms.Label lbl_duration;
        private System.Windows.Forms.Label lbl_slash;
        private System.Windows.Forms.Label lbl_time;
        private System.Windows.Forms.Timer tim_main;
        private System.Windows.Forms.ContextMenuStrip rmn_右メニュー;
        private System.Windows.Forms.ToolStripMenuItem rmn_名前の変更;
        private myListView lsv_items;
        private myListView lsv_playlists;
        private System.Windows.Forms.ImageList iml_Heart;
        private System.Windows.Forms.ToolStripMenuItem rmn_色の変更;
        private System.Windows.Forms.TrackBar trb_play_speed;
        private System.Windows.Forms.Label lbl_rate;
        private System.Windows.Forms.ImageList iml_分割;
        private System.Windows.Forms.ToolStripMenuItem mnu_画面;
        private System.Windows.Forms.ToolStripMenuItem mnu_プレイリストの一覧;
        private System.Windows.Forms.ToolStripMenuItem mnu_プレイリストのアイテム;
        private System.Windows.Forms.ToolStripMenuItem mnu_再生画面;
        private System.Windows.Forms.ToolStripMenuItem mnu_表示方法;
        private System.Windows.Forms.ToolStripMenuItem mnu_リスト型;
        private System.Windows.Forms.ToolStripMenuItem mnu_ビュー型;
        private System.Windows.Forms.ToolStripSplitButton tsb_削除;
        private System.Windows.Forms.ToolStripSplitButton tsb_イジェクト;
        private System.Windows.Forms.ToolStripSplitButton tsb_再生;
        private System.Windows.Forms.ToolStripSplitButton tsb_一時停止;
        private System.Windows.Forms.ToolStripSplitButton tsb_前へ;
        private System.Windows.Forms.ToolStripSplitButton tsb_後へ;
        private System.Windows.Forms.ToolStripSplitButton tsb_カメラ;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSplitButton tsb_消音;
        private System.Windows.Forms.ToolStripMenuItem mnu_終了;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnu_年代別;
        private System.Windows.Forms.ToolStripMenuItem mnu_非年代別;
        private System.Windows.Forms.ToolStripMenuItem mnu_動画分割表示;
        private System.Windows.Forms.ToolStripMenuItem mnu_動画分割;
        private System.Windows.Forms.ListView lsv_Devided;
        private System.Windows.Forms.ImageList iml_Devided;
        private System.Windows.Forms.ToolStripMenuItem mnu_動画分割画面;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnu_削除;
        private System.Windows.Forms.ToolStripMenuItem 最前面表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_on;
        private System.Windows.Forms.ToolStripMenuItem tsm_off;
        private System.Windows.Forms.SplitContainer spc_Screen;
        private System.Windows.Forms.SplitContainer spc_Folders;
        private ExplorerTreeView etv_Folders;
        private System.Windows.Forms.ListView lsv_Folders;
        private System.Windows.Forms.Panel pnl_Folders;
        private System.Windows.Forms.SplitContainer spc_Search;
        private System.Windows.Forms.TextBox txb_Search;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem tsmi_エクスプローラーを隠す;
        private System.Windows.Forms.ToolStripMenuItem tsmi_エクスプローラーを表示する;
        private System.Windows.Forms.ToolStripMenuItem tsmi_サムネイル作成中断;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
    }
}
