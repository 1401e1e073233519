/*
 * Restores saved playlists from a binary file into playlist controls and menu entries, adds the
 * title currently being streamed or viewed to a chosen playlist, plays a playlist item, and checks
 * a remote version number to download updated data files. The pieces are joined by control names:
 * each playlist control is named like "Playlist3", its two menu buttons carry that name plus "S"
 * or "V", and button tags carry the name so handlers can find the container with Controls.Find.
 * The handlers share form state, chiefly Playlist, StreamingMedia and ViewingMedia settings,
 * ViewingType, ExcuteUpdate, datecode and updatecode. The update check runs in two calls: updater
 * with "request" starts navigation in the background browser, and updater with "send" reads the
 * address that browser ended on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;
using Google.YouTube;
using Google.GData.Client;
using WatiN.Core;
using System.Runtime.Serialization.Formatters.Binary;
using playlistmanifest;



namespace MediaStreamer
{
    public partial class MediaStreamer : Office2007RibbonForm
    {
        /// <summary>
        /// Rebuilds the playlist UI from the saved file in two passes: the first creates one
        /// playlist control and two menu buttons per saved playlist, the second adds one tab per
        /// saved item to the control whose name matches that item's PlayListName. The second pass
        /// must come after the first, because it looks containers up by name.
        /// </summary>
        public void LoadPlaylist()
        {
            try
            {
                // With no saved file nothing is loaded and no message is shown.
                if (File.Exists(MSSDF + "PLL2.MSED"))
                {
                    SavePlayList SLIST = new SavePlayList();
                    var fileStream = new FileStream(MSSDF + "PLL2.MSED", FileMode.Open, FileAccess.Read);
                    // The rebuild sits in the finally block, so it runs only after the stream has
                    // been closed.
                    try
                    {
                        var binaryFormatter = new BinaryFormatter();
                        SLIST = (SavePlayList)binaryFormatter.Deserialize(fileStream);
                    }
                    finally
                    {
                        fileStream.Close();
                        // The in-memory list is replaced with the saved one, not merged with it.
                        Playlist = SLIST.PlayList;
                        foreach (MediaStreamer.PlayListProperties pl in Playlist)
                        {
                            #region Creates user add data lists to MediaStreamer Form
                            PlaylistItemContainer.cs.PlayListControl control = new PlaylistItemContainer.cs.PlayListControl();
                            control.Name = pl.PlayListControlName;
                            // The control name must be "Playlist" followed by an integer, e.g.
                            // "Playlist3" gives 3; any other form throws, and the outer catch then
                            // stops loading the remaining playlists.
                            int PlayistNum = int.Parse(pl.PlayListControlName.Replace("Playlist", ""));
                            // The manifest counter is raised one step at a time until it reaches
                            // the saved number, e.g. loading Playlist2 then Playlist5 leaves it at
                            // 5; it is never lowered.
                            while (ManifestPlaylist.GetManifestValue < PlayistNum)
                            {
                                // Getting proper current number for manfiest loaded from saved file.
                                ManifestPlaylist.IncrementManifest();
                            }
                            control.Dock = DockStyle.Top;
                            control.PlayListTitle.TitleText = pl.PlayListName;

                            // Event handler for Selected Tab Change.
                            control.PlayListItemTabsContainer.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(PlayListItemTabsContainer_SelectedTabChanged);
                            // The tag holds "controlName|playlistName", e.g.
                            // "Playlist3|Favorites", for the rename handler to read.
                            control.RenamePlaylist.Tag = control.Name + "|" + pl.PlayListName;

                            // Event Handler for Playlist Rename.
                            control.RenamePlaylist.Click += new EventHandler(RenamePlaylist);

                            // Functions necessary to Manage TV Shows and Movies Playlist.
                            PlaylistContainer.Controls.Add(control);
                            // The "S" button adds the title being streamed;
                            // PlaylistSelection_Click reads the last letter of the name to choose
                            // its source.
                            DevComponents.DotNetBar.ButtonItem BI = new DevComponents.DotNetBar.ButtonItem();
                            BI.Text = pl.PlayListName;
                            BI.Name = control.Name + "S";
                            BI.Click += new EventHandler(PlaylistSelection_Click);

                            // The view button is cloned from the stream button, then the final "S"
                            // of its name is swapped for "V", e.g. "Playlist3S" becomes
                            // "Playlist3V".
                            DevComponents.DotNetBar.ButtonItem BIVIEW = BI.Clone() as DevComponents.DotNetBar.ButtonItem;
                            BIVIEW.Name = BIVIEW.Name.Substring(0, BIVIEW.Name.Length - 1) + "V";

                            // The two buttons go into two different menus, so each playlist can be
                            // reached from both the streaming side and the viewing side.
                            PlaylistAddMeStreamingMedia.SubItems.Add(BI);
                            PlaylistaddmeplayList.SubItems.Add(BIVIEW);
                            #endregion
                        }
                        #region Loading Playlist Data
                        // Each saved item names its playlist control; if none matches,
                        // PlayListcontainer is null and the next line throws into the outer catch.
                        foreach (MovieBlock.cs.MovieBlockcontainerPlaylist.Propertie mode in SLIST.MoviePlayListProperties)
                        {
                            PlaylistItemContainer.cs.PlayListControl PlayListcontainer = PlaylistContainer.Controls.Find(mode.PlayListName, true).FirstOrDefault() as PlaylistItemContainer.cs.PlayListControl;
                            // The tab text is the title and the episode joined by one space.
                            DevComponents.DotNetBar.TabItem tabItem = PlayListcontainer.PlayListItemTabsContainer.CreateTab(mode.Title + " " + mode.Episode);

                            // The tab tag holds the link that WatchPlayListItem_Click later sends
                            // for lookup: Info_Link for movies, Episode_Link for TV shows and
                            // music; other content types leave the tag unset.
                            if (mode.ContentType == ContentClass.Movie)
                            {
                                tabItem.Tag = mode.Info_Link;
                            }
                            if (mode.ContentType == ContentClass.TV_Show)
                            {
                                tabItem.Tag = mode.Episode_Link;
                            }
                            if (mode.ContentType == ContentClass.Music)
                            {
                                tabItem.Tag = mode.Episode_Link;
                            }
                            
                            DevComponents.DotNetBar.TabControlPanel tabPanel = (DevComponents.DotNetBar.TabControlPanel)tabItem.AttachedControl;
                            PlaylistItemContainer.cs.ContainerControls controls = new PlaylistItemContainer.cs.ContainerControls();
                            controls.MovieProperties = mode;
                            controls.ContainerControlDiscription.Text = mode.Discription;
                            controls.ContainerControlReleaseDate.Text = "Release Date: " + mode.ReleaseDate;
                            controls.ContainerControlRunTime.Text = "Run Time: " + mode.RunTime;
                            // Each restored item's picture is fetched again from its stored URL,
                            // one call per item during load.
                            controls.MoviePic.BackgroundImage = GetImageFromUrl(mode.ImageUrl);
                            controls.ContainerControlRemovePlayList.Click += new EventHandler(RemovePlayList_Click);
                            // Both remove buttons get the same "controlName|playlistTitle" tag, so
                            // their handlers can tell which playlist they belong to.
                            controls.ContainerControlRemovePlayList.Tag = PlayListcontainer.Name + "|" + PlayListcontainer.PlayListTitle.TitleText;
                            controls.ContainerControlRemovePlayListItem.Tag = PlayListcontainer.Name + "|" + PlayListcontainer.PlayListTitle.TitleText;
                            controls.ContainerControlRemovePlayListItem.Click += new EventHandler(RemovePlayListItem_Click);
                            

                            #region Draging and dropping item evenets.
                            controls.ContainerControlWatchPlayListItem.MouseEnter += new EventHandler(Playlist_MouseEnter);
                            // The watch button tag holds only the control name, which
                            // WatchPlayListItem_Click uses to find the container.
                            controls.ContainerControlWatchPlayListItem.Tag = PlayListcontainer.Name;
                            #endregion

                            controls.ContainerControlWatchPlayListItem.Click += new EventHandler(WatchPlayListItem_Click);

                            tabPanel.Controls.Add(controls);
                        }
                                #endregion
                    }
                }
            }
            catch
            {
                // Any failure in parsing, lookup or image loading ends the load here; controls
                // added before the failure stay on the form.
                DialogBox.ShowDialogMessage("The saved playlists could not be loaded", false);
            }
        }
        /// <summary>
        /// Plays the item in the selected tab of the playlist named by the button's tag. Movies and
        /// TV shows are handed to ManageMedia on the thread pool to look up links, while music is
        /// embedded straight away on the calling thread.
        /// </summary>
        private void WatchPlayListItem_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.ButtonX btn = sender as DevComponents.DotNetBar.ButtonX;
                // Spaces in the tag are turned into underscores before the lookup, e.g. "My List"
                // searches for "My_List"; names of the form "PlaylistN" pass through unchanged.
                PlaylistItemContainer.cs.PlayListControl container = Controls.Find(btn.Tag.ToString().Replace(" ", "_"), true).FirstOrDefault() as PlaylistItemContainer.cs.PlayListControl;
                DevComponents.DotNetBar.TabControlPanel panel = container.PlayListItemTabsContainer.SelectedPanel;

                // The item is taken from the container's selected tab; First throws when that
                // panel holds no item, and the empty catch then swallows it.
                PlaylistItemContainer.cs.ContainerControls item = panel.Controls.OfType<PlaylistItemContainer.cs.ContainerControls>().First();
                // The clicked item becomes the one viewed, as hovering its Watch button makes it,
                // so the stream takes its settings.
                ViewingMedia.PropertieSettings = item.MovieProperties;

                // For movies and TV shows the link to look up comes from the selected tab's Tag,
                // set when the tab was created.
                string availabletogo = "";

                // Set the Class Type For movies.
                if (item.MovieProperties.ContentType == ContentClass.Movie)
                {

                    StreamSearchingLocal.Visible = true;
                    ViewingType = ViewingMedia.PropertieSettings.ContentType;
                    availabletogo = container.PlayListItemTabsContainer.SelectedTab.Tag.ToString();


                    StreamingMedia.PropertieSettings = ViewingMedia.PropertieSettings;
                    // The command string is the fixed prefix plus the link, e.g. "GETLINKS - "
                    // followed by the Info_Link; the search indicator is shown here but not hidden
                    // in this method.
                    ThreadPool.QueueUserWorkItem(ManageMedia, "GETLINKS - " + availabletogo);

                }
                // Set the Class Type for Tv Shows.
                if (item.MovieProperties.ContentType == ContentClass.TV_Show)
                {

                    // Same steps as for movies; only the kind of link stored in the tab tag
                    // differs.
                    StreamSearchingLocal.Visible = true;
                    ViewingType = ViewingMedia.PropertieSettings.ContentType;
                    availabletogo = container.PlayListItemTabsContainer.SelectedTab.Tag.ToString();


                    StreamingMedia.PropertieSettings = ViewingMedia.PropertieSettings;
                    ThreadPool.QueueUserWorkItem(ManageMedia, "GETLINKS - " + availabletogo);
                }
                // Set the Class Type for Music.
                if (item.MovieProperties.ContentType == ContentClass.Music)
                {
                    StreamSearchingLocal.Visible = true;
                    // Music needs no link search: progress is set halfway, the embed is written,
                    // the player switches to embed mode, and the indicator is hidden and reset to
                    // 0, all before returning.
                    StreamSearchingLocal.progressBarX1.Value = 50;

                    StreamingMedia.PropertieSettings = item.MovieProperties;
                    ViewingType = item.MovieProperties.ContentType;
                    // Called directly as a method, with null sender and event arguments.
                    WriteEnbedMedia(null, null);
                    mediaPlayer1.VideoMediaType(MediaPlayerControl.cs.MediaPlayer.TypeOfMedia.Enbed);
                    StreamSearchingLocal.Visible = false;
                    StreamSearchingLocal.progressBarX1.Value = 0;
                }

            }
            catch { }
        }
        /// <summary>
        /// Adds a title to the playlist whose display name is the clicked button's text. The last
        /// letter of the button name chooses the source: "S" takes StreamingMedia settings and "V"
        /// takes ViewingMedia settings. A new tab with an item panel is built, the title key is
        /// recorded in the playlist's title list, and the playlists are saved.
        /// </summary>
        private void PlaylistSelection_Click(object sender, EventArgs e)
        {
            try
            {
                bool Exist = false;
                // If no playlist name matches, properties stays a fresh instance and container
                // stays null, so any attempt to add ends in the catch's message.
                MediaStreamer.PlayListProperties properties = new PlayListProperties();
                DevComponents.DotNetBar.ButtonItem current = sender as DevComponents.DotNetBar.ButtonItem;
                string PlaylistName = current.Text;
                PlaylistItemContainer.cs.PlayListControl container = null;
                // E.g. a button named "Playlist3S" gives "S".
                string checkstring = current.Name.Substring(current.Name.Length - 1, 1);

                bool continueon = true;

                foreach (MediaStreamer.PlayListProperties PL in Playlist)
                {
                    // Playlists are matched by display name and the first match wins.
                    if (PL.PlayListName == PlaylistName)
                    {
                        properties = PL;
                        container = Controls.Find(properties.PlayListControlName, true).FirstOrDefault() as PlaylistItemContainer.cs.PlayListControl;

                        break;
                    }
                }

                if (properties.PlayListTitles != null)
                {
                    foreach (string pt in properties.PlayListTitles)
                    {
                        if (checkstring == "S")
                        {
                            // The duplicate key is title and episode joined with no separator,
                            // e.g. "Show" and "S01E02" give "ShowS01E02"; the same form is stored
                            // after a successful add.
                            if (pt == StreamingMedia.PropertieSettings.Title + StreamingMedia.PropertieSettings.Episode)
                            {
                                DialogBox.ShowDialogMessage("Title alread exist", false);
                                Exist = true;
                                break;
                            }
                            else
                            {
                                Exist = false;
                            }
                        }
                        if (checkstring == "V")
                        {
                            if (pt == ViewingMedia.PropertieSettings.Title + ViewingMedia.PropertieSettings.Episode)
                            {
                                DialogBox.ShowDialogMessage("Title already exist", false);
                                Exist = true;
                                break;
                            }
                            else
                            {
                                Exist = false;

                                // A TV show in view mode must have an episode chosen; without one,
                                // continueon blocks the add below.
                                if (ViewingMedia.PropertieSettings.ContentType == ContentClass.TV_Show)
                                {
                                    if (ViewingMedia.PropertieSettings.Episode == "" || ViewingMedia.PropertieSettings.Episode == null)
                                    {
                                        DialogBox.ShowDialogMessage("Please select a episode in order for this title to be added to the playlist", false);
                                        continueon = false;
                                        break;
                                    }
                                    else
                                    {
                                        continueon = true;
                                    }
                                }
                            }
                        }
                    }
                }



                // Add title to current playlist.
                if (!Exist & continueon)
                {

                    // Stream mode adds only when Info_Link is non-empty, whatever the content
                    // type; otherwise the user is told there is nothing to add.
                    if (checkstring == "S")
                    {
                        if (!string.IsNullOrEmpty(StreamingMedia.PropertieSettings.Info_Link) && StreamingMedia.PropertieSettings.Info_Link != "")
                        {

                            // The tab text here joins title and episode with two spaces.
                            DevComponents.DotNetBar.TabItem tabItem = container.PlayListItemTabsContainer.CreateTab(StreamingMedia.PropertieSettings.Title + "  " + StreamingMedia.PropertieSettings.Episode);

                            if (StreamingMedia.PropertieSettings.ContentType == ContentClass.Movie)
                            {
                                tabItem.Tag = StreamingMedia.PropertieSettings.Info_Link;
                            }
                            if (StreamingMedia.PropertieSettings.ContentType == ContentClass.TV_Show)
                            {
                                tabItem.Tag = StreamingMedia.PropertieSettings.Episode_Link;
                            }
                            if (StreamingMedia.PropertieSettings.ContentType == ContentClass.Music)
                            {
                                tabItem.Tag = StreamingMedia.PropertieSettings.Episode_Link;
                            }
                            DevComponents.DotNetBar.TabControlPanel tabPanel = (DevComponents.DotNetBar.TabControlPanel)tabItem.AttachedControl;
                            // The panel and the watch button both raise Playlist_MouseEnter.
                            tabPanel.MouseEnter += new EventHandler(Playlist_MouseEnter);
                            PlaylistItemContainer.cs.ContainerControls controls = new PlaylistItemContainer.cs.ContainerControls();
                            controls.ContainerControlRemovePlayList.Click += new EventHandler(RemovePlayList_Click);
                            controls.ContainerControlRemovePlayList.Tag = container.Name + "|" + container.PlayListTitle.TitleText;
                            controls.ContainerControlRemovePlayListItem.Tag = container.Name + "|" + container.PlayListTitle.TitleText;
                            controls.ContainerControlRemovePlayListItem.Click += new EventHandler(RemovePlayListItem_Click);
                            controls.ContainerControlWatchPlayListItem.Tag = container.Name;
                            controls.ContainerControlWatchPlayListItem.Click += new EventHandler(WatchPlayListItem_Click);
                            controls.ContainerControlWatchPlayListItem.MouseEnter += new EventHandler(Playlist_MouseEnter);

                            // The picture comes from the thumbnail already held in memory, so no
                            // download is needed here.
                            controls.MoviePic.BackgroundImage = StreamingMedia.PropertieSettings.Thumbnail;
                            controls.ContainerControlDiscription.Text = StreamingMedia.PropertieSettings.Discription;
                            controls.ContainerControlReleaseDate.Text = "Release Date: " + StreamingMedia.PropertieSettings.ReleaseDate;
                            controls.ContainerControlRunTime.Text = "Run Time: " + StreamingMedia.PropertieSettings.RunTime;
                            controls.MovieProperties = StreamingMedia.PropertieSettings;
                            // The item tag defaults to Info_Link and becomes Episode_Link only
                            // when the current ViewingType is Music, rather than the streamed
                            // item's own content type.
                            controls.Tag = StreamingMedia.PropertieSettings.Info_Link;
                            if (ViewingType == ContentClass.Music)
                            {
                                controls.Tag = StreamingMedia.PropertieSettings.Episode_Link;
                            }

                            // The container name, e.g. "Playlist3", is stored with the item so
                            // LoadPlaylist can find the right control after a restart.
                            controls.MovieProperties.PlayListName = container.Name;

                            tabPanel.Controls.Add(controls);


                            // Add this title to the titlelist

                            properties.PlayListTitles.Add(StreamingMedia.PropertieSettings.Title + StreamingMedia.PropertieSettings.Episode);


                            // Save the playlist after add has been completed.
                            SavePlaylist();
                            // The save has already run when this message appears.
                            DialogBox.ShowDialogMessage(StreamingMedia.PropertieSettings.Title + "  Has been added to playlist " + properties.PlayListName, false);
                        }


                        else
                        {
                            DialogBox.ShowDialogMessage("Title could not be added to playlist because there is no title avaliable to add to playlist", false);
                        }
                    }
                    // View mode has no link check; the tab tag follows the same rule by content
                    // type as in stream mode.
                    if (checkstring == "V")
                    {
                        DevComponents.DotNetBar.TabItem tabItem = container.PlayListItemTabsContainer.CreateTab(ViewingMedia.PropertieSettings.Title + " " + ViewingMedia.PropertieSettings.Episode);
                        DevComponents.DotNetBar.TabControlPanel tabPanel = (DevComponents.DotNetBar.TabControlPanel)tabItem.AttachedControl;
                        tabPanel.MouseEnter += new EventHandler(Playlist_MouseEnter);
                        PlaylistItemContainer.cs.ContainerControls controls = new PlaylistItemContainer.cs.ContainerControls();

                        // Create Tag path for the file.
                        if (ViewingMedia.PropertieSettings.ContentType == ContentClass.Movie)
                        {
                            tabItem.Tag = ViewingMedia.PropertieSettings.Info_Link;
                        }
                        else if (ViewingMedia.PropertieSettings.ContentType == ContentClass.TV_Show)
                        {
                            tabItem.Tag = ViewingMedia.PropertieSettings.Episode_Link;
                        }
                        else if (ViewingMedia.PropertieSettings.ContentType == ContentClass.Music)
                        {
                            tabItem.Tag = ViewingMedia.PropertieSettings.Episode_Link;
                        }


                        controls.ContainerControlRemovePlayList.Click += new EventHandler(RemovePlayList_Click);
                        controls.ContainerControlRemovePlayList.Tag = container.Name + "|" + container.PlayListTitle.TitleText;
                        controls.ContainerControlRemovePlayListItem.Tag = container.Name + "|" + container.PlayListTitle.TitleText;
                        controls.ContainerControlRemovePlayListItem.Click += new EventHandler(RemovePlayListItem_Click);
                        controls.ContainerControlWatchPlayListItem.Tag = container.Name;
                        controls.ContainerControlWatchPlayListItem.Click += new EventHandler(WatchPlayListItem_Click);
                        controls.ContainerControlWatchPlayListItem.MouseEnter += new EventHandler(Playlist_MouseEnter);

                        controls.MovieProperties.Title = ViewingMedia.PropertieSettings.Title;
                        controls.MoviePic.BackgroundImage = ViewingMedia.PropertieSettings.Thumbnail;
                        controls.ContainerControlDiscription.Text = ViewingMedia.PropertieSettings.Discription;
                        controls.ContainerControlReleaseDate.Text = "Release Date: " + ViewingMedia.PropertieSettings.ReleaseDate;
                        controls.ContainerControlRunTime.Text = "Run Time: " + ViewingMedia.PropertieSettings.RunTime;
                        controls.Tag = ViewingMedia.PropertieSettings.Info_Link;
                        // The item's properties become the viewed settings, and the playlist name
                        // is then stamped on them for saving.
                        controls.MovieProperties = ViewingMedia.PropertieSettings;
                        controls.MovieProperties.PlayListName = container.Name;
                        tabPanel.Controls.Add(controls);


                        // Add this title to the titlelist
                        properties.PlayListTitles.Add(ViewingMedia.PropertieSettings.Title + ViewingMedia.PropertieSettings.Episode);


                        // Save the playlist after add has been completed.
                        SavePlaylist();
                        // The message uses the same wording as the stream-mode confirmation.
                        DialogBox.ShowDialogMessage(ViewingMedia.PropertieSettings.Title + "  Has been added to playlist " + properties.PlayListName, false);
                    }
                }
            }
            catch
            {
                // Any exception, including a null container, ends up as this single message.
                DialogBox.ShowDialogMessage("Title could not be added to playlist", false);
            }
        }


        /// <summary>
        /// Makes sure the application's folders under the user's Documents folder exist, reads the
        /// stored update number, then either starts a version request ("request") or acts on the
        /// server's answer ("send"). When the answer differs from the stored number, the data files
        /// are downloaded and the new number is stored.
        /// </summary>
        public void updater(string request)
        {
            try
            {
                #region Check For Applictation Dependeied Directories
                // Subfolders are created only when the main folder is missing.
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer"))
                {
                    // Create Application Directory.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer");
                    // Create Application Update Versioning Directory..
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MS Updates");

                    // Create Encoded Data File Directory.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData");

                    // Create Saved Save File Directory..
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSSData");
                    // Create Web Image View Directory.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSWData");
                }
                // The stored number is kept encoded; it is decoded and parsed into datecode, and
                // if the file is missing datecode keeps its current value.
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MS Updates\\" + "MSUD.MSED"))
                {
                    using (StreamReader reader = new StreamReader((Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MS Updates\\" + "MSUD.MSED")))
                    {
                        string readfirstupdateno = Encoder.DecodeString(reader.ReadToEnd());
                        datecode = int.Parse(readfirstupdateno);
                    }
                }
                #endregion
                // A request only starts navigation; the answer is read by a later call with
                // "send".
                if (request == "request")
                {
                    ExcuteUpdate = true;
                    BackgroundWebBrower.Navigate(new Uri("http://www.media-updates.example/update/updateMSSE.php"));
                }
                if (request == "send")
                {
                    // If the browser is still on the request address there is no answer yet, so
                    // nothing is compared, but the flag is still cleared and progress still
                    // advances.
                    string AnswerUrl = BackgroundWebBrower.Url.ToString();
                    if (AnswerUrl == "http://www.media-updates.example/update/updateMSSE.php")
                    {
                    }
                    else
                    {
                        // The fixed prefix ending in "Result=" is stripped, so an answer ending
                        // "Result=42" leaves "42", and updatecode becomes 42.
                        string AnswerVersion = AnswerUrl.Replace("http://www.media-updates.example/updateMSSE.php?Result=", "");
                        updatecode = int.Parse(AnswerVersion);

                        // Compare version code from internet and local file if the same then there is nothing to update.
                        if (updatecode == datecode)
                        {
                            uptodate = "No New Updates";
                        }
                        else
                        {
                            #region Application updates
                            // Write update version number to local update versioning file.
                            datecode = updatecode;
                            // The version is written only after every file has arrived, so a failed
                            // download keeps the stored version.
                            using (WebClient download = new WebClient())
                            {
                                // The eleven files are fetched one after another into the data
                                // folder, overwriting existing copies; a failure stops the
                                // remaining downloads and goes to the catch.
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPUALUPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "UAL.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPUAL2UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "UAL2.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPNAVA1UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "NavaMediaPL.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPNAVA2UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "NavaMediaPLEx.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT1UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT1W.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT2UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT2H.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT3UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT3L.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT4UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT4L.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT5UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT5W.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT6UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT6H.MSED"));
                                download.DownloadFile("http://www.media-updates.example/MediaStreamer/Update/APPADUPDATE/APPYT7UPDATE.MSED", (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MSEData\\" + "YT7.MSED"));
                            }

                            // The new number is written encoded, in the same form the read above
                            // decodes.
                            StreamWriter writer = new StreamWriter((Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Media Streamer\\MS Updates\\" + "MSUD.MSED"));
                            writer.Write(Encoder.EncodeString(datecode.ToString()));
                            writer.Close();
                            writer.Dispose();
                            #endregion
                            // Set update status to updated
                            uptodate = "Updated";
                            // The calling thread pauses five seconds before the load screen is
                            // closed and the restart message is shown.
                            Thread.Sleep(5000);
                            LoadScreen.Close();
                            LoadScreen.Dispose();
                            DialogBox.ShowDialogMessage("Media Streamer has been updated and needs to be relaunched Please click ok and restart Media Streamer", true);
                        }

                    }
                    // Set the internal access variable to false.
                    ExcuteUpdate = false;
                    // Progress advances by 10 after every "send" call that doesn't throw, whether
                    // or not an update was found.
                    LoadScreen.progressBarX1.Value = LoadScreen.progressBarX1.Value + 10;

                }
            }
            catch
            {
                // A failed check or download ends the update too, so the background browser plays
                // streams again.
                ExcuteUpdate = false;
            }
        }
        /// <summary>
        /// Starts the same version request as updater("request"), but without the folder check or
        /// reading the stored number.
        /// </summary>
        private void CheckForUpdates()
        {
            try
            {
                ExcuteUpdate = true;
                BackgroundWebBrower.Navigate(new Uri("http://www.media-updates.example/update/updateMSSE.php"));
            }
            catch { }
        }
        /// <summary>
        /// Startup sequence: flags setup mode, asks for an update check, and applies the saved
        /// settings only while the load screen is still visible.
        /// </summary>
        private void ApplicationLauncer()
        {
            try
            {
                // This set variable is used to determine weather or not to run saved event handlers during startup.
                SetupExicution = true;

                // Requests a check for application updates before load.
                updater("request");
                // Each step adds 15 to the load screen's progress, so a visible load screen gains
                // 45 here before the "send" step adds its 10.
                LoadScreen.progressBarX1.Value = LoadScreen.progressBarX1.Value + 15;
                if (LoadScreen.Visible == true)
                {
                    // The update flag is set again before the settings are applied.
                    ExcuteUpdate = true;
                    LoadScreen.progressBarX1.Value = LoadScreen.progressBarX1.Value + 15;

                    // Launches the classic settings of the MediaStreamer application.
                    MediaStreammerSettings();
                    
                    LoadScreen.progressBarX1.Value = LoadScreen.progressBarX1.Value + 15;
                }

            }
            catch { }
        }


       
        /// <summary>
        /// When the "Search" tab is selected, ViewingType is copied from the section label; label
        /// text that matches none of the three content classes leaves ViewingType unchanged.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            try
            {
                // Title Bar Selected Tab change.
                if (UserControls.SelectedTab.Text == "Search")
                {
                    // Checks container to determine which container to implament enhance search for.
                    if (SectionLabel.Text == ContentClass.Movie)
                    {
                        ViewingType = ContentClass.Movie;
                    }
                    if (SectionLabel.Text == ContentClass.TV_Show)
                    {
                        ViewingType = ContentClass.TV_Show;
                    }
                    if (SectionLabel.Text == ContentClass.Music)
                    {
                        ViewingType = ContentClass.Music;
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// Disposes the load screen if there is one, then ends the whole process with exit code 0,
        /// which also stops any thread pool work still running.
        /// </summary>
        private void MediaStreamer_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                if (LoadScreen != null)
                {
                    LoadScreen.Dispose();
                }

                System.Environment.Exit(0);
            }
            catch { }
        }
        
        /// <summary>
        /// Shows the version as APPVersion, a dot and the last update number, then the update
        /// status, e.g. updatecode 42 gives "….42 - No New Updates".
        /// </summary>
        private void About_Click(object sender, EventArgs e)
        {
            try
            {
                DialogBox.ShowDialogMessage("Media Streamer Version " + APPVersion + "." + updatecode + " - " + uptodate, false);
            }
            catch { }
        }
        /// <summary>
        /// Opens the help page in Internet Explorer through WatiN without waiting for it to load.
        /// </summary>
        private void Help_Click(object sender, EventArgs e)
        {
            try
            {
                IE OPEN_IE = new IE();
                OPEN_IE.GoToNoWait("http://www.media-updates.example/MediaStreamer/Help/Help.php");
            }
            catch { }
        }
        /// <summary>
        /// Sets the update flag, then starts the same request that updater("request") sends.
        /// </summary>
        private void UpdateAPP_Click(object sender, EventArgs e)
        {
            try
            {
                ExcuteUpdate = true;
                updater("request");
            }
            catch { }
        }
        /// <summary>
        /// Disposes the main form.
        /// </summary>
        private void CloseProgram_Click(object sender, EventArgs e)
        {
            try
            {
                Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Refreshes the movie list only when no search is running: the list refresh runs right
        /// away, then the movie fetch is queued on the thread pool with the refresh command.
        /// </summary>
        private void pageNavigator_NavigateToday(object sender, EventArgs e)
        {
            try
            {
                if (ActiveSearching == false)
                {
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.RefreshMovies);
                }
                else DialogBox.ShowDialogMessage("Please wait for the current query to complete before querying for new data", false);
            }
            catch { }
        }
    }
}
