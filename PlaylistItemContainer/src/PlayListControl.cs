/*
 * Builds a 645 by 225 user control for one playlist: an expandable panel titled "PlayList" fills
 * the control and holds a Rename button and a tab control with reorderable tabs. The constructor
 * builds these children first and then sets double-buffered user painting, in the same way as the
 * entry control. The panel, tab control and button are public fields, so callers add the tabs, set
 * the title and handle the rename click.
 */
namespace PlaylistItemContainer.cs
{
    #region Using Directives
    using DevComponents.DotNetBar;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    #endregion

    /// <summary>
    /// Expandable playlist panel holding a rename button and the tabs of its items.
    /// </summary>
    public class PlayListControl: System.Windows.Forms.UserControl
    {
        #region Private Properties
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Properties
        /// <summary>
        /// Expandable panel titled with the playlist
        /// </summary>
        public ExpandablePanel PlayListTitle;
        /// <summary>
        /// Contains playlist items
        /// </summary>
        public DevComponents.DotNetBar.TabControl PlayListItemTabsContainer;
        /// <summary>
        /// Renaming playlist
        /// </summary>
        public ButtonX RenamePlaylist;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialisation and style setting
        /// </summary>
        public PlayListControl()
        {
            // Must run first, because the public fields stay null until it has created the panel,
            // tabs and button.
            this.InitializeComponent();
            // DoubleBuffer with AllPaintingInWmPaint and UserPaint draws off-screen first, which
            // reduces flicker on the nested panels.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, false);
            this.SetStyle(ControlStyles.Opaque, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Invalidates the whole control on resize.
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
            // components is disposed only when disposing is true and it is not null.
            if (disposing && (components != null)) { components.Dispose();}
            base.Dispose(disposing);
        }
        #endregion

        #region Custom Function
        /// <summary>
        /// Initializes the custom UI components
        /// </summary>
        private void InitializeComponent()
        {
            this.PlayListTitle = new DevComponents.DotNetBar.ExpandablePanel();
            this.PlayListItemTabsContainer = new DevComponents.DotNetBar.TabControl();
            this.RenamePlaylist = new DevComponents.DotNetBar.ButtonX();
            this.PlayListTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayListItemTabsContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // PlayListTitle
            // 
            this.PlayListTitle.AccessibleDescription = "";
            this.PlayListTitle.CanvasColor = System.Drawing.Color.Transparent;
            this.PlayListTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PlayListTitle.Controls.Add(this.PlayListItemTabsContainer);
            this.PlayListTitle.Controls.Add(this.RenamePlaylist);
            this.PlayListTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlayListTitle.Location = new System.Drawing.Point(0, 0);
            this.PlayListTitle.Name = "PlayListTitle";
            this.PlayListTitle.Size = new System.Drawing.Size(645, 225);
            this.PlayListTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PlayListTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.PlayListTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.PlayListTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PlayListTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.PlayListTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.PlayListTitle.Style.GradientAngle = 90;
            this.PlayListTitle.TabIndex = 0;
            this.PlayListTitle.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.PlayListTitle.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.PlayListTitle.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.PlayListTitle.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.PlayListTitle.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PlayListTitle.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PlayListTitle.TitleStyle.GradientAngle = 90;
            this.PlayListTitle.TitleText = "PlayList";
            // 
            // PlayListItemTabsContainer
            // 
            this.PlayListItemTabsContainer.BackColor = System.Drawing.Color.Transparent;
            this.PlayListItemTabsContainer.CanReorderTabs = true;
            this.PlayListItemTabsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlayListItemTabsContainer.Location = new System.Drawing.Point(0, 26);
            this.PlayListItemTabsContainer.Name = "PlayListItemTabsContainer";
            this.PlayListItemTabsContainer.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PlayListItemTabsContainer.SelectedTabIndex = 0;
            this.PlayListItemTabsContainer.Size = new System.Drawing.Size(645, 199);
            this.PlayListItemTabsContainer.TabIndex = 1;
            this.PlayListItemTabsContainer.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.PlayListItemTabsContainer.Text = "Movie";
            // 
            // RenamePlaylist
            // 
            this.RenamePlaylist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.RenamePlaylist.Location = new System.Drawing.Point(3, 3);
            this.RenamePlaylist.Name = "RenamePlaylist";
            this.RenamePlaylist.Size = new System.Drawing.Size(75, 23);
            this.RenamePlaylist.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.RenamePlaylist.TabIndex = 1;
            this.RenamePlaylist.Text = "Rename";
            // 
            // PlayListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PlayListTitle);
            this.Name = "PlayListControl";
            this.Size = new System.Drawing.Size(645, 225);
            this.PlayListTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PlayListItemTabsContainer)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
