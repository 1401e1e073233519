namespace MediaStreamer
{
    partial class MediaStreamer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MediaStreamerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateAPP = new DevComponents.DotNetBar.ButtonItem();
            this.About = new DevComponents.DotNetBar.ButtonItem();
            this.Help = new DevComponents.DotNetBar.ButtonItem();
            this.CloseProgram = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshStream = new DevComponents.DotNetBar.ButtonItem();
            this.PlaylistAddMeStreamingMedia = new DevComponents.DotNetBar.ButtonItem();
            this.PlaylistMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PlaylistaddmeplayList = new DevComponents.DotNetBar.ButtonItem();
            this.SectionLabel = new DevComponents.DotNetBar.LabelX();
            this.Section = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.MoviesItem = new DevComponents.Editors.ComboItem();
            this.TvShowsItem = new DevComponents.Editors.ComboItem();
            this.MusicItem = new DevComponents.Editors.ComboItem();
            this.GeneraSign = new DevComponents.DotNetBar.LabelX();
            this.GeneraLabel = new DevComponents.DotNetBar.LabelX();
            this.Generas = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SortbyLabel = new DevComponents.DotNetBar.LabelX();
            this.SortBy = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ReleaseDate = new DevComponents.Editors.ComboItem();
            this.Ratting = new DevComponents.Editors.ComboItem();
            this.DefaultSort = new DevComponents.Editors.ComboItem();
            this.MovieSearchKeywords = new System.Windows.Forms.TextBox();
            this.SearchMovies = new DevComponents.DotNetBar.ButtonX();
            this.ItemsFoundLabel = new DevComponents.DotNetBar.LabelX();
            this.resultProgressControl = new ResultProgress.cs.ResultProgressControl();
            this.pageNavigator = new DevComponents.DotNetBar.PageNavigator();
            this.NewCommands = new DevComponents.DotNetBar.LabelX();
            this.MoviesBanner = new DevComponents.DotNetBar.LabelX();
            this.TvShowsBanner = new DevComponents.DotNetBar.LabelX();
            this.MusicBanner = new DevComponents.DotNetBar.LabelX();
            this.UserControls = new DevComponents.DotNetBar.TabControl();
            this.MovieElementContainer = new System.Windows.Forms.Panel();
            this.mediaPlayer1 = new MediaPlayerControl.cs.MediaPlayer();
            this.StreamSearchingLocal = new ResultProgress.cs.ResultProgressControl();
            this.RefreshStreamSearch = new ResultProgress.cs.ResultProgressControl();
            this.PlayListName = new System.Windows.Forms.TextBox();
            this.CreatePlayList = new DevComponents.DotNetBar.ButtonX();
            this.PlaylistContainer = new System.Windows.Forms.Panel();
            this.Ad1Browser = new System.Windows.Forms.WebBrowser();
            this.Ad2Browser = new System.Windows.Forms.WebBrowser();
            this.WEBActivebrowser = new System.Windows.Forms.WebBrowser();
            this.WEBContentbrowser = new System.Windows.Forms.WebBrowser();
            this.BackgroundWebBrower = new System.Windows.Forms.WebBrowser();
            this.MovieThread = new MovieBlock.cs.MovieBlockcontainerPlaylist();
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.MainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserControls)).BeginInit();
            this.SuspendLayout();
            // MainMenu
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MediaStreamerMenu, this.PlayerMenu, this.PlaylistMenu });
            this.MainMenu.Name = "MainMenu";
            // MediaStreamerMenu
            this.MediaStreamerMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.UpdateAPP, this.About, this.Help, this.CloseProgram });
            this.MediaStreamerMenu.Name = "MediaStreamerMenu";
            this.MediaStreamerMenu.Text = "Media Streamer";
            // UpdateAPP
            this.UpdateAPP.Name = "UpdateAPP";
            this.UpdateAPP.Text = "Update";
            this.UpdateAPP.Click += new System.EventHandler(this.UpdateAPP_Click);
            // About
            this.About.Name = "About";
            this.About.Text = "About";
            this.About.Click += new System.EventHandler(this.About_Click);
            // Help
            this.Help.Name = "Help";
            this.Help.Text = "Help";
            this.Help.Click += new System.EventHandler(this.Help_Click);
            // CloseProgram
            this.CloseProgram.Name = "CloseProgram";
            this.CloseProgram.Text = "Close";
            this.CloseProgram.Click += new System.EventHandler(this.CloseProgram_Click);
            // PlayerMenu
            this.PlayerMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.RefreshStream, this.PlaylistAddMeStreamingMedia });
            this.PlayerMenu.Name = "PlayerMenu";
            this.PlayerMenu.Text = "Player";
            // RefreshStream
            this.RefreshStream.Name = "RefreshStream";
            this.RefreshStream.Text = "Refresh Stream";
            this.RefreshStream.Click += new System.EventHandler(this.RefreshStream_Click);
            // PlaylistAddMeStreamingMedia
            this.PlaylistAddMeStreamingMedia.Name = "PlaylistAddMeStreamingMedia";
            this.PlaylistAddMeStreamingMedia.Text = "Add Streaming Title To Playlist";
            // PlaylistMenu
            this.PlaylistMenu.DropDownItems.Add(this.PlaylistaddmeplayList);
            this.PlaylistMenu.Name = "PlaylistMenu";
            this.PlaylistMenu.Text = "Playlist";
            // PlaylistaddmeplayList
            this.PlaylistaddmeplayList.Name = "PlaylistaddmeplayList";
            this.PlaylistaddmeplayList.Text = "Add Viewing Title To Playlist";
            // SectionLabel
            this.SectionLabel.Location = new System.Drawing.Point(10, 32);
            this.SectionLabel.Name = "SectionLabel";
            this.SectionLabel.Size = new System.Drawing.Size(150, 21);
            this.SectionLabel.Text = "Movies";
            this.SectionLabel.Click += new System.EventHandler(this.SectionLabel_Click);
            this.SectionLabel.TextChanged += new System.EventHandler(this.SectionLabel_TextChanged);
            // Section
            this.Section.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Section.Items.AddRange(new object[] { this.MoviesItem, this.TvShowsItem, this.MusicItem });
            this.Section.Location = new System.Drawing.Point(10, 32);
            this.Section.Name = "Section";
            this.Section.Size = new System.Drawing.Size(150, 21);
            this.Section.Visible = false;
            this.Section.DropDown += new System.EventHandler(this.Section_DropDown);
            this.Section.DropDownClosed += new System.EventHandler(this.Section_DropDownClosed);
            this.Section.SelectedValueChanged += new System.EventHandler(this.Section_SelectedValueChanged);
            this.Section.MouseLeave += new System.EventHandler(this.Section_MouseLeave);
            // MoviesItem
            this.MoviesItem.Text = "Movies";
            // TvShowsItem
            this.TvShowsItem.Text = "TV Shows";
            // MusicItem
            this.MusicItem.Text = "Music";
            // GeneraSign
            this.GeneraSign.Location = new System.Drawing.Point(170, 32);
            this.GeneraSign.Name = "GeneraSign";
            this.GeneraSign.Size = new System.Drawing.Size(45, 21);
            this.GeneraSign.Text = "Genre:";
            // GeneraLabel
            this.GeneraLabel.Location = new System.Drawing.Point(215, 32);
            this.GeneraLabel.Name = "GeneraLabel";
            this.GeneraLabel.Size = new System.Drawing.Size(150, 21);
            this.GeneraLabel.Text = "All Genres";
            this.GeneraLabel.Click += new System.EventHandler(this.GeneraLabel_Click_1);
            this.GeneraLabel.TextChanged += new System.EventHandler(this.GeneraLabel_TextChanged);
            // Generas
            this.Generas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Generas.Location = new System.Drawing.Point(215, 32);
            this.Generas.Name = "Generas";
            this.Generas.Size = new System.Drawing.Size(150, 21);
            this.Generas.Visible = false;
            this.Generas.DropDown += new System.EventHandler(this.Genera_DropDown);
            this.Generas.DropDownClosed += new System.EventHandler(this.Genera_DropDownClosed);
            this.Generas.SelectedValueChanged += new System.EventHandler(this.Generas_SelectedValueChanged_1);
            this.Generas.MouseLeave += new System.EventHandler(this.GeneraLabel_MouseLeave);
            // SortbyLabel
            this.SortbyLabel.Location = new System.Drawing.Point(375, 32);
            this.SortbyLabel.Name = "SortbyLabel";
            this.SortbyLabel.Size = new System.Drawing.Size(120, 21);
            this.SortbyLabel.Text = "Default";
            this.SortbyLabel.Click += new System.EventHandler(this.SortbyLabel_Click);
            this.SortbyLabel.TextChanged += new System.EventHandler(this.SortbyLabel_TextChanged);
            // SortBy
            this.SortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SortBy.Items.AddRange(new object[] { this.ReleaseDate, this.Ratting, this.DefaultSort });
            this.SortBy.Location = new System.Drawing.Point(375, 32);
            this.SortBy.Name = "SortBy";
            this.SortBy.Size = new System.Drawing.Size(120, 21);
            this.SortBy.Visible = false;
            this.SortBy.DropDown += new System.EventHandler(this.SortBy_DropDown);
            this.SortBy.DropDownClosed += new System.EventHandler(this.SortBy_DropDownClosed);
            this.SortBy.SelectedValueChanged += new System.EventHandler(this.SortBy_SelectedValueChanged);
            this.SortBy.MouseLeave += new System.EventHandler(this.SortBy_MouseLeave);
            // ReleaseDate
            this.ReleaseDate.Text = "Release Date";
            // Ratting
            this.Ratting.Text = "Ratting";
            // DefaultSort
            this.DefaultSort.Text = "Default";
            // MovieSearchKeywords
            this.MovieSearchKeywords.Location = new System.Drawing.Point(505, 32);
            this.MovieSearchKeywords.Name = "MovieSearchKeywords";
            this.MovieSearchKeywords.Size = new System.Drawing.Size(200, 20);
            // SearchMovies
            this.SearchMovies.Location = new System.Drawing.Point(710, 30);
            this.SearchMovies.Name = "SearchMovies";
            this.SearchMovies.Size = new System.Drawing.Size(75, 24);
            this.SearchMovies.Text = "Search";
            this.SearchMovies.Click += new System.EventHandler(this.SearchMovies_Click_1);
            // ItemsFoundLabel
            this.ItemsFoundLabel.Location = new System.Drawing.Point(10, 60);
            this.ItemsFoundLabel.Name = "ItemsFoundLabel";
            this.ItemsFoundLabel.Size = new System.Drawing.Size(200, 21);
            this.ItemsFoundLabel.Text = "";
            // resultProgressControl
            this.resultProgressControl.Location = new System.Drawing.Point(215, 62);
            this.resultProgressControl.Name = "resultProgressControl";
            this.resultProgressControl.Size = new System.Drawing.Size(150, 16);
            this.resultProgressControl.Visible = false;
            // pageNavigator
            this.pageNavigator.Location = new System.Drawing.Point(375, 56);
            this.pageNavigator.Name = "pageNavigator";
            this.pageNavigator.Size = new System.Drawing.Size(110, 30);
            this.pageNavigator.NavigatePreviousPage += new System.EventHandler(this.pageNavigator_NavigatePreviousPage);
            this.pageNavigator.NavigateToday += new System.EventHandler(this.pageNavigator_NavigateToday);
            this.pageNavigator.NavigateNextPage += new System.EventHandler(this.pageNavigator_NavigateNextPage);
            // NewCommands
            this.NewCommands.Location = new System.Drawing.Point(505, 60);
            this.NewCommands.Name = "NewCommands";
            this.NewCommands.Size = new System.Drawing.Size(280, 21);
            this.NewCommands.Text = "";
            // MoviesBanner
            this.MoviesBanner.Location = new System.Drawing.Point(820, 32);
            this.MoviesBanner.Name = "MoviesBanner";
            this.MoviesBanner.Size = new System.Drawing.Size(80, 21);
            this.MoviesBanner.Text = "Movies";
            // TvShowsBanner
            this.TvShowsBanner.Location = new System.Drawing.Point(905, 32);
            this.TvShowsBanner.Name = "TvShowsBanner";
            this.TvShowsBanner.Size = new System.Drawing.Size(80, 21);
            this.TvShowsBanner.Text = "TV Shows";
            // MusicBanner
            this.MusicBanner.Location = new System.Drawing.Point(990, 32);
            this.MusicBanner.Name = "MusicBanner";
            this.MusicBanner.Size = new System.Drawing.Size(80, 21);
            this.MusicBanner.Text = "Music";
            // UserControls
            this.UserControls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.UserControls.Location = new System.Drawing.Point(10, 90);
            this.UserControls.Name = "UserControls";
            this.UserControls.Size = new System.Drawing.Size(800, 620);
            this.UserControls.CreateTab("Search").AttachedControl.Controls.Add(this.MovieElementContainer);
            this.PlayerTab = this.UserControls.CreateTab("Player");
            this.PlayerTab.AttachedControl.Controls.Add(this.mediaPlayer1);
            this.PlayerTab.AttachedControl.Controls.Add(this.RefreshStreamSearch);
            this.PlayerTab.AttachedControl.Controls.Add(this.StreamSearchingLocal);
            this.PlaylistsTab = this.UserControls.CreateTab("Playlists");
            this.PlaylistsTab.AttachedControl.Controls.Add(this.PlaylistContainer);
            this.PlaylistsTab.AttachedControl.Controls.Add(this.PlayListName);
            this.PlaylistsTab.AttachedControl.Controls.Add(this.CreatePlayList);
            this.UserControls.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // MovieElementContainer
            this.MovieElementContainer.AutoScroll = true;
            this.MovieElementContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MovieElementContainer.Name = "MovieElementContainer";
            // mediaPlayer1
            this.mediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediaPlayer1.Name = "mediaPlayer1";
            // StreamSearchingLocal
            this.StreamSearchingLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.StreamSearchingLocal.Name = "StreamSearchingLocal";
            this.StreamSearchingLocal.Visible = false;
            // RefreshStreamSearch
            this.RefreshStreamSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.RefreshStreamSearch.Name = "RefreshStreamSearch";
            this.RefreshStreamSearch.Visible = false;
            // PlayListName
            this.PlayListName.Location = new System.Drawing.Point(5, 6);
            this.PlayListName.Name = "PlayListName";
            this.PlayListName.Size = new System.Drawing.Size(200, 20);
            // CreatePlayList
            this.CreatePlayList.Location = new System.Drawing.Point(210, 4);
            this.CreatePlayList.Name = "CreatePlayList";
            this.CreatePlayList.Size = new System.Drawing.Size(100, 24);
            this.CreatePlayList.Text = "Create Playlist";
            this.CreatePlayList.Click += new System.EventHandler(this.CreatePlayList_Click);
            // PlaylistContainer
            this.PlaylistContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PlaylistContainer.AutoScroll = true;
            this.PlaylistContainer.Location = new System.Drawing.Point(0, 34);
            this.PlaylistContainer.Name = "PlaylistContainer";
            this.PlaylistContainer.Size = new System.Drawing.Size(800, 560);
            // Ad1Browser
            this.Ad1Browser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Ad1Browser.Location = new System.Drawing.Point(820, 90);
            this.Ad1Browser.Name = "Ad1Browser";
            this.Ad1Browser.Size = new System.Drawing.Size(270, 300);
            this.Ad1Browser.NewWindow += new System.ComponentModel.CancelEventHandler(this.Cancel_Popup);
            // Ad2Browser
            this.Ad2Browser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Ad2Browser.Location = new System.Drawing.Point(820, 400);
            this.Ad2Browser.Name = "Ad2Browser";
            this.Ad2Browser.Size = new System.Drawing.Size(270, 300);
            this.Ad2Browser.NewWindow += new System.ComponentModel.CancelEventHandler(this.Cancel_Popup);
            // WEBActivebrowser
            this.WEBActivebrowser.Name = "WEBActivebrowser";
            this.WEBActivebrowser.Visible = false;
            this.WEBActivebrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.Cancel_Popup);
            this.WEBActivebrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.ActiveBrowersCompelete);
            // WEBContentbrowser
            this.WEBContentbrowser.Name = "WEBContentbrowser";
            this.WEBContentbrowser.Visible = false;
            this.WEBContentbrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.Cancel_Popup);
            // BackgroundWebBrower
            this.BackgroundWebBrower.Name = "BackgroundWebBrower";
            this.BackgroundWebBrower.ScriptErrorsSuppressed = true;
            this.BackgroundWebBrower.Visible = false;
            this.BackgroundWebBrower.NewWindow += new System.ComponentModel.CancelEventHandler(this.Cancel_Popup);
            this.BackgroundWebBrower.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BackgroundWebBrower_DocumentCompleted);
            // MovieThread
            this.MovieThread.Name = "MovieThread";
            this.MovieThread.Visible = false;
            this.MovieThread.MouseEnter += new System.EventHandler(this.Movie_MouseEnter);
            // MediaStreamer
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.SectionLabel);
            this.Controls.Add(this.Section);
            this.Controls.Add(this.GeneraSign);
            this.Controls.Add(this.GeneraLabel);
            this.Controls.Add(this.Generas);
            this.Controls.Add(this.SortbyLabel);
            this.Controls.Add(this.SortBy);
            this.Controls.Add(this.MovieSearchKeywords);
            this.Controls.Add(this.SearchMovies);
            this.Controls.Add(this.ItemsFoundLabel);
            this.Controls.Add(this.resultProgressControl);
            this.Controls.Add(this.pageNavigator);
            this.Controls.Add(this.NewCommands);
            this.Controls.Add(this.MoviesBanner);
            this.Controls.Add(this.TvShowsBanner);
            this.Controls.Add(this.MusicBanner);
            this.Controls.Add(this.UserControls);
            this.Controls.Add(this.Ad1Browser);
            this.Controls.Add(this.Ad2Browser);
            this.Controls.Add(this.BackgroundWebBrower);
            this.Controls.Add(this.MovieThread);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MediaStreamer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Streamer";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MediaStreamer_FormClosing);
            this.Load += new System.EventHandler(this.MediaStreamer_Load);
            this.MainMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserControls)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem MediaStreamerMenu;
        private DevComponents.DotNetBar.ButtonItem UpdateAPP;
        private DevComponents.DotNetBar.ButtonItem About;
        private DevComponents.DotNetBar.ButtonItem Help;
        private DevComponents.DotNetBar.ButtonItem CloseProgram;
        private System.Windows.Forms.ToolStripMenuItem PlayerMenu;
        private DevComponents.DotNetBar.ButtonItem RefreshStream;
        public DevComponents.DotNetBar.ButtonItem PlaylistAddMeStreamingMedia;
        private System.Windows.Forms.ToolStripMenuItem PlaylistMenu;
        public DevComponents.DotNetBar.ButtonItem PlaylistaddmeplayList;
        public DevComponents.DotNetBar.LabelX SectionLabel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Section;
        private DevComponents.Editors.ComboItem MoviesItem;
        private DevComponents.Editors.ComboItem TvShowsItem;
        private DevComponents.Editors.ComboItem MusicItem;
        private DevComponents.DotNetBar.LabelX GeneraSign;
        public DevComponents.DotNetBar.LabelX GeneraLabel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Generas;
        public DevComponents.DotNetBar.LabelX SortbyLabel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx SortBy;
        private DevComponents.Editors.ComboItem ReleaseDate;
        private DevComponents.Editors.ComboItem Ratting;
        private DevComponents.Editors.ComboItem DefaultSort;
        public System.Windows.Forms.TextBox MovieSearchKeywords;
        public DevComponents.DotNetBar.ButtonX SearchMovies;
        public DevComponents.DotNetBar.LabelX ItemsFoundLabel;
        private ResultProgress.cs.ResultProgressControl resultProgressControl;
        public DevComponents.DotNetBar.PageNavigator pageNavigator;
        private DevComponents.DotNetBar.LabelX NewCommands;
        private DevComponents.DotNetBar.LabelX MoviesBanner;
        private DevComponents.DotNetBar.LabelX TvShowsBanner;
        private DevComponents.DotNetBar.LabelX MusicBanner;
        public DevComponents.DotNetBar.TabControl UserControls;
        private DevComponents.DotNetBar.TabItem PlayerTab;
        private DevComponents.DotNetBar.TabItem PlaylistsTab;
        public System.Windows.Forms.Panel MovieElementContainer;
        public MediaPlayerControl.cs.MediaPlayer mediaPlayer1;
        public ResultProgress.cs.ResultProgressControl StreamSearchingLocal;
        public ResultProgress.cs.ResultProgressControl RefreshStreamSearch;
        public System.Windows.Forms.TextBox PlayListName;
        public DevComponents.DotNetBar.ButtonX CreatePlayList;
        public System.Windows.Forms.Panel PlaylistContainer;
        public System.Windows.Forms.WebBrowser Ad1Browser;
        public System.Windows.Forms.WebBrowser Ad2Browser;
        public System.Windows.Forms.WebBrowser WEBActivebrowser;
        public System.Windows.Forms.WebBrowser WEBContentbrowser;
        public System.Windows.Forms.WebBrowser BackgroundWebBrower;
        private MovieBlock.cs.MovieBlockcontainerPlaylist MovieThread;
        private DevComponents.DotNetBar.BalloonTip balloonTip1;
    }
}
