/*
 * Loads and shows online media details for the streaming form. A command string, queued on a
 * thread-pool worker for stream searches, drives a browser wrapper that opens a title's page and
 * reads its description, run time and release date, lists TV episodes, or collects the stream link
 * spans. CompatibleLinks then takes a span from that collection and either loads its link in a
 * background browser or tells the user no stream exists. Many small SafeCall helpers move control
 * updates onto the form's thread through Invoke and swallow their own exceptions. Two image
 * helpers crop a thumbnail from a page snapshot grid or download and resize one from a URL.
 */
namespace MediaStreamer {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;
    using System.Net;
    using System.Xml.Linq;
    using System.IO;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using WebBrowser = System.Windows.Forms.WebBrowser;
    using WatiN.Core;
    using MediaPlayerControl.cs;
    using ResultProgress.cs;
    using MovieBlock.cs;
    using LinkSearching.cs;
    using System.Runtime.InteropServices;

    /// <summary>
    /// These delegate types are the signatures the SafeCall helpers hand to Invoke, so that each
    /// helper can call itself again on the form's thread.
    /// </summary>
    delegate void SetAd(System.Windows.Forms.WebBrowser AdBrower);
    delegate void SetEnbaleContainer(bool AutoScroll);
    delegate void SetSearchAnim(bool Result);
    delegate void SetMovieContainerControl(MovieBlock.cs.MovieBlockcontainerPlaylist Container);
    delegate void SetSearchKeywords(string Search);
    delegate void SetHtmlDocument(object sender, EventArgs e);
    delegate void SetMovieText(string Title);
    delegate void SetGeneraItem(DevComponents.DotNetBar.ComboBoxItem item);
    delegate void SetVisablity(bool ONOFF);
    delegate void SetCommand(string Command);
    delegate void SetInfoSplashVisble(bool VisableSetting);
    delegate void SetRefreshStreamSerachVisablity(bool Visability);
    delegate void SetInfoSplashStreamSerachinVisable (bool Visiablity);
    delegate void SetInfoSplaceStreamingProgress(int Value);
    delegate void SetCompatibleLinks(int Index, SpanCollection ActiveCollection);

    #endregion

    public partial class MediaStreamer : DevComponents.DotNetBar.Office2007RibbonForm {
        #region Online Content Methods and Functions

