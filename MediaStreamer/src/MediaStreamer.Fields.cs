/*
 * Holds the main form's shared state and the helpers around it: string constants for the sections
 * and the worker commands, the serialisable playlist shape, and the fields the rest of the partial
 * class reads and writes. The constructor gives the hidden controls their handles and shows the
 * load screen. Delegates let worker threads re-enter LoadValeSafeCall and WindowStateSafeCall
 * through Invoke, so the load screen and the window change only on the UI thread. When the
 * background browser finishes a page, its handler either passes the update answer to updater or
 * writes an embed page around the found stream and switches the player to it. Renaming keeps every
 * tag of the form "controlName|playlistName" in step before it saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Google.GData.Client;
using Google.YouTube;
using LinkSearching.cs;
using MovieBlock.cs;
using MSEDencodeDecoder;
using playlistmanifest;
using PlaylistItemContainer.cs;
using WatiN.Core;

namespace MediaStreamer
{
    /// <summary>
    /// Delegate types with the same signatures as the safe-call methods, so a method can wrap
    /// itself in one and re-run on the UI thread through Invoke, as LoadValeSafeCall and
    /// WindowStateSafeCall do.
    /// </summary>
    delegate void SetCallBack(DevComponents.DotNetBar.ComboBoxItem Items);
    delegate void SetMovieElementCallBack(MovieBlockcontainerPlaylist MovieItem);
    delegate void SetCallBackString(string Text);
    delegate void SetLoadValue(int Value);
    delegate void SetWindowState(bool Show);

    /// <summary>The section names; SectionLabel shows them and the code compares against them.</summary>
    public static class ContentClass
    {
        /// <summary>
        /// ViewingType is compared with these using ==, so the text shown and the value compared
        /// must be the same string; WriteEnbedMedia takes the YouTube path only when ViewingType
        /// equals Music.
        /// </summary>
        public const string Movie = "Movies";
        public const string TV_Show = "TV Shows";
        public const string Music = "Music";
    }

    /// <summary>
    /// The commands GetMovies_Thread runs. SortBy and ChangeContent are matched with Contains, so
    /// no other command contains them.
    /// </summary>
    public static class CommandThread
    {
        public const string SetUp = "SetUp";
        public const string Search = "Search";
        public const string RefreshMovies = "RefreshMovies";
        public const string UpdateMovies = "UpdateMovies";
        public const string ResultFound = "ResultFound";
        public const string GetbyGenera = "GetbyGenera";
        public const string SortBy = "SortBy";
        public const string NavigatePage = "NavigatePage";
        public const string ChangeContent = "ChangeContent";
        public const string GetYouTubeVideo = "GetYouTubeVideo";
    }

    /// <summary>What PLL2.MSED holds: the playlists and the properties of every playlist item.</summary>
    [Serializable]
    public class SavePlayList
    {
        /// <summary>
        /// Kept in one object so that a single serialised file restores both the playlists and the
        /// properties of each item.
        /// </summary>
        public List<MediaStreamer.PlayListProperties> PlayList;
        public List<MovieBlockcontainerPlaylist.Propertie> MoviePlayListProperties;
    }

    public partial class MediaStreamer : Office2007RibbonForm
    {
        [Serializable]
        public class PlayListProperties
        {
            public string PlayListName;
            public string PlayListControlName;
            /// <summary>
            /// Starts as an empty list rather than null, so titles can be added to a new playlist
            /// without a null check.
            /// </summary>
            public List<string> PlayListTitles = new List<string>();
        }

        #region Fields
        public WebBrowserIE Activebrower, ContentBrower, BrowserAd1, BrowserAd2;
        public MediaInfo InfoSplash;
        public LoadingScreen LoadScreen = new LoadingScreen();
        public MessageBoxDialogMenu DialogBox = new MessageBoxDialogMenu();
        public MovieBlockcontainerPlaylist ViewingMedia = new MovieBlockcontainerPlaylist();
        public MovieBlockcontainerPlaylist StreamingMedia = new MovieBlockcontainerPlaylist();
        public SiteTemplate ActiveTemplate, www_1channel = new SiteTemplate(), youtube = new SiteTemplate();
        public SortTags SortByTag = new SortTags();
        public List<PlayListProperties> Playlist = new List<PlayListProperties>();
        public manifestobject ManifestPlaylist = new manifestobject();
        private MSEDEncoder Encoder = new MSEDEncoder();
        private DivCollection Collection, EpisodeCollection;
        private SpanCollection LinkCollection;
        private List<string> URLADS = new List<string>(), URLADS2 = new List<string>();
        private Feed<Video> youtubevideofeed;
        private ComboBoxItem SelectedGeneraItem, DefaultALL;
        /// <summary>
        /// IndexCount counts finished stream pages: BackgroundWebBrower_DocumentCompleted adds one
        /// for each page that is not the update answer.
        /// </summary>
        public int IndexCount, TitleItems, LeftOver, GatherCount, ImageIndex, YoutubeResults, datecode, updatecode;
        /// <summary>
        /// RowIndex starts at -1, not 0.
        /// </summary>
        private int RowIndex = -1, MovieElement_Column_Count;
        private const int BOTTHREADS = 4, MovieElementsPerRow = 5, MovieElementsMaxPerPage = 24, MovieWidthSlot = 120, MovieHeightSlot = 150;
        public int SnapShotItemsPerRow = 4, SnapShotRowIndexContent, SnapShotColumnIndexContent, SnapShotRowIndexActive, SnapShotColumnIndexActive;
        public bool ActiveSearching, ChecKTarget, Searching, SetupExicution, ExcuteUpdate, BreakeEpisode;
        public string GlobalURL, PARENTURL, ActiveSearch, ViewingType, uptodate = "Not Checked";
        private const string ItemsFoundDefaultText = " Items Found", APPVersion = "1.0";
        /// <summary>The folders of saved playlists and of the update's data files.</summary>
        public static readonly string MSSDF = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSSData\\";
        /// <summary>
        /// Both folders sit under the user's Personal folder and end in a backslash, so file names
        /// are appended directly, as in MSEDF + "UAL.MSED".
        /// </summary>
        public static readonly string MSEDF = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\";
        #endregion

        public MediaStreamer()
        {
            InitializeComponent();
            // Under Mono, InvokeRequired follows the thread that created a control's handle, and a
            // hidden control gets none until shown: the hidden ones that worker threads show get
            // theirs here, on the UI thread, so their safe calls marshal as they should.
            foreach (Control Hidden in new Control[] { resultProgressControl, DialogBox }) { Hidden.Handle.ToString(); }
            // The load screen is up before MediaStreamer_Load runs; setup goes on while it shows.
            LoadScreen.Show();
        }

        /// <summary>The start settings: the site templates, the sort values and the first section.</summary>
        private void MediaStreammerSettings()
        {
            // The lines below read www_1channel's sort labels and URL, so SETTEMPLATE_1channel has
            // to fill them before this point.
            SETTEMPLATE_1channel();
            youtube.SiteName = "YouTube";
            // The YouTube template's sort values are fragments that start with '=', and its page
            // count starts at 1.
            youtube.SortURLLabelRelease = "=published";
            youtube.SortURLLabelRatting = "=rating";
            youtube.ItemsClass = "=relevance";
            youtube.ResultHTMLTag = "";
            youtube.PageNumber = 1;
            // The sort tags start from www_1channel's labels, which matches ActiveTemplate being
            // set to that template below.
            SortByTag.SortBy_Release_Date = www_1channel.SortURLLabelRelease;
            SortByTag.SortBy_Ratting = www_1channel.SortURLLabelRatting;
            ActiveTemplate = www_1channel;
            PARENTURL = www_1channel.ContentTypeWebSiteURL;
            ViewingType = ContentClass.Movie;
        }

        /// <summary>Shows the first address of each ad list the update delivered.</summary>
        private void LoadAdList()
        {
            // LoadFileAdList gets both ad files; each list is checked for items before index 0 is
            // read, so an empty list leaves its ad browser where it was.
            LoadFileAdList(MSEDF + "UAL.MSED", MSEDF + "UAL2.MSED");
            if (URLADS.Count > 0) Ad1Browser.Navigate(URLADS[0]);
            if (URLADS2.Count > 0) Ad2Browser.Navigate(URLADS2[0]);
        }

        /// <summary>
        /// Sets the load screen's progress value. Off the UI thread it re-runs itself through
        /// Invoke on the form, which works because the load screen is created with the form. Any
        /// exception is swallowed, so a failed progress update never stops setup.
        /// </summary>
        private void LoadValeSafeCall(int Value)
        {
            try
            {
                if (LoadScreen.InvokeRequired)
                {
                    SetLoadValue d = new SetLoadValue(LoadValeSafeCall);
                    this.Invoke(d, new object[] { Value });
                }
                else
                {
                    LoadScreen.progressBarX1.Value = Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>Closes the load screen and brings the main window up.</summary>
        private void WindowStateSafeCall(bool Show)
        {
            try
            {
                // Off the UI thread it re-runs itself through Invoke with the same argument; when
                // Show is false, nothing happens.
                if (this.InvokeRequired)
                {
                    SetWindowState d = new SetWindowState(WindowStateSafeCall);
                    this.Invoke(d, new object[] { Show });
                }
                else if (Show)
                {
                    WindowState = FormWindowState.Normal;
                    Activate();
                    // Closed last, after the main window has been restored and activated.
                    LoadScreen.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the chosen episode's text, and the link held in its Tag, into the viewed item's
        /// properties. With nothing selected the cast gives null; the exception that follows is
        /// swallowed, and the previous episode stays set.
        /// </summary>
        private void EpisodeItem_Click(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem Episode = InfoSplash.EpisodeList.SelectedItem as ComboBoxItem;
                ViewingMedia.PropertieSettings.Episode = Episode.Text;
                ViewingMedia.PropertieSettings.Episode_Link = Episode.Tag.ToString();
            }
            catch
            {
            }
        }

        /// <summary>Renames a playlist from the PlayListName box, with the checks of create, then saves.</summary>
        private void RenamePlaylist(object sender, EventArgs e)
        {
            try
            {
                // The button's Tag holds "controlName|playlistName": split[0] finds the control
                // and the menu items, and split[1] finds the playlist being renamed. For example,
                // a Tag of "PL3|Old" renamed to "New" becomes "PL3|New".
                ButtonX Rename = sender as ButtonX;
                string[] split = Rename.Tag.ToString().Split('|');
                if (PlayListName.Text == "")
                {
                    DialogBox.ShowDialogMessage("Please enter a name for this playlist", false);
                }
                else if (Playlist.Any(x => x.PlayListName == PlayListName.Text))
                {
                    DialogBox.ShowDialogMessage("A playlist by that name already exist", false);
                }
                else
                {
                    // Finds the entry by its old name; the duplicate check above has already made
                    // sure the new name is not taken.
                    Playlist.First(x => x.PlayListName == split[1]).PlayListName = PlayListName.Text;
                    PlayListControl container = PlaylistContainer.Controls.Find(split[0], true).FirstOrDefault() as PlayListControl;
                    container.PlayListTitle.TitleText = PlayListName.Text;
                    // The Tag is rewritten so that the next rename finds the playlist by its new
                    // name.
                    Rename.Tag = split[0] + "|" + PlayListName.Text;
                    foreach (TabItem tab in container.PlayListItemTabsContainer.Tabs)
                    {
                        foreach (ContainerControls item in tab.AttachedControl.Controls.OfType<ContainerControls>())
                        {
                            // The remove buttons on every item in every tab carry the same Tag, so
                            // they follow the rename as well.
                            item.ContainerControlRemovePlayList.Tag = Rename.Tag;
                            item.ContainerControlRemovePlayListItem.Tag = Rename.Tag;
                        }
                    }
                    // Menu entries are keyed by the control name plus "S" in the streaming menu
                    // and plus "V" in the viewing menu; the null check skips a menu that has no
                    // such entry.
                    foreach (ButtonItem menu in new[] { PlaylistAddMeStreamingMedia.SubItems[split[0] + "S"], PlaylistaddmeplayList.SubItems[split[0] + "V"] })
                    {
                        if (menu != null) menu.Text = PlayListName.Text;
                    }
                    // Saves only after a rename succeeds; an empty or duplicate name shows a
                    // message and saves nothing.
                    SavePlaylist();
                }
            }
            catch
            {
            }
        }

        /// <summary>Writes the embed page of the stream being played, for the player to show.</summary>
        private void WriteEnbedMedia(object sender, EventArgs e)
        {
            // Music streams are YouTube videos, embedded by the ID kept in Info_Link; any other
            // stream embeds the address the background browser has just loaded.
            string Source = ViewingType == ContentClass.Music
                ? "http://www.youtube.com/embed/" + StreamingMedia.PropertieSettings.Info_Link
                : BackgroundWebBrower.Url.ToString();
            // CreateDirectory does nothing if the folder already exists, and it lets the write
            // succeed when the folder is not there yet.
            Directory.CreateDirectory(Path.GetDirectoryName(mediaPlayer1.EnbedPage));
            // The page is a single full-window iframe with no margin, so the player shows only the
            // stream.
            File.WriteAllText(mediaPlayer1.EnbedPage, "<html><head><title>" + StreamingMedia.PropertieSettings.Title + "</title></head><body style=\"margin:0\"><iframe src=\"" + Source + "\" width=\"100%\" height=\"100%\" frameborder=\"0\" allowfullscreen></iframe></body></html>");
        }

        /// <summary>
        /// The update answer goes to updater("send"); any other page is the stream link being
        /// tried, which is played, and the next Refresh Stream tries the link after it.
        /// </summary>
        private void BackgroundWebBrower_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (ExcuteUpdate)
                {
                    updater("send");
                }
                else
                {
                    // Counted before the embed page is written, so IndexCount has already moved
                    // past this link when playback starts.
                    IndexCount++;
                    WriteEnbedMedia(sender, e);
                    mediaPlayer1.VideoMediaType(MediaPlayerControl.cs.MediaPlayer.TypeOfMedia.Enbed);
                    if (InfoSplash != null)
                    {
                        // Only when the info splash exists; otherwise only the local searching
                        // indicators below are hidden.
                        InfoSplashStreamSearchingSafeCall(false);
                    }
                    StreamSearchingLocal.Visible = false;
                    RefreshStreamSearch.Visible = false;
                }
            }
            catch
            {
            }
        }
    }
}
