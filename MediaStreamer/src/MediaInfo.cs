/*
 * Fills the details popup from worker threads. INSERTRESULTS hands each value to its own setter.
 * Every setter follows one pattern: off the UI thread it wraps itself in a delegate and calls
 * Invoke, which runs the same method again on the UI thread. There InvokeRequired is false and the
 * control is written. Each setter swallows any exception, so a failed update leaves that control
 * as it was and the caller carries on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaStreamer
{
    /// <summary>
    /// The details popup: title, thumbnail, description, run time and release date of the title
    /// being viewed, its episodes (TV shows), Watch Now and the add-to-playlist menu.
    /// </summary>
    public partial class MediaInfo : Form
    {
        public MediaInfo()
        {
            this.InitializeComponent();
            // Workers fill the popup before it is shown: its handle, made here on the UI thread,
            // lets their safe calls marshal to that thread.
            this.Handle.ToString();
        }

        /// <summary>
        /// Invoke waits for the UI thread to finish each setter. So the controls are set in this
        /// order, and all of them are set before the method returns.
        /// </summary>
        public void INSERTRESULTS(string RunTime, string ReleaseDate, string Discription, string Title, Image Thumbnail, string ContentType)
        {
            DATARUNTIMESAFECALL(RunTime);
            DATARELEASEDATESAFECALL(ReleaseDate);
            DATADISCRIPTIONSAFECALL(Discription);
            DATATITLESAFECALL(Title);
            DATATHUMBNAILSAFECALL(Thumbnail);
            // Only a TV show has episodes to choose from.
            EPISODEVISABLESAFECALL(ContentType == ContentClass.TV_Show);
        }

        /// <summary>
        /// This setter is public, unlike the others, so episodes can be added after INSERTRESULTS,
        /// one ComboBoxItem per call.
        /// </summary>
        public void EPISODEITEMSAFECALL(DevComponents.DotNetBar.ComboBoxItem Episode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetEpisodeItem d = new SetEpisodeItem(EPISODEITEMSAFECALL);
                    // Invoke blocks until the UI thread has run the call, so a worker adding many
                    // episodes adds them in the order of its calls.
                    this.Invoke(d, new object[] { Episode });
                }
                else
                {
                    // Appends only: items from earlier calls stay in the list.
                    this.EpisodeList.Items.Add(Episode);
                }
            }
            catch (Exception)
            {
            }
        }

        private void EPISODEVISABLESAFECALL(bool Visalbe)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetEpisodeVisalbe d = new SetEpisodeVisalbe(EPISODEVISABLESAFECALL);
                    this.Invoke(d, new object[] { Visalbe });
                }
                else
                {
                    // The label and the list are shown or hidden together, so the label never
                    // appears without a list.
                    this.EpisodeList.Visible = Visalbe;
                    this.EpisodeLabel.Visible = Visalbe;
                }
            }
            catch (Exception)
            {
            }
        }

        private void DATARUNTIMESAFECALL(string Runtime)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetDATARUNTIME d = new SetDATARUNTIME(DATARUNTIMESAFECALL);
                    this.Invoke(d, new object[] { Runtime });
                }
                else
                {
                    // The prefix replaces the designer's placeholder text. An empty run time still
                    // shows "Run Time: ".
                    this.RunTime.Text = "Run Time: " + Runtime;
                }
            }
            catch (Exception)
            {
            }
        }

        private void DATARELEASEDATESAFECALL(string Releasedate)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetDATARELEASEDATE d = new SetDATARELEASEDATE(DATARELEASEDATESAFECALL);
                    this.Invoke(d, new object[] { Releasedate });
                }
                else
                {
                    // Uses the same prefixing as the run time, replacing the designer's
                    // placeholder.
                    this.ReleaseDate.Text = "Release Date: " + Releasedate;
                }
            }
            catch (Exception)
            {
            }
        }

        private void DATADISCRIPTIONSAFECALL(string discription)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetDATADISCRIPTION d = new SetDATADISCRIPTION(DATADISCRIPTIONSAFECALL);
                    this.Invoke(d, new object[] { discription });
                }
                else
                {
                    // The description is shown as given, with no prefix, in a word-wrapped 300 by
                    // 120 label.
                    this.Discription.Text = discription;
                }
            }
            catch (Exception)
            {
            }
        }

        private void DATATITLESAFECALL(string title)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetDATATITLE d = new SetDATATITLE(DATATITLESAFECALL);
                    this.Invoke(d, new object[] { title });
                }
                else
                {
                    this.MediaTitle.Text = title;
                    // The title also becomes the window caption, so the popup's title bar names
                    // the title being viewed.
                    this.Text = title;
                }
            }
            catch (Exception)
            {
            }
        }

        private void DATATHUMBNAILSAFECALL(Image thumbnail)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetDATATHUMBNAIL d = new SetDATATHUMBNAIL(DATATHUMBNAILSAFECALL);
                    this.Invoke(d, new object[] { thumbnail });
                }
                else
                {
                    // The designer sets StretchImage, so any image is stretched to fill the 150 by
                    // 193 box.
                    this.Thumbnail.Image = thumbnail;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
