namespace BlockedProgressbar
{
    partial class ProgessbarProperties
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer ProgressAnimation;
        private DevComponents.DotNetBar.BalloonTip balloonTip1;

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
            this.ProgressAnimation = new System.Windows.Forms.Timer(this.components);
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.SuspendLayout();
            // 
            // ProgressAnimation
            // 
            this.ProgressAnimation.Interval = 1000;
            // 
            // ProgessbarProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = BlockedProgressbar.Properties.Resources.Progressbackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(152, 20);
            this.Name = "ProgessbarProperties";
            this.Size = new System.Drawing.Size(357, 46);
            this.Resize += new System.EventHandler(this.ProgessbarProperties_Resize);
            this.ResumeLayout(false);
        }
    }
}
