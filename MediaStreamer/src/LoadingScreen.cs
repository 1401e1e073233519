/*
 * A centered, fixed tool window with a loading caption over a progress bar, both public so the
 * code that shows it can update them.
 */
using System.Windows.Forms;

namespace MediaStreamer
{
    /// <summary>The load screen, shown while MediaStreamer sets up; its bar shows the progress.</summary>
    public class LoadingScreen : Form
    {
        public DevComponents.DotNetBar.ProgressBarX progressBarX1;
        public DevComponents.DotNetBar.LabelX LoadingText;

        public LoadingScreen()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBarX1 = new DevComponents.DotNetBar.ProgressBarX();
            this.LoadingText = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // LoadingText
            this.LoadingText.Location = new System.Drawing.Point(12, 20);
            this.LoadingText.Name = "LoadingText";
            this.LoadingText.Size = new System.Drawing.Size(376, 30);
            this.LoadingText.Text = "Loading Media Streamer ...";
            this.LoadingText.TextAlignment = System.Drawing.StringAlignment.Center;
            // progressBarX1
            this.progressBarX1.Location = new System.Drawing.Point(12, 60);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(376, 23);
            // LoadingScreen
            this.ClientSize = new System.Drawing.Size(400, 110);
            this.Controls.Add(this.LoadingText);
            this.Controls.Add(this.progressBarX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadingScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Streamer";
            this.ResumeLayout(false);
        }
    }
}
