namespace BlockedProgressbar
{
    partial class ProgressbarBlock
    {
        private System.ComponentModel.IContainer components = null;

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
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.SuspendLayout();
            // 
            // ProgressbarBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "ProgressbarBlock";
            this.Size = new System.Drawing.Size(230, 56);
            this.ResumeLayout(false);
        }
    }
}
