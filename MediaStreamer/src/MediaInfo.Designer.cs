namespace MediaStreamer
{
    partial class MediaInfo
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
            this.InfoMenu = new System.Windows.Forms.MenuStrip();
            this.PlayListAddMeViewingMedia = new DevComponents.DotNetBar.ButtonItem();
            this.MediaTitle = new DevComponents.DotNetBar.LabelX();
            this.Thumbnail = new System.Windows.Forms.PictureBox();
            this.Discription = new DevComponents.DotNetBar.LabelX();
            this.RunTime = new DevComponents.DotNetBar.LabelX();
            this.ReleaseDate = new DevComponents.DotNetBar.LabelX();
            this.EpisodeLabel = new DevComponents.DotNetBar.LabelX();
            this.EpisodeList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.WatchNow = new DevComponents.DotNetBar.ButtonX();
            this.StreamSearching = new ResultProgress.cs.ResultProgressControl();
            ((System.ComponentModel.ISupportInitialize)(this.Thumbnail)).BeginInit();
            this.SuspendLayout();
            // InfoMenu
            this.InfoMenu.Items.Add(this.PlayListAddMeViewingMedia);
            this.InfoMenu.Name = "InfoMenu";
            // PlayListAddMeViewingMedia
            this.PlayListAddMeViewingMedia.Name = "PlayListAddMeViewingMedia";
            this.PlayListAddMeViewingMedia.Text = "Add To Playlist";
            // MediaTitle
            this.MediaTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.MediaTitle.Location = new System.Drawing.Point(12, 30);
            this.MediaTitle.Name = "MediaTitle";
            this.MediaTitle.Size = new System.Drawing.Size(460, 26);
            this.MediaTitle.Text = "Title";
            // Thumbnail
            this.Thumbnail.Location = new System.Drawing.Point(12, 62);
            this.Thumbnail.Name = "Thumbnail";
            this.Thumbnail.Size = new System.Drawing.Size(150, 193);
            this.Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Thumbnail.TabStop = false;
            // Discription
            this.Discription.Location = new System.Drawing.Point(172, 62);
            this.Discription.Name = "Discription";
            this.Discription.Size = new System.Drawing.Size(300, 120);
            this.Discription.Text = "";
            this.Discription.WordWrap = true;
            // RunTime
            this.RunTime.Location = new System.Drawing.Point(172, 186);
            this.RunTime.Name = "RunTime";
            this.RunTime.Size = new System.Drawing.Size(300, 20);
            this.RunTime.Text = "Run Time:";
            // ReleaseDate
            this.ReleaseDate.Location = new System.Drawing.Point(172, 208);
            this.ReleaseDate.Name = "ReleaseDate";
            this.ReleaseDate.Size = new System.Drawing.Size(300, 20);
            this.ReleaseDate.Text = "Release Date:";
            // EpisodeLabel
            this.EpisodeLabel.Location = new System.Drawing.Point(12, 266);
            this.EpisodeLabel.Name = "EpisodeLabel";
            this.EpisodeLabel.Size = new System.Drawing.Size(60, 21);
            this.EpisodeLabel.Text = "Episode";
            this.EpisodeLabel.Visible = false;
            // EpisodeList
            this.EpisodeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EpisodeList.Location = new System.Drawing.Point(76, 264);
            this.EpisodeList.Name = "EpisodeList";
            this.EpisodeList.Size = new System.Drawing.Size(200, 21);
            this.EpisodeList.Visible = false;
            // WatchNow
            this.WatchNow.Location = new System.Drawing.Point(372, 262);
            this.WatchNow.Name = "WatchNow";
            this.WatchNow.Size = new System.Drawing.Size(100, 25);
            this.WatchNow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.WatchNow.Text = "Watch Now";
            // StreamSearching
            this.StreamSearching.Location = new System.Drawing.Point(12, 296);
            this.StreamSearching.Name = "StreamSearching";
            this.StreamSearching.Size = new System.Drawing.Size(460, 16);
            this.StreamSearching.Visible = false;
            // MediaInfo
            this.ClientSize = new System.Drawing.Size(484, 320);
            this.Controls.Add(this.MediaTitle);
            this.Controls.Add(this.Thumbnail);
            this.Controls.Add(this.Discription);
            this.Controls.Add(this.RunTime);
            this.Controls.Add(this.ReleaseDate);
            this.Controls.Add(this.EpisodeLabel);
            this.Controls.Add(this.EpisodeList);
            this.Controls.Add(this.WatchNow);
            this.Controls.Add(this.StreamSearching);
            this.Controls.Add(this.InfoMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.InfoMenu;
            this.Name = "MediaInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Media Info";
            ((System.ComponentModel.ISupportInitialize)(this.Thumbnail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.MenuStrip InfoMenu;
        public DevComponents.DotNetBar.ButtonItem PlayListAddMeViewingMedia;
        public DevComponents.DotNetBar.LabelX MediaTitle;
        public System.Windows.Forms.PictureBox Thumbnail;
        public DevComponents.DotNetBar.LabelX Discription;
        public DevComponents.DotNetBar.LabelX RunTime;
        public DevComponents.DotNetBar.LabelX ReleaseDate;
        public DevComponents.DotNetBar.LabelX EpisodeLabel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx EpisodeList;
        public DevComponents.DotNetBar.ButtonX WatchNow;
        public ResultProgress.cs.ResultProgressControl StreamSearching;
    }
}
