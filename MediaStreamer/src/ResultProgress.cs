/*
 * A 200 by 20 user control filled by a single continuous progress bar, which is public as
 * progressBarX1 so the form can set its value.
 */
using System.Windows.Forms;

namespace ResultProgress.cs
{
    /// <summary>A progress display shown while a query or a stream search runs.</summary>
    public class ResultProgressControl : UserControl
    {
        public DevComponents.DotNetBar.ProgressBarX progressBarX1;

        public ResultProgressControl()
        {
            this.progressBarX1 = new DevComponents.DotNetBar.ProgressBarX();
            this.progressBarX1.Dock = DockStyle.Fill;
            this.progressBarX1.Style = ProgressBarStyle.Continuous;
            this.progressBarX1.Name = "progressBarX1";
            this.Controls.Add(this.progressBarX1);
            this.Size = new System.Drawing.Size(200, 20);
        }
    }
}
