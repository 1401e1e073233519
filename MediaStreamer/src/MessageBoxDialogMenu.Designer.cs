namespace MediaStreamer
{
    partial class MessageBoxDialogMenu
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxDialogMenu));
            this.Message = new DevComponents.DotNetBar.LabelX();
            this.OK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // Message
            this.Message.BackgroundStyle.Class = "";
            this.Message.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.Message.Location = new System.Drawing.Point(2, -2);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(416, 92);
            this.Message.TabIndex = 0;
            this.Message.Text = "This is a warning message to show that this is a warning";
            this.Message.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Message.WordWrap = true;
            // OK
            this.OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OK.Location = new System.Drawing.Point(135, 96);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(127, 23);
            this.OK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.OK.TabIndex = 1;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // MessageBoxDialogMenu
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(420, 131);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(426, 155);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(426, 155);
            this.Name = "MessageBoxDialogMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alert Message";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.LabelX Message;
        public DevComponents.DotNetBar.ButtonX OK;
    }
}
