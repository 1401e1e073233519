using System;
using System.Windows.Forms;

namespace MediaPlayerControl.cs
{
    /// <summary>The player: an inner browser that shows the embed page of the stream being played.</summary>
    public class MediaPlayer : UserControl
    {
        public enum TypeOfMedia { Enbed }

        /// <summary>The embed page that MediaStreamer writes for the stream being played.</summary>
        public readonly string EnbedPage = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Media Streamer/MSWData/MediaEnbed.html";

        public WebBrowser PlayerBrowser;

        public MediaPlayer()
        {
            this.PlayerBrowser = new WebBrowser();
            this.PlayerBrowser.Dock = DockStyle.Fill;
            this.PlayerBrowser.ScriptErrorsSuppressed = true;
            this.PlayerBrowser.Name = "PlayerBrowser";
            this.Controls.Add(this.PlayerBrowser);
        }

        public void VideoMediaType(TypeOfMedia Type)
        {
            if (Type == TypeOfMedia.Enbed)
            {
                this.PlayerBrowser.Navigate(new Uri(EnbedPage));
            }
        }
    }
}