        /// <summary>
        /// Commands is typed as object so the method fits WaitCallback and can be queued on the
        /// thread pool; it is compared only through ToString. "SETUP" must run before any other
        /// command, because the later branches use ContentBrower, which is created there. The
        /// checks are not exclusive: a string containing both "Browse" and "GETLINKS" runs both
        /// branches. Any exception skips the rest of the work, and only a link search tells the
        /// user.
        /// </summary>
        public void ManageMedia(object Commands) { 
            try {
                //Setting Search Browser
                if (Commands.ToString() == "SETUP") {
                    LoadAdList();
                    Ad1Browser.ScriptErrorsSuppressed = true;
                    Ad2Browser.ScriptErrorsSuppressed = true;

                    WEBActivebrowser.TabStop = false;
                    BackgroundWebBrower.TabStop = false;
                    WEBContentbrowser.TabStop = false;

                    WEBActivebrowser.ScriptErrorsSuppressed = true;
                    WEBContentbrowser.ScriptErrorsSuppressed = true;
                    Controls.Add(WEBActivebrowser);
                    Controls.Add(WEBContentbrowser);

                    // Every later navigation and element lookup in this file goes through these
                    // wrappers, mostly ContentBrower, rather than through the raw WebBrowser
                    // controls.
                    BrowserAd1 = new WebBrowserIE(Ad1Browser);
                    BrowserAd2 = new WebBrowserIE(Ad2Browser);

                    Activebrower = new WebBrowserIE(WEBActivebrowser);
                    ContentBrower = new WebBrowserIE(WEBContentbrowser);

                    
                }
                if (Commands.ToString().Contains("Browse")) {
                    ContentBrower.GoTo(Commands.ToString().Substring(Commands.ToString().IndexOf('-') + 1));
                    // Elements are picked by position, using indexes from ActiveTemplate. With the
                    // template set below, that is paragraph 0 for the description, cell 5 for run
                    // time and cell 3 for release date. A page with another layout gives the wrong
                    // text or throws into the catch.
                    string DiscriptionVar =ContentBrower.Para(Find.ByIndex(ActiveTemplate.DiscriptionIndex)).Text;
                    string RunTimeVar = ContentBrower.TableCell(Find.ByIndex(ActiveTemplate.RunTimeIndex)).Text;
                    string ReleaseDateVar = ContentBrower.TableCell(Find.ByIndex(ActiveTemplate.ReleaseDateIndex)).Text;
                    ViewingMedia.PropertieSettings.ReleaseDate = ReleaseDateVar;
                    ViewingMedia.PropertieSettings.RunTime = RunTimeVar;
                    ViewingMedia.PropertieSettings.Discription = DiscriptionVar;
                    // Movies and TV shows both send the scraped details to InfoSplash. TV shows
                    // then go on to list their episodes.
                    if (ViewingMedia.PropertieSettings.ContentType == ContentClass.Movie) {
                        
                        InfoSplash.INSERTRESULTS(RunTimeVar, ReleaseDateVar, DiscriptionVar, ViewingMedia.PropertieSettings.Title, ViewingMedia.PropertieSettings.Thumbnail, ViewingType);
                    }
                    if (ViewingMedia.PropertieSettings.ContentType == ContentClass.TV_Show) {
                        InfoSplash.INSERTRESULTS(RunTimeVar, ReleaseDateVar, DiscriptionVar, ViewingMedia.PropertieSettings.Title, ViewingMedia.PropertieSettings.Thumbnail, ViewingType);
                        // The Browse URL has just been read. The episode list comes from
                        // Info_Link, so the browser is moved there first.
                        ContentBrower.GoTo(ViewingMedia.PropertieSettings.Info_Link);
                        EpisodeCollection = ContentBrower.Divs.Filter(Find.ByClass("tv_episode_item", true));
                        foreach (Div item in EpisodeCollection) {
                            // The loop stops once the splash is hidden, so closing it cancels the
                            // rest of the listing.
                            if (!InfoSplash.Visible) { break; }
                            string EpisodeName = item.Text;
                            string EpisodeLink = item.Link(Find.First()).Url;
                            DevComponents.DotNetBar.ComboBoxItem Items = new DevComponents.DotNetBar.ComboBoxItem();
                            // Spaces become underscores in the item's Name. Tag carries the
                            // episode's URL for whatever handles the selection.
                            Items.Name = EpisodeName.Replace(" ", "_");
                            Items.Text = EpisodeName;
                            Items.Tag = EpisodeLink;

                            if (InfoSplash != null) {
                                // The item goes to the splash through its own safe-call method,
                                // because this loop can run off the form's thread.
                                InfoSplash.EPISODEITEMSAFECALL(Items);
                            }
                        }
                    }
                }
                //Getting Link Locations
                if (Commands.ToString().Contains("GETLINKS")) {
                    //Checking for More Link in movies
                    if (Commands.ToString().Contains('-')) {
                        ContentBrower.GoTo(Commands.ToString().Substring(Commands.ToString().IndexOf('-') + 1));
                        // Stream links are the spans with class "movie_version_link". IndexCount
                        // is reset so the walk starts at the first span.
                        LinkCollection = ContentBrower.Spans.Filter(Find.ByClass("movie_version_link", true));
                        IndexCount = 0;
                        StreamingMedia.PropertieSettings = ViewingMedia.PropertieSettings;
                        // Runs from the worker; CompatibleLinks moves itself to the form's thread
                        // before it touches the browser.
                        CompatibleLinks(0, LinkCollection);
                    }
                    else {
                        LinkCollection = ContentBrower.Spans.Filter(Find.ByClass("movie_version_link", true));
                        IndexCount = 0;
                        StreamingMedia.PropertieSettings = ViewingMedia.PropertieSettings;
                        CompatibleLinks(0, LinkCollection);
                    }
                }
                if (Commands.ToString() == "GETEPISODES") {
                    // The info page is reloaded only when the browser is showing another URL;
                    // otherwise the episodes are read from the current page.
                    if (ContentBrower.Url != ViewingMedia.PropertieSettings.Info_Link) {
                        ContentBrower.GoTo(ViewingMedia.PropertieSettings.Info_Link);
                        EpisodeCollection = ContentBrower.Divs.Filter(Find.ByClass("tv_episode_item", true));
                        foreach (Div item in EpisodeCollection) {
                            if (!InfoSplash.Visible) { break; }
                            DevComponents.DotNetBar.ComboBoxItem Items = new DevComponents.DotNetBar.ComboBoxItem();
                            // This branch names each episode from the text of its first link,
                            // while the other branches use the whole div's text. All branches put
                            // the first link's URL in Tag.
                            Items.Name = item.Link(Find.First()).Text.Replace(" ", "_");
                            Items.Text = item.Link(Find.First()).Text;
                            Items.Tag = item.Link(Find.First()).Url;
                            if (InfoSplash != null && InfoSplash.Visible) {
                                InfoSplash.EPISODEITEMSAFECALL(Items);
                            }
                        }
                    }
                    else {
                        EpisodeCollection = ContentBrower.Divs.Filter(Find.ByClass("tv_episode_item", true));
                        foreach (Div item in EpisodeCollection) {
                            if (!InfoSplash.Visible) { break; }
                            string EpisodeName = item.Text;
                            string EpisodeLink = item.Link(Find.First()).Url;
                            DevComponents.DotNetBar.ComboBoxItem Items = new DevComponents.DotNetBar.ComboBoxItem();
                            Items.Name = EpisodeName.Replace(" ", "_");
                            Items.Text = EpisodeName;
                            Items.Tag = EpisodeLink;
                            if (InfoSplash != null && InfoSplash.Visible) {
                                InfoSplash.EPISODEITEMSAFECALL(Items);
                            }
                        }
                    }
                }
            }
            catch {
                // A link search whose page could not be loaded or read ends, and the user is told.
                if (Commands.ToString().Contains("GETLINKS")) {
                    // Hides the splash's searching panel before the message, so it does not stay
                    // up after a failed search.
                    InfoSplashStreamSearchingSafeCall(false);
                    DialogBox.ShowDialogMessage("The streams of this title could not be loaded at this time", false);
                }
            }
        }
        /// <summary>
        /// Cancels whatever event it is attached to by setting Cancel on its arguments.
        /// </summary>
        void Cancel_Popup(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                e.Cancel = true;
            }
            catch {
            }
        }
        /// <summary>
        /// Shared SafeCall pattern: when the control reports InvokeRequired, the method wraps
        /// itself in a delegate and Invokes it on the form's thread. There, the else branch does
        /// the update. Invoke blocks the worker until the update is done, and any exception, such
        /// as a value outside the bar's range, is swallowed.
        /// </summary>
        private void InfoSplashStreamingProgressSafeCall(int Value) {
            try {
                
                if (InfoSplash.StreamSearching.progressBarX1.InvokeRequired) {
                    SetInfoSplaceStreamingProgress d = new SetInfoSplaceStreamingProgress(InfoSplashStreamingProgressSafeCall);
                    this.Invoke(d, new object[] { Value });
                }
                else {
                    InfoSplash.StreamSearching.progressBarX1.Value = Value;
                }

            }
            catch {
            }
        }
        private void InfoSplashStreamSearchingSafeCall(bool Visiablity) {
            try {
                
                if (InfoSplash.StreamSearching.InvokeRequired) {
                    SetInfoSplashStreamSerachinVisable d = new SetInfoSplashStreamSerachinVisable(InfoSplashStreamSearchingSafeCall);
                    this.Invoke(d, new object[] { Visiablity });
                }
                else {
                    InfoSplash.StreamSearching.Visible = Visiablity;
                }
            }
            catch { 
            }
        }
        /// <summary>
        /// Public, so other code can show or hide the info splash from any thread.
        /// </summary>
        public void InfoSplashSafeCall(bool VisableSetting) {
            try {
                if (InfoSplash.InvokeRequired) {
                    SetInfoSplashVisble d = new SetInfoSplashVisble(InfoSplashSafeCall);
                    this.Invoke(d, new object[] { VisableSetting });
                }
                else {
                    InfoSplash.Visible = VisableSetting;
                }

            }
            catch {

            }
        
        }
        private void RefreshStreamSafeCall(bool Visability) {
            try {
                if (RefreshStreamSearch.InvokeRequired) {
                    SetRefreshStreamSerachVisablity d = new SetRefreshStreamSerachVisablity(RefreshStreamSafeCall);
                    this.Invoke(d, new object[] { Visability });
                }
                else {
                    RefreshStreamSearch.Visible = Visability;
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Index selects which span to use. When it is in range, that span's link href decides what
        /// BackgroundWebBrower loads. When it is not, including an empty collection with Index 0,
        /// every stream-search display is reset and the user is told no stream exists.
        /// </summary>
        public void CompatibleLinks(int Index, SpanCollection ActiveCollection) {
            try {
                // The link search calls this from a worker thread; the browser and the progress
                // displays are the form's, so the walk runs on the form's thread.
                if (InvokeRequired) {
                    SetCompatibleLinks d = new SetCompatibleLinks(CompatibleLinks);
                    this.Invoke(d, new object[] { Index, ActiveCollection });
                    // Returns after the marshalled call so the worker does not run the body a
                    // second time on its own thread.
                    return;
                }
                string LinkURL;

                if (ActiveCollection.Count > Index) {
                    LinkURL = ActiveCollection[Index].Link(Find.Any).GetAttributeValue("href");
                    if (LinkURL.Contains("www.")) {
                        BackgroundWebBrower.Url = new System.Uri(LinkURL);
                    }
                    else {
                        BackgroundWebBrower.Url = new System.Uri("file:///" + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Media%20Streamer/MSWData/MediaNoSurfHTML.html");
                    }
                }
                else {
                    // Resets the walk position and hides the splash and local search panels and
                    // their progress bars. At this point the code is on the form's thread.
                    IndexCount = 0;
                    DialogBox.ShowDialogMessage("There Are Currently No Streams Avalible At This Time For This Title", false);

                    if (InfoSplash != null) {
                        InfoSplashStreamSearchingSafeCall(false);
                        InfoSplashStreamingProgressSafeCall(0);
                    }

                    StreamSearchingLocal.Visible = false;
                    this.RefreshStreamSafeCall(false);
                    StreamSearchingLocal.progressBarX1.Value = 0;
                    RefreshStreamSearch.progressBarX1.Value = 0;

                }
            }
            catch {
            }
        }
        /// <summary>
        /// Starts playback by content type. Movies and TV shows show the searching panel and queue
        /// a GETLINKS command on the thread pool, using the info link or the episode link. Music is
        /// embedded straight away on this thread. Errors are swallowed.
        /// </summary>
        private void WatchNow_Click(object sender, EventArgs e) {
            try {
                if (ViewingMedia.PropertieSettings.ContentType == ContentClass.Movie) {
                    InfoSplashStreamSearchingSafeCall(true);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ManageMedia), "GETLINKS - " + ViewingMedia.PropertieSettings.Info_Link);

                }
                if (ViewingMedia.PropertieSettings.ContentType == ContentClass.TV_Show) {
                    // An empty or null episode means none was chosen, so no search is started.
                    if (ViewingMedia.PropertieSettings.Episode == "" || ViewingMedia.PropertieSettings.Episode == null) {
                        DialogBox.ShowDialogMessage("Please select a episode in order to watch this title", false);
                    }
                    else {
                        InfoSplashStreamSearchingSafeCall(true);
                        ThreadPool.QueueUserWorkItem(new WaitCallback(ManageMedia), "GETLINKS - " + ViewingMedia.PropertieSettings.Episode_Link);
                    }
                }
                if (ViewingMedia.PropertieSettings.ContentType == ContentClass.Music) {
                    InfoSplashStreamSearchingSafeCall(true);
                    StreamingMedia.PropertieSettings = ViewingMedia.PropertieSettings;
                    // Music plays the address held in Episode_Link, which the embed step reads
                    // from the streaming settings' Info_Link.
                    StreamingMedia.PropertieSettings.Info_Link = ViewingMedia.PropertieSettings.Episode_Link;
                    ViewingType = ViewingMedia.PropertieSettings.ContentType;
                    WriteEnbedMedia(null, null);
                    mediaPlayer1.VideoMediaType(MediaPlayerControl.cs.MediaPlayer.TypeOfMedia.Enbed);
                    // For music the progress is set to 50 and then straight back to 0 in the same
                    // handler, before the splash is disposed.
                    InfoSplashStreamingProgressSafeCall(50);

                    InfoSplashStreamSearchingSafeCall(false);
                    InfoSplashStreamingProgressSafeCall(0);
                    InfoSplash.Dispose();

                }
            }
            catch {
            }
        }
        /// <summary>
        /// Opens each span's first link in turn with ContentBrower, so only the last page is left
        /// loaded. Any failure ends the loop silently.
        /// </summary>
        public void GetVideoLinks(SpanCollection Hosts) {
            try {
                foreach (WatiN.Core.Span item in Hosts) {
                    Link MediaLink = item.Link(Find.First());
                    string MediaLinkUrl = MediaLink.GetAttributeValue("href");
                    this.ContentBrower.GoTo(MediaLinkUrl);
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Fills the www_1channel template. This covers the content URLs, the search field and
        /// button names, the paging and sort query parts, the positions of the detail elements, and
        /// the snapshot grid geometry that GetImageFromSnapShot uses. It returns true even if an
        /// assignment throws.
        /// </summary>
        private bool SETTEMPLATE_1channel() {
            try {
                www_1channel.ContentType = "Movies";
                www_1channel.ContentTypeOther = "TV-Show";
                www_1channel.GeneraListHTMLTag = "List";
                www_1channel.GeneraListItemIndex = 3;
                www_1channel.ImageAltTextToStrip = "Watch";
                // The cell size here (150 by 228) and the start point below (103, 351) set the
                // crop rectangles cut from page snapshots.
                www_1channel.ImageHeight = 228;
                www_1channel.ImageWidht = 150;
                www_1channel.ResultHTMLTag = "Div";
                www_1channel.ResultIndex = 18;
                www_1channel.ResultStripText = "Items Found";
                www_1channel.SortHTMLVar = "sort=";
                www_1channel.SortURLLabelRatting = "ratings";
                www_1channel.SortURLLabelRelease = "release";
                www_1channel.ContentTypeWebSiteURL = "http://www.1channel.ch";
                www_1channel.ContentTypeOtherWebSiteUrl = "http://www.1channel.ch/?tv";
                www_1channel.ImageHTMLTag = "Img";
                www_1channel.ImageSpacing = 13;
                www_1channel.ImageStartAtIndex = 9;
                www_1channel.ImageStartHeight = 351;
                www_1channel.ImageStartWidth = 103;
                www_1channel.PageHTMLVar = "page=";
                www_1channel.PagePHP = true;
                www_1channel.PageNumber = 1;
                www_1channel.ItemsClass = "index_item index_item_ie";
                www_1channel.ReleaseDateIndex = 3;
                www_1channel.RunTimeIndex = 5;
                www_1channel.DiscriptionIndex = 0;
                www_1channel.SiteName = "1Channel";
                www_1channel.SearchButton = "Submit Search";
                www_1channel.SearchInputName = "search_term";
            }
            catch {
            }
            return true;
        }

        /// <summary>
        /// Turning AutoScroll off stops the container scrolling while a search is running;
        /// SearchingAnimation turns it back on when results are in.
        /// </summary>
        private void MovieConatainerSettingSafeCall(bool AutoScroll) {
            try {
                if (MovieElementContainer.InvokeRequired==true) {
                    SetEnbaleContainer d = new SetEnbaleContainer(MovieConatainerSettingSafeCall);
                    this.Invoke(d, new object[] { AutoScroll });
                }
                else {
                    MovieElementContainer.AutoScroll = AutoScroll;
                }
            }
            catch {
            }
        }
        private void ResultProgressSafeCall(bool Result) {
            try {
                if (resultProgressControl.InvokeRequired) {
                    SetSearchAnim d = new SetSearchAnim(ResultProgressSafeCall);
                    this.Invoke(d,new object []{Result});
                }
                else {
                    resultProgressControl.Visible = Result;
                }
            }
            catch {
            }
        }
        private void AdToContainerSafeCall(System.Windows.Forms.WebBrowser AdBrower) {
            try {
                if (MovieElementContainer.InvokeRequired) {
                    SetAd d = new SetAd(AdToContainerSafeCall);
                    this.Invoke(d, new object[] { AdBrower });
                }
                else {
                    MovieElementContainer.Controls.Add(AdBrower);
                }
            }
            catch {
            }
        }
        private void GeneraItemSafeCall(DevComponents.DotNetBar.ComboBoxItem item) {
            try {
                if (Generas.InvokeRequired) {
                    SetGeneraItem d = new SetGeneraItem(GeneraItemSafeCall);
                    this.Invoke(d, new object[] { item });
                }
                else {
                    Generas.SelectedItem = item;
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Unlike the other helpers, this one has no try block, so an exception reaches the caller.
        /// </summary>
        private void MovieTextSafeCall(string Title) {
            if (MovieThread.InvokeRequired) {
                SetMovieText d = new SetMovieText(MovieTextSafeCall);
                this.Invoke(d,new object[] { Title });
            }
            else {
                MovieThread.PropertieSettings.Title = Title;
            
            }
        }
        /// <summary>
        /// Removes the block from the container and disposes it, so the caller must not use it
        /// afterwards.
        /// </summary>
        private void MovieContainerSafeCall(MovieBlock.cs.MovieBlockcontainerPlaylist Container) {
            try {
                if (MovieElementContainer.InvokeRequired) {
                    SetMovieContainerControl d = new SetMovieContainerControl(MovieContainerSafeCall);
                    this.Invoke(d, new object[] { Container});
                }
                else {
                    MovieElementContainer.Controls.Remove(Container);
                    Container.Dispose();
                }
            }
            catch {
            }
        }
        private void SearchTermSafeCall(string Search) {
            try {
                if (MovieSearchKeywords.InvokeRequired) {
                    SetSearchKeywords d = new SetSearchKeywords(SearchTermSafeCall);
                    this.Invoke(d, new object[] { Search});
                }
                else {
                    MovieSearchKeywords.Text = Search;
                    
                }
            }
            catch {
            }
        }
        private void NewCommandsSafeCall(string Command) {
            try {
                if (NewCommands.InvokeRequired) {
                    SetCommand d = new SetCommand(NewCommandsSafeCall);
                    Invoke(d, new object[] { Command });
                }
                else {
                    this.NewCommands.Text = Command;
                }
            }
            catch { 
            }
        }
        /// <summary>
        /// Adds a genre item to the list; GeneraItemSafeCall selects an item instead of adding one.
        /// </summary>
        private void GeneraSafecall(DevComponents.DotNetBar.ComboBoxItem Items) {
            try {
                if (Generas.InvokeRequired) {
                    SetCallBack d = new SetCallBack(GeneraSafecall);
                    this.Invoke(d,new object[]{Items});
                }
                else {
                    Generas.Items.Add(Items);
                }
            }
            catch {
            }
        }
        private void MovieSafeCall(MovieBlock.cs.MovieBlockcontainerPlaylist MovieItem) {
            
            try {
            if (MovieElementContainer.InvokeRequired) {
                SetMovieElementCallBack d = new SetMovieElementCallBack(MovieSafeCall);
                this.Invoke(d, new object[] { MovieItem });
            }
            else {
                
                MovieElementContainer.Controls.Add(MovieItem);
            }
            }
            catch {
            }
        }
        private void ItemsFoundSafeCall(string ItemsFoundString) {
            try {
                if (ItemsFoundLabel.InvokeRequired) {
                    SetCallBackString d = new SetCallBackString(ItemsFoundSafeCall);
                    Invoke(d, new object[] { ItemsFoundString });
                }
                else {
                    ItemsFoundLabel.Text = ItemsFoundString;
                }
            }
            catch {
            }
        }
        /// <summary>
        /// "ON" shows "Searching...", stops the container scrolling, shows the progress control and
        /// swaps the section, genre and sort pickers for their labels. "OFF" hides the progress and
        /// shows the formatted count. Any other string does nothing, and the method always returns
        /// true.
        /// </summary>
        private bool SearchingAnimation(string ONOFF) {
            try {
                if (ONOFF == "ON") {
                    ItemsFoundSafeCall("Searching...");
                    this.MovieConatainerSettingSafeCall(false);
                    ResultProgressSafeCall(true);
                    Section.Visible = false;
                    SectionLabel.Visible = true;
                    Generas.Visible = false;
                    GeneraLabel.Visible = true;
                    SortBy.Visible = false;
                    SortbyLabel.Visible = true;
                }
                if (ONOFF == "OFF") {
                    // The '#' placeholders show no zero digits, so a count of 0 formats as "".
                    // That is why an empty string is turned into "0 Items". A count of 1234 gives
                    // "1,234", followed by ItemsFoundDefaultText.
                    string ResultCount = String.Format("{0:###,###,###}", ResultFound(YoutubeResults));
                    string TEXTCOUNT = null;
                    if (ResultCount == "") {
                        TEXTCOUNT = "0 Items";
                    }
                    else {
                        TEXTCOUNT = ResultCount + ItemsFoundDefaultText;
                    }
                    ResultProgressSafeCall(false);
                    this.ItemsFoundSafeCall(TEXTCOUNT);
                    this.MovieConatainerSettingSafeCall(true);
                }

            }
            catch {
            }
            return true;
        }
        /// <summary>
        /// Frees the GDI bitmap handle made by GetHbitmap below, which the managed objects do not
        /// release.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The snapshot holds a grid of thumbnails, and the row and column passed in are the
        /// previous cell. The row advances by one while it is below SnapShotItemsPerRow; otherwise
        /// it wraps to 0 and the column advances, so rows run from 0 to SnapShotItemsPerRow
        /// inclusive. Row scales the x offset and column the y offset. Example with the template
        /// values: row 1 and column 0 become row 2, so x = 150*2+103 = 403 and y = 228*0+351 = 351.
        /// </summary>
        public Bitmap GetImageFromSnapShot(string FileLocation, int SnapshotRow, int SnapShotColumn, string BroswerName) {
            Bitmap CroppedImage;
            try {
                int RowCount = SnapshotRow;
                int ColumnCount = SnapShotColumn;

                if (RowCount < SnapShotItemsPerRow) {
                    RowCount = RowCount + 1;
                }
                else {
                    RowCount = 0;
                    ColumnCount = ColumnCount + 1;
                }
                int StartWidth = ActiveTemplate.ImageStartWidth;
                int StartHeight = ActiveTemplate.ImageStartHeight;
                int Width = ActiveTemplate.ImageWidht;
                int Height = ActiveTemplate.ImageHeight;
                int WidthCalculation = (Width * RowCount) + StartWidth;
                int HeightCalculation = (Height * ColumnCount) + StartHeight;

                // The crop is one template cell wide and high. A rectangle outside the snapshot
                // makes Clone throw, which ends in the catch and null.
                Rectangle ImageSelection = new Rectangle(new Point(WidthCalculation, HeightCalculation), new Size(ActiveTemplate.ImageWidht, ActiveTemplate.ImageHeight));
                // The snapshot file, the bitmaps and the GDI handle are released once the crop
                // is copied out.
                using (System.Drawing.Image Snapshot = System.Drawing.Image.FromFile(FileLocation))
                using (Bitmap SnapshotBitmap = new Bitmap(Snapshot))
                using (Bitmap CellBitmap = SnapshotBitmap.Clone(ImageSelection, Snapshot.PixelFormat)) {
                    IntPtr Hbitmap = CellBitmap.GetHbitmap();
                    using (System.Drawing.Image CellImage = System.Drawing.Image.FromHbitmap(Hbitmap)) {
                        // Every thumbnail from a snapshot is rescaled to 119 by 135, whatever the
                        // template's cell size.
                        CroppedImage = new Bitmap(CellImage, new Size(119, 135));
                    }
                    // Only Windows hands out a GDI handle here; Mono's libgdiplus has no DeleteObject.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
                        DeleteObject(Hbitmap);
                    }
                }
                // The advanced position is saved for the caller's browser so the next call takes
                // the following cell. Any name other than "Content" updates the Active indexes. On
                // failure, neither pair is updated.
                if (BroswerName == "Content") {
                    SnapShotRowIndexContent = RowCount;
                    SnapShotColumnIndexContent = ColumnCount;
                }
                else {
                    SnapShotColumnIndexActive = ColumnCount;
                    SnapShotRowIndexActive = RowCount;
                }
                return CroppedImage;
            }
            catch {

            }
            return null;
        }
        /// <summary>
        /// Downloads the whole image into memory, draws a 150 by 193 resized bitmap from it and
        /// returns that. The stream and source image are disposed afterwards. Any download or
        /// decode failure returns null.
        /// </summary>
        public Bitmap GetImageFromUrl(string ImageAddress) {
            Bitmap CroppedImage = null;
            
            try {
                using (WebClient client = new WebClient())
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(client.DownloadData(ImageAddress)))
                using (System.Drawing.Image ImageTemp = System.Drawing.Image.FromStream(stream)) {
                    CroppedImage = new Bitmap(ImageTemp, new Size(150, 193));
                }
            }
            catch (Exception) {
                CroppedImage = null;
            }
            return CroppedImage;
        }
        #endregion
    }
}
