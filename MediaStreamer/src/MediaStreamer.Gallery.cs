/*
 * Fills the gallery panel with media blocks scraped from the page loaded in a WatiN browser, and
 * opens a detail popup when a block's picture is clicked. GatherData collects the item divs into
 * the shared Collection and works out TitleItems and LeftOver. ExicuteBots then queues one
 * BotThreader per share plus BotRemaingThread on the thread pool; each reads title, link and image
 * from its slice, downloads the thumbnail and hands everything to PlaceNewMovieElement. That
 * method holds a lock on the container while it names and places one block, and returns null once
 * the section label or page number no longer match, which stops the calling worker. Each block's
 * picture carries the block name in its Tag, which MovieElement_Click uses to find the block and
 * load its settings into a new MediaInfo popup.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.YouTube;
using MovieBlock.cs;

#endregion

namespace MediaStreamer
{
    public partial class MediaStreamer : Office2007RibbonForm
    {
        #region Interface Interactions

        /// <summary>
        /// Each of the four dropdowns (Section, SortBy, Genera and the popup's EpisodeList) has a
        /// DropDown handler that blocks navigation in both ad browsers and a DropDownClosed handler
        /// that allows it again and refreshes them; the pairs must stay matched or a browser is
        /// left unable to navigate.
        /// </summary>
        private void Section_DropDown(object sender, EventArgs e) { Ad1Browser.AllowNavigation = false; Ad2Browser.AllowNavigation = false; }
        private void Section_DropDownClosed(object sender, EventArgs e) { Ad1Browser.AllowNavigation = true; Ad1Browser.Refresh(); Ad2Browser.AllowNavigation = true; Ad2Browser.Refresh(); }
        private void SortBy_DropDownClosed(object sender, EventArgs e) { Ad1Browser.AllowNavigation = true; Ad1Browser.Refresh(); Ad2Browser.AllowNavigation = true; Ad2Browser.Refresh(); }
        private void SortBy_DropDown(object sender, EventArgs e) { Ad1Browser.AllowNavigation = false; Ad2Browser.AllowNavigation = false; }
        private void Genera_DropDown(object sender, EventArgs e) { Ad1Browser.AllowNavigation = false; Ad2Browser.AllowNavigation = false; }
        private void Genera_DropDownClosed(object sender, EventArgs e) { Ad1Browser.AllowNavigation = true; Ad1Browser.Refresh(); Ad2Browser.AllowNavigation = true; Ad2Browser.Refresh(); }
        private void EpisodeList_DropDownClosed(object sender, EventArgs e) { Ad1Browser.AllowNavigation = true; Ad1Browser.Refresh(); Ad2Browser.AllowNavigation = true; Ad2Browser.Refresh(); }
        private void EpisodeList_DropDown(object sender, EventArgs e) { Ad1Browser.AllowNavigation = false; Ad2Browser.AllowNavigation = false; }
        //LOADS RESPONSIVE ITEM INFORMATION POP OUT WINDOW
        private void MovieElement_Click(object sender, EventArgs e)
        {
            try
            {
                // A popup left open from an earlier click is closed before a new one is built, so
                // only one MediaInfo is kept in InfoSplash at a time; its FormClosed handler
                // clears that reference.
                if (InfoSplash != null)
                {
                    InfoSplash.Close();
                    BreakeEpisode = true;
                }

                // Handlers are wired before the popup is shown, so a Watch Now press, an episode
                // choice or an episode dropdown on the new popup reaches this form.
                InfoSplash = new MediaInfo();
                BreakeEpisode = false;
                InfoSplash.WatchNow.Click += WatchNow_Click;
                InfoSplash.EpisodeList.SelectedIndexChanged += EpisodeItem_Click;
                InfoSplash.VisibleChanged += InfoSplash_VisibleChanged;
                InfoSplash.FormClosing += InfoSplash_FormClosing;
                InfoSplash.FormClosed += InfoSplash_FormClosed;
                InfoSplash.EpisodeList.DropDown += EpisodeList_DropDown;
                InfoSplash.EpisodeList.DropDownClosed += EpisodeList_DropDownClosed;

                // The clicked PictureBox holds its block's Name in Tag (set in
                // PlaceNewMovieElement), so a recursive Controls.Find locates the owning block; if
                // nothing is found, the following lines throw and the empty catch leaves the popup
                // unshown.
                var Element = sender as PictureBox;
                var Parent = Controls.Find(Element.Tag.ToString(), true).FirstOrDefault() as MovieBlockcontainerPlaylist;

                ViewingMedia.PropertieSettings = Parent.PropertieSettings;
                // ViewingType here still holds the type from before this click, since it is only
                // updated from the clicked item further down.
                if (ViewingType != ContentClass.Music)
                {
                    // A missing or empty description means the item's page has not been read yet;
                    // ManageMedia is queued with a "Browse - " command plus the info link, and the
                    // popup is not filled here.
                    if ((ViewingMedia.PropertieSettings.Discription == null) | (ViewingMedia.PropertieSettings.Discription == ""))
                    {
                        //GETS VIDEO PAGE DISCRIPTION
                        ThreadPool.QueueUserWorkItem(ManageMedia, "Browse - " + ViewingMedia.PropertieSettings.Info_Link);
                    }
                    else if (ViewingMedia.PropertieSettings.ContentType == ContentClass.Movie)
                    {
                        //INSERT SELECTED INFORMATION
                        InfoSplash.INSERTRESULTS(ViewingMedia.PropertieSettings.RunTime,
                                                 ViewingMedia.PropertieSettings.ReleaseDate,
                                                 ViewingMedia.PropertieSettings.Discription,
                                                 ViewingMedia.PropertieSettings.Title,
                                                 ViewingMedia.PropertieSettings.Thumbnail,
                                                 ViewingMedia.PropertieSettings.ContentType);
                    }
                    else
                    {
                        //INSERT SELECTED INFORMATION
                        InfoSplash.INSERTRESULTS(ViewingMedia.PropertieSettings.RunTime,
                                                 ViewingMedia.PropertieSettings.ReleaseDate,
                                                 ViewingMedia.PropertieSettings.Discription,
                                                 ViewingMedia.PropertieSettings.Title,
                                                 ViewingMedia.PropertieSettings.Thumbnail,
                                                 ViewingMedia.PropertieSettings.ContentType);
                        // Items that are neither Music nor Movie get their details shown at once
                        // and their episode list fetched in the background by ManageMedia.
                        ThreadPool.QueueUserWorkItem(ManageMedia, "GETEPISODES");
                    }
                }
                else
                {
                    //INSERT SELECTED INFORMATION
                    InfoSplash.INSERTRESULTS(ViewingMedia.PropertieSettings.RunTime,
                                             ViewingMedia.PropertieSettings.ReleaseDate,
                                             ViewingMedia.PropertieSettings.Discription,
                                             ViewingMedia.PropertieSettings.Title,
                                             ViewingMedia.PropertieSettings.Thumbnail,
                                             ViewingMedia.PropertieSettings.ContentType);
                }

                // Kept so that scraped search results, which take ViewingType as their content
                // type, follow the type of the last item opened.
                ViewingType = ViewingMedia.PropertieSettings.ContentType;

                //GETS RESULT SELECTION BASED OF THE COLLECTION
                ViewingMedia.PropertieSettings = Parent.PropertieSettings;

                // One menu entry per playlist; the name swaps spaces for underscores and appends
                // V, so a playlist called "My Mix" becomes "My_MixV". All entries share
                // PlaylistSelection_Click.
                foreach (PlayListProperties PLI in Playlist)
                {
                    var AddPli = new ButtonItem();
                    AddPli.Text = PLI.PlayListName;
                    AddPli.Name = PLI.PlayListName.Replace(" ", "_") + "V";
                    AddPli.Click += PlaylistSelection_Click;
                    InfoSplash.PlayListAddMeViewingMedia.SubItems.Add(AddPli);
                }

                // Show is modeless, so the main form stays usable while the popup is open.
                InfoSplash.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Has to run before ExicuteBots: it sets Collection, TitleItems and LeftOver, which the
        /// workers read.
        /// </summary>
        public void GatherData()
        {
            try
            {
                RefeshMovieList();
                Collection = null;
                // Selects every div whose class matches the active template's ItemsClass; each
                // matching div is one item to place.
                Collection =
                    Activebrower.Divs.Filter(
                        WatiN.Core.Find.ByClass(ActiveTemplate.ItemsClass));
                TitleItems=Collection.Count;
                // Integer division rounds the share down, so EvenShare becomes the largest
                // multiple of BOTTHREADS not above TitleItems. For 23 items and 4 threads,
                // EvenShare is 20 and LeftOver is 3, which BotRemaingThread handles. A BOTTHREADS
                // of zero throws here, and the empty catch leaves LeftOver unchanged and
                // ActiveSearching as it was.
                var EvenShare = TitleItems / BOTTHREADS;
                EvenShare *= BOTTHREADS;

                LeftOver = TitleItems - EvenShare;

                ActiveSearching = false;
            }
            catch { }
        }
        /// <summary>
        /// Worker for one share of Collection; Command is the 1-based thread number queued by
        /// ExicuteBots.
        /// </summary>
        public void BotThreader(object Command)
        {
            try
            {
                if (Collection != null)
                {
                    var MaxResults = TitleItems;
                    int ThreadNumber = (int) Command;
                    System.Drawing.Image Thumbnail = null;

                    GatherCount = MaxResults / BOTTHREADS;
                    // Thread n covers indexes GatherCount*(n-1) up to but not including
                    // GatherCount*n. With 23 items and 4 threads GatherCount is 5, so thread 1
                    // takes 0 to 4 and thread 4 takes 15 to 19; indexes 20 to 22 belong to
                    // BotRemaingThread.
                    int SliceStart = (GatherCount * ThreadNumber) - GatherCount;
                    int SliceEnd = SliceStart + GatherCount;

                    int i = SliceStart;

                    while (i < MaxResults & i < SliceEnd)
                    {
                        // Collection is a shared field that GatherData reassigns; an empty
                        // collection ends this worker.
                        if ((Collection != null) & Collection.Count > 0)
                        {
                            // The item's title comes from the alt text of the first image in its
                            // div, and the info link from the first link.
                            string Title = Collection[i].Image(WatiN.Core.Find.First()).Alt;

                            string ItemInfoURL = Collection[i].Link(WatiN.Core.Find.First()).Url;
                            if (Title.Contains(ActiveTemplate.ImageAltTextToStrip))
                            {
                                Title = Title.Replace(ActiveTemplate.ImageAltTextToStrip, "");
                            }
                            String ImageURL = Collection[i].Image(WatiN.Core.Find.First()).Src;

                            try
                            {
                                // A failed download, or bytes that are not an image, set Thumbnail
                                // to null so this item does not reuse the previous item's picture;
                                // the item is still placed without one.
                                var ThumbnailClient = new WebClient();
                                byte[] ImageBytes = ThumbnailClient.DownloadData(ImageURL);

                                var ThumbnailStream = new System.IO.MemoryStream(ImageBytes);
                                // A copy, since an image read from a stream needs that stream open.
                                Thumbnail = new Bitmap(System.Drawing.Image.FromStream(ThumbnailStream));
                                ThumbnailStream.Close();
                            }
                            catch (Exception)
                            {
                                Thumbnail = null;
                            }

                            string ItemContentType = null;
                            // Content type comes from the browser's current URL: a search page
                            // keeps ViewingType, otherwise any URL containing "tv" anywhere yields
                            // TV_Show and all others Movie.
                            if (!Activebrower.Url.Contains("search"))
                            {
                                if (Activebrower.Url.Contains("tv"))
                                {
                                    ItemContentType = ContentClass.TV_Show;
                                }
                                else
                                {
                                    ItemContentType = ContentClass.Movie;
                                }
                            }
                            else
                            {
                                ItemContentType = ViewingType;
                            }
                            //ACTUAL PLACEMENT OF THE MOBILE ELEMENTS INTO THE PANEL
                            var NewElement = PlaceNewMovieElement(ImageURL, ItemInfoURL, null, null, Thumbnail, Title, null, null,
                                                              null, ItemContentType, ActiveTemplate.PageNumber);
                            // A null result means the section or page changed since the scrape
                            // began, or placement failed, so this worker stops instead of placing
                            // items for a view no longer shown.
                            if (NewElement == null)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                        i++;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Places the LeftOver items that the even shares do not reach, from index TitleItems -
        /// LeftOver to the end; with 23 items and 4 threads that is indexes 20 to 22. Does nothing
        /// when LeftOver is zero. Apart from the range, each item is read, typed and placed as in
        /// BotThreader.
        /// </summary>
        public void BotRemaingThread(object Command)
        {
            try
            {
                if ((Collection != null) && LeftOver !=0)
                {
                    var MaxResults = TitleItems;
                    System.Drawing.Image Thumbnail = null;


                    int i = MaxResults - LeftOver;
                    int SliceEnd = MaxResults;
                    while (i < MaxResults & i < SliceEnd)
                    {
                        if ((Collection != null) & Collection.Count > 0)
                        {
                            string Title = Collection[i].Image(WatiN.Core.Find.First()).Alt;

                            string ItemInfoURL = Collection[i].Link(WatiN.Core.Find.First()).Url;
                            if (Title.Contains(ActiveTemplate.ImageAltTextToStrip))
                            {
                                Title = Title.Replace(ActiveTemplate.ImageAltTextToStrip, "");
                            }
                            String ImageURL = Collection[i].Image(WatiN.Core.Find.First()).Src;

                            try
                            {
                                var ThumbnailClient = new WebClient();
                                byte[] ImageBytes = ThumbnailClient.DownloadData(ImageURL);

                                var ThumbnailStream = new System.IO.MemoryStream(ImageBytes);
                                // A copy, since an image read from a stream needs that stream open.
                                Thumbnail = new Bitmap(System.Drawing.Image.FromStream(ThumbnailStream));
                                ThumbnailStream.Close();
                            }
                            catch (Exception)
                            {
                                Thumbnail = null;
                            }

                            string ItemContentType = null;
                            if (!Activebrower.Url.Contains("search"))
                            {
                                if (Activebrower.Url.Contains("tv"))
                                {
                                    ItemContentType = ContentClass.TV_Show;
                                }
                                else
                                {
                                    ItemContentType = ContentClass.Movie;
                                }
                            }
                            else
                            {
                                ItemContentType = ViewingType;
                            }
                            //ACTUAL PLACEMENT OF THE MOBILE ELEMENTS INTO THE PANEL
                            var NewElement = PlaceNewMovieElement(ImageURL, ItemInfoURL, null, null, Thumbnail, Title, null,
                                                              null,
                                                              null, ItemContentType, ActiveTemplate.PageNumber);
                            if (NewElement == null)
                            {
                                break;
                            }

                        }
                        else
                        {
                            break;
                        }
                        i++;
                    }


                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Queues BOTTHREADS workers numbered 1 up to BOTTHREADS, since BotThreader's slice formula
        /// counts from 1, plus one remainder worker. Returns true as soon as they are queued; the
        /// workers run at the same time and may still be placing items.
        /// </summary>
        private bool ExicuteBots()
        {
            try
            {
                int i = 1;

                while (i <= BOTTHREADS)
                {
                    ThreadPool.QueueUserWorkItem(BotThreader, i);
                    i++;
                }
                ThreadPool.QueueUserWorkItem(BotRemaingThread, null);
                return true;
            }
            catch
            {
            }
            return false;
        }
        private bool CheckTarget()
        {
            try
            {
                // Blocks until the browser has finished loading, so the URL and title checks below
                // see the loaded page.
                Activebrower.WaitForComplete();

                // The IE DNS error page means the site could not be reached; the ChecKTarget flag
                // is set and RewriteTarget reloads from the template URL. The method still returns
                // true in this case.
                if (Activebrower.Url.Contains("res://ieframe.dll/dnserror.htm"))
                {
                    ChecKTarget = true;
                    RewriteTarget();
                    return true;
                }
                // A page IE could not display is navigated again to the template's site URL, and
                // the visible browser control is stopped.
                if (Activebrower.Title == "Internet Explorer cannot display the webpage")
                {
                    Activebrower.GoTo(ActiveTemplate.ContentTypeWebSiteURL);
                    WEBActivebrowser.Stop();
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Acts only when Movie content is viewed: navigates the scraping browser to the template
        /// URL, stops the visible browser, sets GlobalURL and queues GetMovies_Thread with the
        /// SetUp command.
        /// </summary>
        public void RewriteTarget()
        {
            try
            {
               
                if (ViewingType == ContentClass.Movie)
                {
            
                    Activebrower.GoTo(ActiveTemplate.ContentTypeWebSiteURL);
                    WEBActivebrowser.Stop();
                    GlobalURL = ContentClass.Movie;
                    ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.SetUp);
                }
            }
            catch
            {
            }
        }

        #endregion
        /// <summary>
        /// Workers pass null for values they lack. The non-music path stores ImageURL,
        /// InformationLink, Thumbnail, Title, EnbedCode, PageNumber and ContentType and takes the
        /// three index values from ActiveTemplate, while the music path takes title, description
        /// and date from YouTubeVideo instead of the Title argument.
        /// </summary>
        public MovieBlockcontainerPlaylist PlaceNewMovieElement(string ImageURL, string InformationLink,
                                                                string ReleaseDate,
                                                                string RunTime, Image Thumbnail, string Title,
                                                                string EnbedCode, string Discription,
                                                                Entry YouTubeVideo, string ContentType, int PageNumber)
        {
            // One worker places a block at a time, since each block is named by the count before it.
            lock (MovieElementContainer)
            try
            {
                // For Music, ActiveSearching is cleared once the YouTube feed holds more than five
                // entries.
                if (ViewingType == ContentClass.Music)
                {
                    if (youtubevideofeed.Entries.Count() > 5)
                    {
                        ActiveSearching = false;
                    }
                }

                // A block is placed only if its content type still matches the section label and
                // its page number matches the template's current page; otherwise null is returned,
                // which makes the scraping workers stop.
                if ((SectionLabel.Text == ContentType) & (PageNumber == ActiveTemplate.PageNumber))
                {
                    var MovieElement = new MovieBlockcontainerPlaylist();
                    // RowIndex counts up to MovieElementsPerRow, then wraps to 0 and raises the
                    // column count. With MovieElementsPerRow of 3, successive calls give RowIndex
                    // 1, 2, 3, 0, 1, and MovieElement_Column_Count rises on each wrap.
                    if (RowIndex < MovieElementsPerRow)
                    {
                        RowIndex++;
                    }
                    else
                    {
                        RowIndex = 0;
                        MovieElement_Column_Count++;
                    }

                    MovieElement.Dock = DockStyle.Top;

                    //Retrieve previous position of the controller
                    int MovieElementItemNumber = MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count();

                    //SPACER
                    var LeftRight = (MovieWidthSlot) * RowIndex;
                    var TopBottom = (MovieHeightSlot) * MovieElement_Column_Count;

                    //INSERT ITEM STORE
                    string MovieelementName = "Movie";
                    // The block count taken before adding gives the new block's name, so with
                    // three blocks present it is Movie3. Once MovieElementsMaxPerPage blocks exist
                    // nothing is added, yet the block is still returned non-null, so workers keep
                    // going.
                    if (MovieElementItemNumber < MovieElementsMaxPerPage)
                    {
                        if (ViewingType != ContentClass.Music)
                        {
                            MovieElement.Name = MovieelementName + MovieElementItemNumber;

                            MovieElement.PropertieSettings.ImageUrl = ImageURL;
                            MovieElement.PropertieSettings.Info_Link = InformationLink;
                            MovieElement.PropertieSettings.ReleaseDateIndex = ActiveTemplate.ReleaseDateIndex;
                            MovieElement.PropertieSettings.RunTimeIndex = ActiveTemplate.RunTimeIndex;
                            MovieElement.PropertieSettings.Thumbnail = Thumbnail;
                            MovieElement.PropertieSettings.Title = Title;
                            MovieElement.PropertieSettings.DiscriptionIndex = ActiveTemplate.DiscriptionIndex;
                            MovieElement.PropertieSettings.EnbedCode = EnbedCode;
                            MovieElement.PropertieSettings.PageNumber = PageNumber;
                            MovieElement.PropertieSettings.ContentType = ContentType;

                            // Tag carries the block name so MovieElement_Click can find this block
                            // from the clicked picture.
                            MovieElement.MoviePic.Tag = MovieElement.Name;
                            MovieElement.MoviePic.Image = MovieElement.PropertieSettings.Thumbnail;
                            MovieElement.MovieTitle.Text = MovieElement.PropertieSettings.Title;

                            MovieElement.MoviePic.Click += MovieElement_Click;

                            // The block is passed to MovieSafeCall and the count is taken again
                            // afterwards, so CountCheck sees the number present after this call.
                            MovieSafeCall(MovieElement);

                            MovieElementItemNumber =
                                MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count();
                        }
                        else
                        {
                            MovieElement.Name = MovieelementName + MovieElementItemNumber;
                            string VideoId = null;
                            // The video id is the text after "video:" in the entry Id: for an Id
                            // ending in "video:abc123" the substring from the marker to the end is
                            // "video:abc123", and removing the marker leaves "abc123". An Id
                            // without the marker makes Substring throw, and the catch returns
                            // null.
                            var VideoIdStart = YouTubeVideo.Id.IndexOf("video:", 0);
                            var VideoIdLength = YouTubeVideo.Id.Length - VideoIdStart;
                            VideoId = YouTubeVideo.Id.Substring(VideoIdStart, VideoIdLength);
                            VideoId = VideoId.Replace("video:", "");

                            // The same id is stored as both info link and episode link.
                            MovieElement.PropertieSettings.Info_Link = VideoId;
                            MovieElement.PropertieSettings.ImageUrl = ImageURL;
                            MovieElement.PropertieSettings.Episode_Link = VideoId;
                            MovieElement.PropertieSettings.ReleaseDateIndex = 0;
                            MovieElement.PropertieSettings.RunTimeIndex = 0;
                            MovieElement.PropertieSettings.Thumbnail = Thumbnail;
                            MovieElement.PropertieSettings.Title = YouTubeVideo.Title;
                            MovieElement.PropertieSettings.DiscriptionIndex = 0;
                            MovieElement.PropertieSettings.Discription = YouTubeVideo.Title;
                            MovieElement.PropertieSettings.ReleaseDate = YouTubeVideo.Updated.Date.ToShortDateString();
                            MovieElement.PropertieSettings.PageNumber = PageNumber;
                            MovieElement.PropertieSettings.EnbedCode = EnbedCode;
                            // Music blocks take ViewingType as content type rather than the
                            // ContentType argument.
                            MovieElement.PropertieSettings.ContentType = ViewingType;

                            MovieElement.MoviePic.Tag = MovieElement.Name;
                            MovieElement.MoviePic.Image = Thumbnail;
                            MovieElement.MovieTitle.Text = MovieElement.PropertieSettings.Title;

                            MovieElement.MoviePic.Click += MovieElement_Click;

                            MovieSafeCall(MovieElement);

                            MovieElementItemNumber =
                                MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count();
                        }
                    }
                    // While SetupExicution is set, each placement reports the block count so
                    // CountCheck can end setup.
                    if (SetupExicution)
                    {
                        CountCheck(MovieElementItemNumber);
                    }
                    return MovieElement;
                }

                return null;
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Acts once more than 12 blocks are present: it clears SetupExicution so it acts only once
        /// per setup, then calls LoadValeSafeCall with 100 and WindowStateSafeCall with true.
        /// </summary>
        private void CountCheck(int Count)
        {
            try
            {
                if (Count > 12)
                {
                    SetupExicution = false;
                    LoadValeSafeCall(100);
                    WindowStateSafeCall(true);
                }
            }
            catch
            {
            }
        }

        

        /// <summary>
        /// Clearing the reference tells MovieElement_Click there is no open popup to close on the
        /// next click.
        /// </summary>
        private void InfoSplash_FormClosed(object sender, EventArgs e)
        {
            try
            {
                InfoSplash = null;
            }
            catch
            {
            }
        }

        private void InfoSplash_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (!InfoSplash.Visible)
                {
                }
            }
            catch
            {
            }
        }

        private void InfoSplash_FormClosing(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wraps the two WebBrowser controls in WatiN WebBrowserIE objects; Activebrower is the one
        /// GatherData, the workers and CheckTarget read. The object parameter gives the method the
        /// thread-pool callback shape.
        /// </summary>
        public void CreateBroswerInstant(object Command)
        {
            try
            {
                Activebrower = new WebBrowserIE(WEBActivebrowser);
                ContentBrower = new WebBrowserIE(WEBContentbrowser);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears ActiveSearching, the same flag GatherData clears after collecting items and
        /// PlaceNewMovieElement clears for large Music feeds.
        /// </summary>
        private void ActiveBrowersCompelete(object sender, EventArgs e)
        {
            try
            {
                ActiveSearching = false;
            }
            catch
            {
            }
        }
    }
}
