/*
 * Runs one background command that either drives a WatiN browser through a media website or
 * queries the YouTube GData video feed, and puts the results into the gallery. GetMovies_Thread
 * compares the command string with CommandThread values. Site commands build an address from the
 * catalogue, genre, search, sort and page pieces, navigate to it, check the page with
 * CheckTarget(), call GatherData and then queue UpdateMovies on the ThreadPool, where ExicuteBots
 * and ResultFound run in a separate call. Music commands skip the browser: they request up to 24
 * feed entries, download each entry's first thumbnail and pass it to PlaceNewMovieElement. Address
 * fragments persist between calls in shared state (SortByTag.CurrentSort,
 * ActiveTemplate.CurrentPage, BaseURLNoPage, ActiveSearch and ActiveTemplate.ResultHTMLTag), so a
 * sort reuses the current page fragment and a page change reuses the current sort fragment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WatiN.Core;
using DevComponents.DotNetBar;
using playlistmanifest;
using System.Threading;
using System.IO;
using System.Drawing.Drawing2D;
using System.Net;
using Google.YouTube;
using Google.GData.Client;
using Google.GData.Extensions;
using System.Drawing.Imaging;
using MovieBlock.cs;
using ResultProgress;

namespace MediaStreamer
{
    public partial class MediaStreamer : Office2007RibbonForm
    {
         /// <summary>
        ///  Thread for general movie loading
        /// </summary>

        public void GetMovies_Thread(object Command)
        {
            // Command is a string compared against CommandThread values. The blocks are separate
            // ifs, not else-ifs, so one call runs every block whose test matches. SortBy and
            // ChangeContent match with Contains; the others match by equality. Any exception in
            // any block ends the call and the searching state. Follow-up commands that were
            // already queued still run.
            try
            {
                int count = 0;

                //Setup boots for the first time
                if (Command as string == CommandThread.SetUp)
                {
                    // The spinner goes on here and is turned off only after the bots run inside
                    // the CheckTarget() branch; if that check fails, it stays on until a later
                    // command or the catch turns it off.
                    SearchingAnimation("ON");
                    // WatiN.Core.Settings is static, so these 240-second limits hold for the waits
                    // of every later command too, not only for set-up.
                    WatiN.Core.Settings.WaitForCompleteTimeOut = 240;
                    WatiN.Core.Settings.WaitUntilExistsTimeOut = 240;
                    // Dialogs that no handler claims are closed by WatiN, so they cannot hold up
                    // the page waits that follow.
                    Activebrower.DialogWatcher.CloseUnhandledDialogs = true;
                    // ChecKTarget is a member separate from the CheckTarget() method called below;
                    // the browser loads PARENTURL here only while it is false.
                    if (ChecKTarget == false)
                    {
                        // Every GoTo in this method is followed by WEBActivebrowser.Stop() before
                        // CheckTarget() or GatherData reads the page.
                        Activebrower.GoTo(PARENTURL);
                        WEBActivebrowser.Stop();
                    }

                    // The rest of set-up, including the bot run and the genre menu, runs only when
                    // CheckTarget() returns true; otherwise the genre list is left unfilled.
                    if (CheckTarget() == true)
                    {
                        GatherData();

                        // NavigatePage takes its no-page base from the browser only while
                        // BaseURLNoPage is null, so setting it here makes paging start from
                        // PARENTURL.
                        ActiveTemplate.BaseURLNoPage = PARENTURL;

                        //Exicute all bots in the queue
                        ExicuteBots();

                        // YoutubeResults holds the total from the most recent music feed request,
                        // if one has been made.
                        ResultFound(YoutubeResults);
                        SearchingAnimation("OFF");

                        // Set-up advances ImageIndex by one after the bot run, whereas
                        // UpdateMovies resets it to ImageStartAtIndex before running the bots.
                        ImageIndex += 1;

                        // The genre menu is read from the list element at position
                        // GeneraListItemIndex among the page's lists.
                        WatiN.Core.List _listitemgenera = Activebrower.List(Find.ByIndex(ActiveTemplate.GeneraListItemIndex));
                        WatiN.Core.ListItemCollection _generaList = _listitemgenera.ListItems;

                        // An "All" entry goes in first and is marked selected; its Tag holds
                        // PARENTURL.
                        ComboBoxItem default_all = new ComboBoxItem();
                        default_all.Name = "AllMovies";
                        default_all.Text = "All";
                        default_all.Tag = PARENTURL;
                        default_all.SelectedItem = true;
                        GeneraSafecall(default_all);

                        foreach (ListItem item in _generaList)
                        {
                            // Each site genre becomes an item whose Tag is the address of the
                            // first link inside that list item; GetbyGenera, SortBy and
                            // NavigatePage build their addresses from the selected item's Tag.
                            ComboBoxItem _default = new ComboBoxItem();
                            _default.Name = item.Name;
                            _default.Text = item.Text;
                            _default.Tag = item.Link(Find.First()).Url;
                            GeneraSafecall(_default);
                        }
                    }
                }

                if (Command as string == CommandThread.Search)
                {
                    ResetURLNOSORT();
                    ResetURLNOPAGE();

                    Collection = null;

                    // With Searching set, query-string paging in NavigatePage starts from
                    // ActiveSearch instead of the catalogue or genre address.
                    Searching = true;

                    //this search query is for websites
                    if (ViewingType != ContentClass.Music)
                    {
                        // The search input is found by id from the template; if it is absent, no
                        // search is made, no update is queued and the spinner is left unchanged.
                        if (Activebrower.TextField(Find.ById(ActiveTemplate.SearchInputName)).Exists == true)
                        {
                            Activebrower.TextField(Find.ById(ActiveTemplate.SearchInputName))
                                    .Value = MovieSearchKeywords.Text;

                            // The submit button is matched by its title attribute rather than its
                            // id.
                            Activebrower.Button(Find.ByTitle(ActiveTemplate.SearchButton)).Click();

                            // The keywords appearing anywhere in the page are taken as the sign
                            // that the results page has loaded.
                            Activebrower.WaitUntilContainsText(MovieSearchKeywords.Text);

                            // The results address is kept so that page changes during this search
                            // build from it.
                            ActiveSearch = Activebrower.Url;

                            GatherData();

                            // UpdateMovies runs in its own pool call; this call returns at once
                            // and goes on testing the remaining command blocks.
                            ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies); 
                        }
                    }

                    if (ViewingType == ContentClass.Music) //this search query is for you tube music
                    {
                        // ResultHTMLTag keeps the search words encoded for the address, with spaces
                        // turned into '+', so "blue sky" becomes "blue+sky" and "R&B" becomes
                        // "R%26B". Every later feed request (sort, paging and GetYouTubeVideo)
                        // reads this value instead of the text box, so those requests stay on the
                        // last submitted search.
                        ActiveTemplate.ResultHTMLTag = WebUtility.UrlEncode(MovieSearchKeywords.Text);

                        // A fresh request is built for each command; each sort case below makes at
                        // most one feed request.
                        YouTubeRequestSettings settings = new YouTubeRequestSettings("YOUR_APPLICATION_NAME", "YOUR_YOUTUBE_DEVELOPER_KEY");

                        YouTubeRequest request = new YouTubeRequest(settings);

                        //Release Date
                        if (SortbyLabel.Text == "Release Date")
                        {
                            // The sort field is appended directly after "&orderby", and the query
                            // always asks for 24 results starting at entry 1.
                            youtubevideofeed =
                            request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRelease +
                             "&start-index=1&max-results=24&format=6"));

                            // TotalResults is the feed's overall match count, not the number of
                            // entries on this page; SetUp and UpdateMovies pass it on to
                            // ResultFound.
                            YoutubeResults = youtubevideofeed.TotalResults;
                        }

                        //Ratting
                        if (SortbyLabel.Text == "Ratting")
                        {
                            youtubevideofeed =
                            request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRatting +
                            "&start-index=1&max-results=24&format=6"));

                            YoutubeResults = youtubevideofeed.TotalResults;
                        }

                        //Default
                        if (SortbyLabel.Text == "Default")
                        {
                            // Default ordering takes its orderby value from ItemsClass. If the
                            // label matches none of the three texts, no request is made and the
                            // loop below reads whatever feed the shared youtubevideofeed field
                            // already holds, which it skips if that field is null.
                            youtubevideofeed =
                            request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.ItemsClass +
                            "&start-index=1&max-results=24&format=6"));

                            YoutubeResults = youtubevideofeed.TotalResults;
                        }

                        MovieBlockcontainerPlaylist playlist;


                        if (youtubevideofeed != null)
                        {
                            // Entries are placed in feed order, one at a time.
                            foreach (Video entry in youtubevideofeed.Entries)
                            {
                                if (youtubevideofeed != null)
                                {

                                    // Only the first thumbnail is used; an entry with no
                                    // thumbnails makes the indexer throw, which ends the whole
                                    // command through the catch.
                                    string thumbnailurl = entry.Thumbnails[0].Url;

                                    WebClient wc = new WebClient();
                                    // The download is synchronous, so each entry waits for its
                                    // image before the next one starts.
                                    Byte[] bytes = wc.DownloadData(thumbnailurl);
                                    MemoryStream ms = new MemoryStream(bytes);
                                    // GDI+ ties an Image loaded from a stream to that stream, so
                                    // the picture is copied into a new Bitmap; the copy stays
                                    // valid after the stream is closed on the next line.
                                    System.Drawing.Image img = new Bitmap(System.Drawing.Image.FromStream(ms));
                                    ms.Close();

                                    // The site-only arguments are passed as null; the call
                                    // receives the thumbnail address, the image, the feed entry,
                                    // the Music class and the current page number.
                                    playlist = PlaceNewMovieElement(thumbnailurl, null, null, null, img, null, null, null, entry, ContentClass.Music, ActiveTemplate.PageNumber);

                                    // A null block stops the loop, so the remaining entries of
                                    // this feed page are not downloaded.
                                    if (playlist == null)
                                    { break; }

                                    //this animate the search text box
                                    if (MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count() > 0)
                                    {
                                        // The spinner goes off as soon as the gallery holds at
                                        // least one playlist block.
                                        SearchingAnimation("OFF");
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                if (Command as string == CommandThread.RefreshMovies)
                {
                    // Refresh reuses the page that is already loaded: GatherData reads it first,
                    // and the browser is then waited on before UpdateMovies is queued.
                    GatherData();

                    Activebrower.WaitForComplete();

                    ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                }

                //Update All Movie elements with thier image and text
                if (Command as string == CommandThread.UpdateMovies)
                {
                    // ImageIndex restarts at the template's start index before every bot run, so
                    // each update starts ExicuteBots from the same index.
                    ImageIndex = ActiveTemplate.ImageStartAtIndex;
                    ExicuteBots();

                    // ResultFound is given YoutubeResults, the count from the last music feed
                    // request, for every content type.
                    ResultFound(YoutubeResults);
                    SearchingAnimation("OFF");
                }

                if (Command as string == CommandThread.ResultFound)
                {
                    //get the total number of items found
                    string totalitemsfound = Activebrower.Div(Find.ByIndex(ActiveTemplate.ResultIndex)).OuterText;

                    // The div text is expected to end with ItemsFoundDefaultText, and that many
                    // characters are cut off the end; with a suffix of " items", "1,234 items"
                    // leaves "1,234". Text shorter than the suffix makes Substring throw, and the
                    // catch ends the call.
                    totalitemsfound = totalitemsfound.Substring(0, totalitemsfound.Length - ItemsFoundDefaultText.Length);

                    // The displayed suffix is the program's own ItemsFoundDefaultText, not the
                    // page's.
                    ItemsFoundSafeCall(totalitemsfound + ItemsFoundDefaultText);

                    // Commas are removed before parsing, so "1,234" gives 1234; any text that is
                    // still not numeric makes int.Parse throw into the catch.
                    int itemsint = int.Parse(totalitemsfound.Replace(",", ""));

                    count = itemsint;
                }

                //Get Movies By Geners Selection
                if (Command as string == CommandThread.GetbyGenera)
                {
                    ResetURLNOSORT();
                    ResetURLNOPAGE();

                    // Changing genre always returns to page 1.
                    ActiveTemplate.PageNumber = 1;

                    string _genera = "";

                    string _SortHTMLVar = ActiveTemplate.SortHTMLVar;

                    if (SelectedGeneraItem != null)
                    {
                        // The separator depends on whether the genre address already has a query
                        // string: ".../action?lang=en" gets "&" and ".../action" gets "?". The
                        // sort variable and SpecialSort follow it.
                        if (SelectedGeneraItem.Tag.ToString().Contains('?'))
                        {
                            _genera = SelectedGeneraItem.Tag.ToString() + "&" + _SortHTMLVar + SortByTag.SpecialSort;
                        }
                        else
                        {
                            _genera = SelectedGeneraItem.Tag.ToString() +
                                    "?" + _SortHTMLVar + SortByTag.SpecialSort;
                        }
                    }

                    Activebrower.GoTo(_genera);
                    WEBActivebrowser.Stop();

                    GlobalURL = ViewingType;

                    if (CheckTarget() == true)
                    {
                        GatherData();

                        ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                    }
                }

                //Get Movies by sort select
                string SortCommand = (string)Command;
                // Sort commands carry their choice inside the string, so they are matched with
                // Contains. A null Command fails every equality test above and makes Contains
                // throw here, and a non-string Command fails at the cast; either way the catch
                // ends the call.
                if (SortCommand.Contains(CommandThread.SortBy))
                {
                    string _SortHTMLVar = ActiveTemplate.SortHTMLVar;

                    if(SortCommand.Contains(DefaultSort.Text))
                    { _SortHTMLVar = ""; }

                    string url = "";

                    url = Activebrower.Url;

                    // The browser address is saved as the no-sort base only while that base is
                    // null, so later sorts build from the saved address rather than from the page
                    // shown now.
                    if (SortByTag.BaseURLNOSORT == null)
                    {
                        SortByTag.BaseURLNOSORT = url;
                    }

                    url = SortByTag.BaseURLNOSORT;

                    // Without a sort parameter (Default) the browser goes back to that base address.
                    string _combinedUrl = url;

                    // A sort variable is added only for site content; Music keeps the base and
                    // goes to the feed request below.
                    if (_SortHTMLVar != "" & ViewingType != ContentClass.Music)
                    {
                        if (SelectedGeneraItem == null & ViewingType == ContentClass.Movie)
                        {
                            // With no genre, movies combine the catalogue address, the current
                            // page fragment, a separator, the sort variable and the old
                            // CurrentSort. For example, ".../movies" with CurrentPage "?page=2",
                            // variable "sort=" and CurrentSort "year" already contains '?', so "&"
                            // is chosen and the result is ".../movies?page=2&sort=year".
                            if ((ActiveTemplate.ContentTypeWebSiteURL + ActiveTemplate.CurrentPage).Contains('?'))
                            {
                                _combinedUrl = ActiveTemplate.ContentTypeWebSiteURL + ActiveTemplate.CurrentPage + "&" + _SortHTMLVar + SortByTag.CurrentSort;
                                // CurrentSort is rewritten to include its separator and variable
                                // ("&sort=year" in the example above), the form that NavigatePage
                                // and ChangeContent append straight after a base address.
                                SortByTag.CurrentSort = "&" + _SortHTMLVar + SortByTag.CurrentSort;

                            }
                            else
                            {
                                _combinedUrl = ActiveTemplate.ContentTypeWebSiteURL + ActiveTemplate.CurrentPage + "?" + _SortHTMLVar + SortByTag.CurrentSort;
                                SortByTag.CurrentSort = "?" + _SortHTMLVar + SortByTag.CurrentSort;
                            }
                        }

                        // TV shows follow the same rule, using the other-site address.
                        if (SelectedGeneraItem == null & ViewingType == ContentClass.TV_Show)
                        {
                            if ((ActiveTemplate.ContentTypeOtherWebSiteUrl + ActiveTemplate.CurrentPage).Contains('?'))
                            {
                                _combinedUrl = ActiveTemplate.ContentTypeOtherWebSiteUrl + ActiveTemplate.CurrentPage + "&" + _SortHTMLVar + SortByTag.CurrentSort;
                                SortByTag.CurrentSort = "&" + _SortHTMLVar + SortByTag.CurrentSort;

                            }
                            else
                            {
                                _combinedUrl = ActiveTemplate.ContentTypeOtherWebSiteUrl + ActiveTemplate.CurrentPage + "?" + _SortHTMLVar + SortByTag.CurrentSort;
                                SortByTag.CurrentSort = "?" + _SortHTMLVar + SortByTag.CurrentSort;
                            }
                        }

                        // A selected genre's Tag replaces the catalogue address for either content
                        // type, with the same separator rule.
                        if (SelectedGeneraItem != null)
                        {
                            if ((SelectedGeneraItem.Tag.ToString() + ActiveTemplate.CurrentPage)
                                  .Contains('?'))
                            {
                                _combinedUrl = SelectedGeneraItem.Tag.ToString() + ActiveTemplate.CurrentPage + "&" + _SortHTMLVar + SortByTag.CurrentSort;
                                SortByTag.CurrentSort = "&" + _SortHTMLVar + SortByTag.CurrentSort;
                            }
                            else
                            {
                                _combinedUrl = SelectedGeneraItem.Tag.ToString() + ActiveTemplate.CurrentPage + "?" + _SortHTMLVar + SortByTag.CurrentSort;
                                SortByTag.CurrentSort = "?" + _SortHTMLVar + SortByTag.CurrentSort;
                            }
                        }
                    }

                    // Site content navigates to the combined address and, when CheckTarget()
                    // passes, gathers data and queues an update; Music requests the feed again
                    // instead.
                    if (ViewingType != ContentClass.Music)
                    {
                        GlobalURL = ViewingType;

                        Activebrower.GoTo(_combinedUrl);
                        WEBActivebrowser.Stop();

                        if (CheckTarget() == true)
                        {
                            GatherData();

                            ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                        }
                    }

                    else
                    {
                        // Music paging asks the feed for 24 entries starting at entry
                        // (PageNumber - 1) * 24 + 1, so page 2 gives start-index=25. NavigatePage
                        // uses the same formula.
                        int start = (ActiveTemplate.PageNumber - 1) * MovieElementsMaxPerPage + 1;

                        // The sort order again follows SortbyLabel, and the query comes from the
                        // saved ResultHTMLTag, not from the text box.
                        YouTubeRequestSettings settings = new YouTubeRequestSettings("YOUR_APPLICATION_NAME", "YOUR_YOUTUBE_DEVELOPER_KEY");

                        YouTubeRequest request = new YouTubeRequest(settings);

                        //Release Date
                        if (SortbyLabel.Text == "Release Date")
                        {
                            youtubevideofeed =
                            request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRelease +
                            "&start-index=" + start + "&max-results=24&format=6"));

                            YoutubeResults = youtubevideofeed.TotalResults;
                        }

                        //Ratting
                        if (SortbyLabel.Text == "Ratting")
                        {
                            youtubevideofeed =
                            request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRatting +
                            "&start-index=" + start + "&max-results=24&format=6"));

                            YoutubeResults = youtubevideofeed.TotalResults;
                        }

                        //Default
                        if (SortbyLabel.Text == "Default")
                        {
                            youtubevideofeed =
                            request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.ItemsClass +
                            "&start-index=" + start + "&max-results=24&format=6"));

                            YoutubeResults = youtubevideofeed.TotalResults;
                        }

                        if (youtubevideofeed != null)
                        {
                            foreach (Video entry in youtubevideofeed.Entries)
                            {
                                if (youtubevideofeed != null)
                                {

                                    string thumbnailurl = entry.Thumbnails[0].Url;

                                    WebClient wc = new WebClient();
                                    Byte[] bytes = wc.DownloadData(thumbnailurl);
                                    MemoryStream ms = new MemoryStream(bytes);
                                    System.Drawing.Image img = new Bitmap(System.Drawing.Image.FromStream(ms));
                                    ms.Close();

                                    // Unlike the other music loops, this one is not stopped by a
                                    // null block; every remaining entry is still downloaded and
                                    // offered.
                                    PlaceNewMovieElement(thumbnailurl, null, null, null, img, null, null, null, entry, ContentClass.Music, ActiveTemplate.PageNumber);

                                    //this animate the search text box
                                    if (MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count() > 0)
                                    {
                                        SearchingAnimation("OFF");
                                    }

                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                //Navigate the selected pages
                if (Command as string == CommandThread.NavigatePage)
                {
                    // ActiveSearching is set at the start of every page change, and nothing in
                    // this method clears it.
                    ActiveSearching = true;

                    //this page navigation is for movie websites
                    if (ViewingType != ContentClass.Music)
                    {
                        string _url = Activebrower.Url;

                        // As in SortBy, the base is taken from the browser only while it is unset;
                        // SetUp and ChangeContent set it directly.
                        if (ActiveTemplate.BaseURLNoPage == null)
                        {
                            ActiveTemplate.BaseURLNoPage = _url;
                        }

                        _url = ActiveTemplate.BaseURLNoPage;

                        // The page to load is whatever ActiveTemplate.PageNumber already holds;
                        // this method reads it but never changes it.
                        int newpage = ActiveTemplate.PageNumber;

                        string _PageVar = ActiveTemplate.PageHTMLVar;

                        string _combinedUrl = "";

                        string _SortHTMLVar = SortByTag.CurrentSort;

                        ////See if value is true
                        if (ActiveTemplate.PagePHP != false)
                        {
                            // Outside a search, the address starts from the catalogue, TV or genre
                            // address plus the current sort fragment. For example, ".../movies"
                            // with CurrentSort "?sort=year", PageHTMLVar "page=" and page 3 gives
                            // ".../movies?sort=year&page=3", and CurrentPage becomes "&page=3" for
                            // the next SortBy.
                            if (Searching == false)
                            {
                                if (SelectedGeneraItem == null & ViewingType == ContentClass.Movie)
                                {
                                    if ((ActiveTemplate.ContentTypeWebSiteURL + SortByTag.CurrentSort).Contains('?'))
                                    {
                                        _combinedUrl = ActiveTemplate.ContentTypeWebSiteURL + SortByTag.CurrentSort + "&" + _PageVar + newpage.ToString();
                                        ActiveTemplate.CurrentPage = "&" + _PageVar + newpage.ToString();
                                    }
                                    else
                                    {
                                        _combinedUrl = ActiveTemplate.ContentTypeWebSiteURL + SortByTag.CurrentSort + "?" + _PageVar + newpage.ToString();
                                        ActiveTemplate.CurrentPage = "?" + _PageVar + newpage.ToString();
                                    }
                                }

                                if (SelectedGeneraItem == null & ViewingType == ContentClass.TV_Show)
                                {
                                    if ((ActiveTemplate.ContentTypeOtherWebSiteUrl + SortByTag.CurrentSort).Contains('?'))
                                    {
                                        _combinedUrl = ActiveTemplate.ContentTypeOtherWebSiteUrl + SortByTag.CurrentSort + "&" + _PageVar + newpage.ToString();
                                        ActiveTemplate.CurrentPage = "&" + _PageVar + newpage.ToString();
                                    }
                                    else
                                    {
                                        _combinedUrl = ActiveTemplate.ContentTypeOtherWebSiteUrl + SortByTag.CurrentSort + "?" + _PageVar + newpage.ToString();
                                        ActiveTemplate.CurrentPage = "?" + _PageVar + newpage.ToString();
                                    }
                                }

                                if (SelectedGeneraItem != null)
                                {
                                    if ((SelectedGeneraItem.Tag.ToString() + SortByTag.CurrentSort)
                                          .Contains('?'))
                                    {
                                        _combinedUrl = SelectedGeneraItem.Tag.ToString() + SortByTag.CurrentSort + "&" + _PageVar + newpage.ToString();
                                        ActiveTemplate.CurrentPage = "&" + _PageVar + newpage.ToString();
                                    }
                                    else
                                    {
                                        _combinedUrl = SelectedGeneraItem.Tag.ToString() + SortByTag.CurrentSort + "?" + _PageVar + newpage.ToString();
                                        ActiveTemplate.CurrentPage = "?" + _PageVar + newpage.ToString();
                                    }
                                }

                                Activebrower.GoTo(_combinedUrl);
                                WEBActivebrowser.Stop();

                                GlobalURL = ViewingType;

                                if (CheckTarget() == true)
                                {
                                    GatherData();

                                    ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                                }
                            }


                            else
                            {
                                // During a search, the saved results address takes the place of
                                // the catalogue address, with the same separator rule.
                                if ((ActiveSearch + SortByTag.CurrentSort).Contains('?'))
                                {
                                    _combinedUrl = ActiveSearch + SortByTag.CurrentSort + "&" + _PageVar + newpage.ToString();
                                    ActiveTemplate.CurrentPage = "&" + _PageVar + newpage.ToString();
                                }
                                else
                                {
                                    _combinedUrl = ActiveSearch + SortByTag.CurrentSort + "?" + _PageVar + newpage.ToString();
                                    ActiveTemplate.CurrentPage = "?" + _PageVar + newpage.ToString();
                                }

                                Activebrower.GoTo(_combinedUrl);
                                WEBActivebrowser.Stop();

                                GlobalURL = ViewingType;

                                if (CheckTarget() == true)
                                {
                                    GatherData();

                                    ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                                }
                            }
                        }

                        ////See if value is false
                        else
                        {
                            // Path paging puts the page before the sort: with PageHTMLVar "page/",
                            // page 3 and an empty CurrentSort, ".../movies/" becomes
                            // ".../movies/page/3/" and CurrentPage keeps "page/3/". This branch
                            // builds the same way whether or not a search is active.
                            if (SelectedGeneraItem == null)
                            {
                                if (ViewingType == ContentClass.Movie)
                                {
                                    _combinedUrl = ActiveTemplate.ContentTypeWebSiteURL + _PageVar +
                                    newpage.ToString() + '/' + SortByTag.CurrentSort;
                                    ActiveTemplate.CurrentPage = _PageVar + newpage.ToString() + "/";
                                }

                                if (ViewingType == ContentClass.TV_Show)
                                {
                                    _combinedUrl = ActiveTemplate.ContentTypeOtherWebSiteUrl + _PageVar +
                                    newpage.ToString() + '/' + SortByTag.CurrentSort;
                                    ActiveTemplate.CurrentPage = _PageVar + newpage.ToString() + "/";
                                }
                            }
                            else
                            {
                                _combinedUrl = SelectedGeneraItem.Tag.ToString() +
                                      _PageVar + newpage.ToString() + '/' + SortByTag.CurrentSort;
                                    ActiveTemplate.CurrentPage = _PageVar + newpage.ToString() + "/";
                            }

                            Activebrower.GoTo(_combinedUrl);
                            WEBActivebrowser.Stop();

                            GlobalURL = ViewingType;

                            if (CheckTarget() == true)
                            {
                                GatherData();

                                ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                            }
                        }
                    }


                    //this page navigation is for Music
                    else
                    {
                        if (ViewingType == ContentClass.Music)
                        {
                            int start = (ActiveTemplate.PageNumber - 1) * MovieElementsMaxPerPage + 1;

                            YouTubeRequestSettings settings = new YouTubeRequestSettings("YOUR_APPLICATION_NAME", "YOUR_YOUTUBE_DEVELOPER_KEY");

                            YouTubeRequest request = new YouTubeRequest(settings);

                            //Release Date
                            if (SortbyLabel.Text == "Release Date")
                            {
                                youtubevideofeed =
                                request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRelease +
                                "&start-index=" + start + "&max-results=24&format=6"));

                                YoutubeResults = youtubevideofeed.TotalResults;
                            }

                            //Ratting
                            if (SortbyLabel.Text == "Ratting")
                            {
                                youtubevideofeed =
                                request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRatting +
                                "&start-index=" + start + "&max-results=24&format=6"));

                                YoutubeResults = youtubevideofeed.TotalResults;
                            }

                            //Default
                            if (SortbyLabel.Text == "Default")
                            {
                                youtubevideofeed =
                                request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.ItemsClass +
                                "&start-index=" + start + "&max-results=24&format=6"));

                                YoutubeResults = youtubevideofeed.TotalResults;
                            }

                            	if (youtubevideofeed != null)
                            {
                                foreach (Google.YouTube.Video entry in youtubevideofeed.Entries)
                                {
                                    if (youtubevideofeed != null)
                                    {

                                        string thumbnailurl = entry.Thumbnails[0].Url;

                                        WebClient wc = new WebClient();
                                        Byte[] bytes = wc.DownloadData(thumbnailurl);
                                        MemoryStream ms = new MemoryStream(bytes);
                                        System.Drawing.Image img = new Bitmap(System.Drawing.Image.FromStream(ms));
                                        ms.Close();

                                        // As in Search, each placed entry carries the current
                                        // PageNumber, and a null block stops the loop.
                                        MovieBlockcontainerPlaylist playlist = PlaceNewMovieElement(thumbnailurl, null, null, null, img, null, null, null, entry, ContentClass.Music, ActiveTemplate.PageNumber);

                                        if (playlist == null)
                                        { break; }

                                        //this animate the search text box
                                        if (MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count() > 0)
                                        {
                                            SearchingAnimation("OFF");
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


                //Change the the content type
                string s = Command as string;
                // This test only ever sees a string, because a null or non-string Command has
                // already thrown in the sort block.
                if (s.Contains(CommandThread.ChangeContent))
                {
                    // The text is tested in turn for TV, Movie and Music, each with Contains;
                    // every branch that matches resets to page 1, calls RefeshMovieList and
                    // switches ViewingType.
                    if (s.Contains(ContentClass.TV_Show))
                    {
                        ActiveTemplate.PageNumber = 1;

                        RefeshMovieList();

                        ViewingType = ContentClass.TV_Show;

                        // When the TV address already has a query string, every '?' in CurrentSort
                        // becomes '&', so "?sort=year" turns into "&sort=year" and the joined
                        // address keeps a single '?'. Only this direction is handled for TV.
                        if (ActiveTemplate.ContentTypeOtherWebSiteUrl.Contains('?'))
                        {
                            if (SortByTag.CurrentSort.Contains('?'))
                            {
                                string _newvalue = "";

                                foreach (char ch in SortByTag.CurrentSort)
                                {
                                    if (ch == '?')
                                    {
                                        _newvalue += "&";
                                    }
                                    else
                                    {
                                        _newvalue += ch;
                                    }
                                }

                                SortByTag.CurrentSort = _newvalue;
                            }
                        }

                        Activebrower.GoTo(ActiveTemplate.ContentTypeOtherWebSiteUrl + SortByTag.CurrentSort);
                        WEBActivebrowser.Stop();

                        GlobalURL = ViewingType;

                        if (CheckTarget() == true)
                        {
                            // After the switch, the genre menu is rebuilt from the newly loaded
                            // page the same way as in SetUp.
                            WatiN.Core.List _listitemgenera = Activebrower.List(Find.ByIndex(ActiveTemplate.GeneraListItemIndex));
                            WatiN.Core.ListItemCollection _generaList = _listitemgenera.ListItems;

                            ComboBoxItem default_all = new ComboBoxItem();
                            default_all.Name = "AllMovies";
                            default_all.Text = "All";
                            DefaultALL= default_all;
                            // DefaultALL keeps the new All item, whose Tag is the TV address
                            // rather than PARENTURL.
                            DefaultALL.Tag = ActiveTemplate.ContentTypeOtherWebSiteUrl;
                            default_all.SelectedItem = true;
                            GeneraSafecall(default_all);

                            foreach (ListItem item in _generaList)
                            {
                                ComboBoxItem _default = new ComboBoxItem();
                                _default.Name = item.Name;
                                _default.Text = item.Text;
                                _default.Tag = item.Link(Find.First()).Url;
                                GeneraSafecall(_default);
                            }

                            // The page just loaded becomes the no-page base for NavigatePage.
                            ActiveTemplate.BaseURLNoPage = Activebrower.Url;

                            GatherData();

                            ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                        }
                    }

                    if (s.Contains(ContentClass.Movie))
                    {
                        ActiveTemplate.PageNumber = 1;

                        RefeshMovieList();

                        ViewingType = ContentClass.Movie;

                        
                        GlobalURL = ViewingType;

                    //Remove duplicated question marks
                        if (ActiveTemplate.ContentTypeWebSiteURL.Contains('?'))
                        {
                            // Movies get the same '?' to '&' rewrite when their address already
                            // has a query string.
                            if (SortByTag.CurrentSort.Contains('?'))
                            {
                                string _newvalue = "";

                                foreach (char ch in SortByTag.CurrentSort)
                                {
                                    if (ch == '?')
                                    {
                                        _newvalue += "&";
                                    }
                                    else
                                    {
                                        _newvalue += ch;
                                    }
                                }

                                SortByTag.CurrentSort = _newvalue;
                            }

                        }
                            //remove duplicated ampersands
                        else
                        {
                            // When the movie address has no query string, every '&' in CurrentSort
                            // becomes '?', so "&sort=year" turns into "?sort=year"; every '&' is
                            // replaced, not only the first.
                            if (SortByTag.CurrentSort.Contains('&'))
                            {
                                string _newvalue = "";

                                foreach (char ch in SortByTag.CurrentSort)
                                {
                                    if (ch == '&')
                                    {
                                        _newvalue += "?";
                                    }
                                    else
                                    {
                                        _newvalue += ch;
                                    }
                                }

                                SortByTag.CurrentSort = _newvalue;
                            }
                        }

                        Activebrower.GoTo(ActiveTemplate.ContentTypeWebSiteURL + SortByTag.CurrentSort);
                        WEBActivebrowser.Stop();

                        if (CheckTarget() == true)
                        {
                            WatiN.Core.List _listitemgenera = Activebrower.List(Find.ByIndex(ActiveTemplate.GeneraListItemIndex));
                            WatiN.Core.ListItemCollection _generaList = _listitemgenera.ListItems;

                            ComboBoxItem default_all = new ComboBoxItem();
                            default_all.Name = "AllMovies";
                            default_all.Text = "All";
                            DefaultALL = default_all;
                            DefaultALL.Tag =  ActiveTemplate.ContentTypeWebSiteURL;
                            default_all.SelectedItem = true;
                            GeneraSafecall(default_all);

                            foreach (ListItem item in _generaList)
                            {
                                ComboBoxItem _default = new ComboBoxItem();
                                _default.Name = item.Name;
                                _default.Text = item.Text;
                                _default.Tag = item.Link(Find.First()).Url;
                                GeneraSafecall(_default);
                            }

                            ActiveTemplate.BaseURLNoPage = Activebrower.Url;

                            GatherData();

                            ThreadPool.QueueUserWorkItem(GetMovies_Thread, CommandThread.UpdateMovies);
                        }
                    }

                    // Switching to Music only resets state; no page is loaded and no update is
                    // queued.
                    if (s.Contains(ContentClass.Music))
                    {
                        ActiveTemplate.PageNumber = 1;

                        RefeshMovieList();

                        ViewingType = ContentClass.Music;

                    }
                }


                //Get Youtube Video
                if (Command as string == CommandThread.GetYouTubeVideo)
                {
                    // The first 24 results of the last submitted search are loaded again, always
                    // starting from entry 1 whatever PageNumber holds, while the blocks are still
                    // tagged with the current PageNumber.
                    YouTubeRequestSettings settings = new YouTubeRequestSettings("YOUR_APPLICATION_NAME", "YOUR_YOUTUBE_DEVELOPER_KEY");

                    YouTubeRequest request = new YouTubeRequest(settings);

                    //Release Date
                    if (SortbyLabel.Text == "Release Date")
                    {
                        youtubevideofeed =
                        request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRelease +
                        "&start-index=1&max-results=24&format=6"));

                        YoutubeResults = youtubevideofeed.TotalResults;
                    }

                    //Ratting
                    if (SortbyLabel.Text == "Ratting")
                    {
                        youtubevideofeed =
                        request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.SortURLLabelRatting +
                        "&start-index=1&max-results=24&format=6"));

                        YoutubeResults = youtubevideofeed.TotalResults;
                    }

                    //Default
                    if (SortbyLabel.Text == "Default")
                    {
                        youtubevideofeed =
                        request.Get<Video>(new Uri("http://gdata.youtube.com/feeds/api/videos?v=2&q=" + ActiveTemplate.ResultHTMLTag + "&orderby" + ActiveTemplate.ItemsClass +
                        "&start-index=1&max-results=24&format=6"));

                        YoutubeResults = youtubevideofeed.TotalResults;
                    }

                    if (youtubevideofeed != null)
                    {
                        foreach (Video entry in youtubevideofeed.Entries)
                        {
                            //this animate the search text box
                            if (MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count() > 0)
                            {
                                // Here the spinner check runs before each entry is placed, so it
                                // turns off only once an earlier placement or an earlier page has
                                // put a block in the gallery.
                                SearchingAnimation("OFF");
                            }

                            if (youtubevideofeed != null)
                            {
                                string thumbnailurl = entry.Thumbnails[0].Url;

                                WebClient wc = new WebClient();
                                Byte[] bytes = wc.DownloadData(thumbnailurl);
                                MemoryStream ms = new MemoryStream(bytes);
                                System.Drawing.Image img = new Bitmap(System.Drawing.Image.FromStream(ms));
                                ms.Close();

                                MovieBlockcontainerPlaylist playlist = PlaceNewMovieElement(thumbnailurl, null, null, null, img, null, null, null, entry, ContentClass.Music, ActiveTemplate.PageNumber);

                                // A null block ends the loop, leaving the remaining entries
                                // unplaced.
                                if (playlist == null)
                                { break; }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A failed command still ends the searching state, so the gallery shows what came.
                SearchingAnimation("OFF");
            }
        }
    }
}
