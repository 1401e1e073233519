/*
 * Builds a 645 by 173 user control that shows one playlist entry: a picture box with a stretched
 * placeholder image, labels for description, release date and run time, and Watch, Remove and
 * Remove Playlist buttons, all inside one panel that fills the control. The constructor first
 * builds these children and then sets double-buffered user painting. The children are public
 * fields, so code outside this class sets their text and handles their clicks.
 */
namespace PlaylistItemContainer.cs
{
    #region Using Directives
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using DevComponents.DotNetBar;
    #endregion

    public class ContainerControls : System.Windows.Forms.UserControl
    {
        #region Public Properties
        /// <summary>
        /// Created with each control, so this field is never null after construction.
        /// </summary>
        public MovieBlock.cs.MovieBlockcontainerPlaylist.Propertie MovieProperties = new MovieBlock.cs.MovieBlockcontainerPlaylist.Propertie();
        #endregion
        #region Private Properties
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Public Properties

        public Panel ContainerControlsPanel;
        public LabelX ContainerControlRunTime;
        public LabelX ContainerControlReleaseDate;
        public ButtonX ContainerControlRemovePlayList;
        public ButtonX ContainerControlRemovePlayListItem;
        public ButtonX ContainerControlWatchPlayListItem;
        public LabelX ContainerControlDiscription;
        public PictureBox MoviePic;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialization and Style settings 
        /// </summary>
        public ContainerControls()
        {
            // The public child fields stay null until this call returns, so it runs before
            // anything else.
            this.InitializeComponent();
            // DoubleBuffer with AllPaintingInWmPaint and UserPaint paints through an off-screen
            // buffer, which cuts flicker on redraw.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, false);
            this.SetStyle(ControlStyles.Opaque, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Repaints the whole control on every resize, not only the newly exposed strip.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }
        #endregion
        #region Protected Function

        /// <summary>
        /// Releases the components held by the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the explicit Dispose path frees components; on the finalizer path (disposing
            // false) only the base cleanup runs.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        #region Custom Function
        /// <summary>
        /// Initialize the custom UI components
        /// </summary>
        private void InitializeComponent()
        {
            this.ContainerControlsPanel = new System.Windows.Forms.Panel();
            this.MoviePic = new System.Windows.Forms.PictureBox();
            this.ContainerControlRunTime = new DevComponents.DotNetBar.LabelX();
            this.ContainerControlReleaseDate = new DevComponents.DotNetBar.LabelX();
            this.ContainerControlRemovePlayList = new DevComponents.DotNetBar.ButtonX();
            this.ContainerControlRemovePlayListItem = new DevComponents.DotNetBar.ButtonX();
            this.ContainerControlWatchPlayListItem = new DevComponents.DotNetBar.ButtonX();
            this.ContainerControlDiscription = new DevComponents.DotNetBar.LabelX();
            this.ContainerControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoviePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ContainerControlsPanel
            // 
            this.ContainerControlsPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ContainerControlsPanel.Controls.Add(this.MoviePic);
            this.ContainerControlsPanel.Controls.Add(this.ContainerControlRunTime);
            this.ContainerControlsPanel.Controls.Add(this.ContainerControlReleaseDate);
            this.ContainerControlsPanel.Controls.Add(this.ContainerControlRemovePlayList);
            this.ContainerControlsPanel.Controls.Add(this.ContainerControlRemovePlayListItem);
            this.ContainerControlsPanel.Controls.Add(this.ContainerControlWatchPlayListItem);
            this.ContainerControlsPanel.Controls.Add(this.ContainerControlDiscription);
            this.ContainerControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerControlsPanel.Location = new System.Drawing.Point(0, 0);
            this.ContainerControlsPanel.Name = "ContainerControlsPanel";
            this.ContainerControlsPanel.Size = new System.Drawing.Size(645, 173);
            this.ContainerControlsPanel.TabIndex = 0;
            // 
            // MoviePic
            // 
            this.MoviePic.BackgroundImage = global::PlaylistItemContainer.cs.Properties.Resources.CommingSoon;
            this.MoviePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MoviePic.Location = new System.Drawing.Point(3, 3);
            this.MoviePic.Name = "MoviePic";
            this.MoviePic.Size = new System.Drawing.Size(122, 163);
            this.MoviePic.TabIndex = 20;
            this.MoviePic.TabStop = false;
            // 
            // ContainerControlRunTime
            // 
            this.ContainerControlRunTime.BackgroundStyle.Class = "";
            this.ContainerControlRunTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlRunTime.Location = new System.Drawing.Point(388, 143);
            this.ContainerControlRunTime.Name = "ContainerControlRunTime";
            this.ContainerControlRunTime.Size = new System.Drawing.Size(140, 23);
            this.ContainerControlRunTime.TabIndex = 19;
            this.ContainerControlRunTime.Text = "Run Time";
            // 
            // ContainerControlReleaseDate
            // 
            this.ContainerControlReleaseDate.BackgroundStyle.Class = "";
            this.ContainerControlReleaseDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlReleaseDate.Location = new System.Drawing.Point(132, 143);
            this.ContainerControlReleaseDate.Name = "ContainerControlReleaseDate";
            this.ContainerControlReleaseDate.Size = new System.Drawing.Size(250, 23);
            this.ContainerControlReleaseDate.TabIndex = 18;
            this.ContainerControlReleaseDate.Text = "Release Date";
            // 
            // ContainerControlRemovePlayList
            // 
            this.ContainerControlRemovePlayList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ContainerControlRemovePlayList.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.ContainerControlRemovePlayList.Location = new System.Drawing.Point(526, 62);
            this.ContainerControlRemovePlayList.Name = "ContainerControlRemovePlayList";
            this.ContainerControlRemovePlayList.Size = new System.Drawing.Size(92, 23);
            this.ContainerControlRemovePlayList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ContainerControlRemovePlayList.TabIndex = 17;
            this.ContainerControlRemovePlayList.Text = "Remove Playlist";
            // 
            // ContainerControlRemovePlayListItem
            // 
            this.ContainerControlRemovePlayListItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ContainerControlRemovePlayListItem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.ContainerControlRemovePlayListItem.Location = new System.Drawing.Point(526, 33);
            this.ContainerControlRemovePlayListItem.Name = "ContainerControlRemovePlayListItem";
            this.ContainerControlRemovePlayListItem.Size = new System.Drawing.Size(92, 23);
            this.ContainerControlRemovePlayListItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ContainerControlRemovePlayListItem.TabIndex = 16;
            this.ContainerControlRemovePlayListItem.Text = "Remove";
            // 
            // ContainerControlWatchPlayListItem
            // 
            this.ContainerControlWatchPlayListItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ContainerControlWatchPlayListItem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.ContainerControlWatchPlayListItem.Location = new System.Drawing.Point(526, 4);
            this.ContainerControlWatchPlayListItem.Name = "ContainerControlWatchPlayListItem";
            this.ContainerControlWatchPlayListItem.Size = new System.Drawing.Size(92, 23);
            this.ContainerControlWatchPlayListItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ContainerControlWatchPlayListItem.TabIndex = 15;
            this.ContainerControlWatchPlayListItem.Text = "Watch";
            // 
            // ContainerControlDiscription
            // 
            this.ContainerControlDiscription.BackColor = System.Drawing.SystemColors.Control;
            this.ContainerControlDiscription.BackgroundStyle.Class = "";
            this.ContainerControlDiscription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlDiscription.Location = new System.Drawing.Point(134, 3);
            this.ContainerControlDiscription.Name = "ContainerControlDiscription";
            this.ContainerControlDiscription.Size = new System.Drawing.Size(385, 134);
            this.ContainerControlDiscription.TabIndex = 14;
            this.ContainerControlDiscription.Text = "Discription";
            this.ContainerControlDiscription.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.ContainerControlDiscription.WordWrap = true;
            // 
            // ContainerControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ContainerControlsPanel);
            this.Name = "ContainerControls";
            this.Size = new System.Drawing.Size(645, 173);
            this.ContainerControlsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MoviePic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
