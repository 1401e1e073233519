/*
 * Event handlers and helpers for the main media form. They turn the user's choices of section,
 * genre, sort order, page and search into work for GetMovies_Thread, and they manage named
 * playlists and the file they are saved to. Each query handler first clears the shown blocks with
 * RefeshMovieList and updates shared state such as ActiveTemplate, ViewingType, SortByTag and
 * Searching. It then queues GetMovies_Thread on the thread pool with a CommandThread value, so the
 * fetch runs off the UI thread. A playlist is kept in three places: the Playlist list, a
 * PlayListControl in PlaylistContainer, and two menus, all linked by the control name "Playlist"
 * plus a manifest number. Nearly every method swallows exceptions, so a failure ends that method
 * quietly at the step where it happened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LinkSearching.cs;
using MovieBlock.cs;
using MSEDencodeDecoder;
using PlaylistItemContainer.cs;
using WatiN.Core;
using Timer = System.Windows.Forms.Timer;
using playlistmanifest;
using DevComponents.DotNetBar;
using Google.GData.Client;
using Google.GData.Extensions;
using WatiN.Core.Constraints;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace MediaStreamer
{
    public partial class MediaStreamer : Office2007RibbonForm
    {  
         /// <summary>
         /// Clears the active template's base URL without page, and puts it back on page 1. Any
         /// exception is swallowed, so the result is true even if the reset failed.
         /// </summary>
         private bool ResetURLNOPAGE()
         {
             try
             {
                 ActiveTemplate.BaseURLNoPage = null;
                 ActiveTemplate.PageNumber = 1;
             }
             catch { }
             return true;
         }

         /// <summary>
         /// Clears the stored base URL without sort. It returns true whether or not the assignment
         /// threw.
         /// </summary>
         private bool ResetURLNOSORT()
         {
             try
             {
                 SortByTag.BaseURLNOSORT = null;

             }
             catch { }
             return true;
         }

         /// <summary>
         /// Shows the balloon tip for the movie block under the pointer. The sender is cast with
         /// "as", and any exception from showing the tip is swallowed.
         /// </summary>
         private void Movie_MouseEnter(object sender, EventArgs e)
         {
             try
             {
                 MovieBlockcontainerPlaylist activemovie = sender as MovieBlockcontainerPlaylist;
                 balloonTip1.ShowBalloon(activemovie);
             }
             catch { }
         }

        /// <summary>
        /// Empties MovieElementContainer of movie blocks and resets the grid placement counters, so
        /// the next fetch fills the layout from the first row and column. It returns false only if
        /// an exception escapes the loop.
        /// </summary>
        private bool RefeshMovieList()
        {
            try 
            {
                SearchingAnimation("ON");
                // -1 means no row has been placed yet; the column count starts again at zero.
                RowIndex = -1;
                MovieElement_Column_Count = 0;
                // The outer loop keeps sweeping the controls for as long as any
                // MovieBlockcontainerPlaylist is left; x only counts the sweeps.
                for (int x = 0;  MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Count() != 0; x++)
                {
                    foreach (Control con in MovieElementContainer.Controls)
                    {
                        string conname = con.GetType().ToString();
                        // The type is matched by its full name, so subclasses of
                        // MovieBlockcontainerPlaylist are not handed to MovieContainerSafeCall
                        // here.
                        if (conname == "MovieBlock.cs.MovieBlockcontainerPlaylist")
                        {
                            MovieBlockcontainerPlaylist control = con as MovieBlockcontainerPlaylist;
                           MovieContainerSafeCall(control);                            
                        }
                    }                   
                }                            
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns the number of results for the current view. For movies and TV shows it is read
        /// from the page in the automated browser; for music it is the YTResults count passed in. A
        /// missing element, text that does not parse, or a value above Int32.MaxValue all fall
        /// through to 0.
        /// </summary>
        private int ResultFound(int YTResults)
        {
            try
            {
                if (ViewingType != ContentClass.Music)
                {
                    string domname = "number_movies_result";
                    // WatiN finds the div by its CSS class "number_movies_result", and OuterText
                    // gives its visible text.
                    string ResultTotal = Activebrower.Div(Find.ByClass(domname)).OuterText;
                    // The trailing ItemsFoundDefaultText (12 characters) is dropped and the commas
                    // are removed before parsing. For example, "1,234 Items Found" gives 1234.
                    ResultTotal = ResultTotal.Substring(0, ResultTotal.Length - ItemsFoundDefaultText.Length);
                    Int32 ResultTFound = Int32.Parse(ResultTotal.Replace(",", ""));
                    return ResultTFound;
                }
                else if (ViewingType == ContentClass.Music)
                {
                    return YTResults;
                }
            }
            catch{}
            return 0;
        }

        /// <summary>
        /// Clears the current blocks first, then queues a Search command. The fetch runs on a pool
        /// thread and the UI stays responsive.
        /// </summary>
        private void SearchMovies_Click_1(object sender, EventArgs e)
        {
            try
            {
               RefeshMovieList();
               ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.Search);
            }
            catch { }
        }
        
        /// <summary>
        /// Swaps which of the genre label and the genre combo box is visible. Each call flips the
        /// state, so the click, mouse-leave and selection handlers all share this one toggle. It
        /// always returns true.
        /// </summary>
        private bool GeneraAnimation()
        {
            try
            {
                if (GeneraLabel.Visible)
                {
                    GeneraLabel.Visible = false;
                    Generas.Visible = true;
                }
                else
                {
                    GeneraLabel.Visible = true;
                    Generas.Visible = false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Hides the combo again and copies the chosen genre into the label. If
        /// GeneraLabel_TextChanged handles this label, the new text starts a genre query.
        /// </summary>
        private void Generas_SelectedValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                GeneraAnimation();
                // A null SelectedItem throws here; the catch leaves the label text unchanged.
                GeneraLabel.Text = Generas.SelectedItem.ToString();
            }
            catch { }
        }

        private void GeneraLabel_Click_1(object sender, EventArgs e)
        {
            try
            {
                GeneraAnimation();
            }
            catch { }
        }

        private void GeneraLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                GeneraAnimation();
            }
            catch { }
        }

       

        
        /// <summary>
        /// Starts a query for the selected genre. The selected ComboBoxItem is stored in
        /// SelectedGeneraItem before the work item is queued, so GetMovies_Thread can read it.
        /// Searching is set to false because browsing by genre ends any free-text search.
        /// </summary>
        private void GeneraLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RefeshMovieList();
                Searching = false;
                SelectedGeneraItem = Generas.SelectedItem as ComboBoxItem;
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.GetbyGenera);
            }
            catch { }
        }

        /// <summary>
        /// Swaps which of the sort label and the sort combo box is visible, in the same way as
        /// GeneraAnimation. It always returns true.
        /// </summary>
        private bool SortbyAnimation()
        {
            try
            {
                if (SortbyLabel.Visible)
                {
                    SortbyLabel.Visible = false;
                    SortBy.Visible = true;
                }
                else
                {
                    SortbyLabel.Visible = true;
                    SortBy.Visible = false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Puts the sort label back and writes the chosen sort text into it, which is what
        /// SortbyLabel_TextChanged reacts to.
        /// </summary>
        private void SortBy_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                SortbyAnimation();
                SortbyLabel.Text = SortBy.SelectedItem.ToString();
            }
            catch { }
        }

        private void SortbyLabel_Click(object sender, EventArgs e)
        {
            try
            {
                SortbyAnimation();
            }
            catch { }
        }

        private void SortBy_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                SortbyAnimation();
            }
            catch { }
        }

        /// <summary>
        /// Maps the chosen sort text onto a SortByTag constant and queues a SortBy command. The
        /// command string is CommandThread.SortBy followed by "-" and the chosen text. For example,
        /// choosing an item whose text is "Rating" appends "-Rating". The three checks are
        /// independent, so a text that matches none of ReleaseDate, Ratting or DefaultSort starts
        /// no query at all.
        /// </summary>
        private void SortbyLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Searching = false;
                string FormatOrder = "-" + SortBy.SelectedItem.ToString();
                if (SortBy.SelectedItem.ToString() == ReleaseDate.Text)
                {
                    // CurrentSort and SpecialSort are always set together to the same value.
                    SortByTag.CurrentSort = SortByTag.SortBy_Release_Date;
                    SortByTag.SpecialSort = SortByTag.SortBy_Release_Date;                    
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.SortBy + FormatOrder);
                }
                if (SortBy.SelectedItem.ToString() == Ratting.Text)
                {
                    SortByTag.CurrentSort = SortByTag.SortBy_Ratting;
                    SortByTag.SpecialSort = SortByTag.SortBy_Ratting;
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.SortBy + FormatOrder);
                }
                if (SortBy.SelectedItem.ToString() == DefaultSort.Text)
                {
                    SortByTag.CurrentSort = SortByTag.SortBy_Default;
                    SortByTag.SpecialSort = SortByTag.SortBy_Default;
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.SortBy + FormatOrder);
                }
            }
            catch{}
           
        }

        /// <summary>
        /// Toggles between the section combo box and its label. When the combo box is hidden and
        /// nothing is selected, index 0 is selected first, so the label never shows an empty
        /// section. It returns true after either toggle and false only when an exception is caught.
        /// </summary>
        private bool SectionAnimation()
        {
            try 
            {                
                if (Section.Visible)
                {
                    Section.Visible = false;
                    SectionLabel.Visible = true;
                    if (Section.SelectedItem == null)
                    {
                        Section.SelectedIndex = 0;
                        SectionLabel.Text = Section.SelectedItem.ToString();
                    }
                    else
                    {
                        SectionLabel.Text = Section.SelectedItem.ToString();
                    }
                    return true;
                }
                if (Section.Visible == false)
                {
                    Section.Visible = true;
                    SectionLabel.Visible = false;
                    return true;
                }
            }
            catch{}
            return false;
        }

        private void SectionLabel_Click(object sender, EventArgs e)
        {
            try
            {
                SectionAnimation();
            }
            catch{}
        }

        /// <summary>
        /// Copies the selection to the label without toggling visibility; the label's text change
        /// is what switches the section.
        /// </summary>
        private void Section_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                SectionLabel.Text = Section.SelectedItem.ToString();
            }
            catch { }
        }

        private void Section_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                SectionAnimation();
            }
            catch { }
        }
                
        /// <summary>
        /// Switches the view to movies, TV shows or music. Each branch puts paging back to page 1,
        /// sets the matching template and ViewingType, shows or hides the genre controls, clears
        /// the blocks and queues the fetch for that content. The genre list is cleared first so
        /// that GetMovies_Thread can fill it for the new section.
        /// </summary>
        private void SectionLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {                               
                Generas.Items.Clear();
                Searching = false;
                if (SectionLabel.Text == ContentClass.Movie)
                {
                    // The new section starts on page 1, and the tooltips say so.
                    Int32 pagenumber = 1;
                    // This resets the page of the template that was active before the switch; the
                    // new template is set to page 1 again after it is assigned below.
                    ActiveTemplate.PageNumber = pagenumber;  
                    // On page 1 the tooltips read "Next Page - 2", "Previous Page - 0" and
                    // "Current Page - 1".
                    pageNavigator.NextPageTooltip = "Next Page - " + (pagenumber + 1).ToString();
                    pageNavigator.PreviousPageTooltip = "Previous Page - " + (pagenumber - 1).ToString();
                    pageNavigator.TodayTooltip = "Current Page - " + pagenumber.ToString();
                    Generas.Visible = true;
                    GeneraLabel.Visible = true;
                    GeneraSign.Visible = true;
                    // Movies and TV shows both use the www_1channel template; only ViewingType and
                    // the command tell them apart.
                    ActiveTemplate = www_1channel;
                    ActiveTemplate.PageNumber = 1;
                    MoviesBanner.Select();
                    ViewingType = ContentClass.Movie;
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.ChangeContent + " " + ContentClass.Movie); 
                }
                if (SectionLabel.Text == ContentClass.TV_Show)
                {
                    Int32 pagenumber = 1;
                    ActiveTemplate.PageNumber = pagenumber;   
                    pageNavigator.NextPageTooltip = "Next Page - " + (pagenumber + 1).ToString();
                    pageNavigator.PreviousPageTooltip = "Previous Page - " + (pagenumber - 1).ToString();
                    pageNavigator.TodayTooltip = "Current Page - " + pagenumber.ToString();
                    // The blocks are cleared here and again below, before the fetch is queued.
                    RefeshMovieList();
                    GeneraSign.Visible = true;
                    GeneraLabel.Visible = true;
                    Generas.Visible = true;
                    ActiveTemplate = www_1channel;
                    ActiveTemplate.PageNumber = 1;                    
                    ViewingType = ContentClass.TV_Show;
                    TvShowsBanner.Select();
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.ChangeContent + " " + ContentClass.TV_Show); 
                }
                // Music uses the youtube template and has no genres, so the genre controls are
                // hidden and GetYouTubeVideo is queued instead of ChangeContent.
                if (SectionLabel.Text == ContentClass.Music)
                {                    
                    Int32 pagenumber = 1;
                    ActiveTemplate.PageNumber = pagenumber;
                    pageNavigator.NextPageTooltip = "Next Page - " + (pagenumber + 1).ToString();
                    pageNavigator.PreviousPageTooltip = "Previous Page - " + (pagenumber - 1).ToString();
                    pageNavigator.TodayTooltip = "Current Page - " + pagenumber.ToString();
                    Generas.Visible = false;
                    GeneraLabel.Visible = false;
                    GeneraSign.Visible = false;
                    ViewingType = ContentClass.Music;
                    ActiveTemplate = youtube;
                    ActiveTemplate.PageNumber = 1;
                    MusicBanner.Select();
                    RefeshMovieList();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.GetYouTubeVideo);                    
                }
            }
            catch { }
        }


        /// <summary>
        /// Moves forward one page, unless a query is still running (ActiveSearching), in which case
        /// the user is asked to wait. For example, from page 3 the template goes to page 4, and the
        /// tooltips become "Next Page - 5", "Previous Page - 3" and "Current Page - 4".
        /// NavigatePage then fetches using the template's new page number.
        /// </summary>
        private void pageNavigator_NavigateNextPage(object sender, EventArgs e)
        {
            try
            {
                if (!ActiveSearching)
                {
                    RefeshMovieList();
                    Int32 pagenumber = ActiveTemplate.PageNumber;
                    pagenumber++;
                    ActiveTemplate.PageNumber = pagenumber;
                    pageNavigator.NextPageTooltip = "Next Page - " + (pagenumber + 1).ToString();
                    pageNavigator.PreviousPageTooltip = "Previous Page - " + (pagenumber - 1).ToString();
                    pageNavigator.TodayTooltip = "Current Page - " + pagenumber.ToString();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.NavigatePage); 
                }
                else
                {
                    DialogBox.ShowDialogMessage("Please wait for the current query to complete before querying for new data", false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves back one page, but never below page 1. On page 1 the page number stays 1, yet the
        /// blocks are still cleared and NavigatePage is queued again, so the same page is fetched
        /// once more.
        /// </summary>
        private void pageNavigator_NavigatePreviousPage(object sender, EventArgs e)
        {
            try
            {
                if (!ActiveSearching)
                {
                    RefeshMovieList();
                    Int32 pagenumber = ActiveTemplate.PageNumber;
                    if (pagenumber > 1)
                    {
                        pagenumber--;
                    }                    
                    ActiveTemplate.PageNumber = pagenumber;
                    pageNavigator.TodayTooltip = "Current Page - " + ActiveTemplate.PageNumber.ToString();                      
                    pageNavigator.NextPageTooltip = "Next Page - " + (ActiveTemplate.PageNumber + 1).ToString();
                    pageNavigator.PreviousPageTooltip = "Previous Page - " + (ActiveTemplate.PageNumber - 1).ToString();                    
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.NavigatePage);                    
                }
                else
                {
                    DialogBox.ShowDialogMessage("Please wait for the current query to complete before querying for new data", false);
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Startup sequence. Media setup and the application launcher run on the UI thread first.
        /// Then the initial fetch and two ad loads are queued on the pool, and the playlists are
        /// loaded. Each step adds 5 to the loading screen's progress bar, 25 in all. An exception
        /// at any step skips every step after it.
        /// </summary>
        private void MediaStreamer_Load(object sender, EventArgs e)
        {
            try
            {                                          
                ManageMedia("SETUP");
                ApplicationLauncer();
                LoadScreen.progressBarX1.Value += 5;
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetMovies_Thread), CommandThread.SetUp);
                LoadScreen.progressBarX1.Value += 5;
                // The two ad requests run concurrently with each other and with the SetUp fetch,
                // so they finish in no fixed order.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ManageMedia), "GETNEXTAD1"); 
                LoadScreen.progressBarX1.Value += 5;
                ThreadPool.QueueUserWorkItem(new WaitCallback(ManageMedia), "GETNEXTAD2");
                LoadScreen.progressBarX1.Value += 5;
                LoadPlaylist();
                LoadScreen.progressBarX1.Value += 5;
               
            }
            catch { }
        }

        /// <summary>
        /// Rechecks the stream links for the media currently streaming, but only when its content
        /// type is set and is not music. Music and "no content" both end in the same "No stream to
        /// refresh" message.
        /// </summary>
        private void RefreshStream_Click(object sender, EventArgs e)
        {
            try
            {
                if (StreamingMedia.PropertieSettings.ContentType != ContentClass.Music && StreamingMedia.PropertieSettings.ContentType != null)
                {                   
                    RefreshStreamSearch.Visible = true;
                    // IndexCount and LinkCollection are the shared link state that CompatibleLinks
                    // searches again.
                    CompatibleLinks(IndexCount, LinkCollection);                      
                }
                else
                {
                    if (StreamingMedia.PropertieSettings.ContentType == null)
                    {                        
                        DialogBox.ShowDialogMessage("No stream to refresh" ,false);
                    }
                    else
                    {
                        DialogBox.ShowDialogMessage("No stream to refresh",false);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// When a playlist tab changes, the properties of the first ContainerControls on the newly
        /// selected panel become ViewingMedia's properties. A panel with no such control leaves
        /// ViewingMedia unchanged.
        /// </summary>
        private void PlayListItemTabsContainer_SelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.TabControl par = sender as DevComponents.DotNetBar.TabControl;
                TabControlPanel panel = par.SelectedPanel;
                if (panel.Controls.OfType<ContainerControls>().Count() > 0)
                {
                    ContainerControls Item = panel.Controls.OfType<ContainerControls>().First();
                    ViewingMedia.PropertieSettings = Item.MovieProperties;
                }
            }
            catch { }
        }

        /// <summary>
        /// Finds the playlist control named by the button's Tag, with spaces turned into
        /// underscores. For example, the Tag "My List" looks up "My_List", searching child controls
        /// too. That playlist's selected item then becomes ViewingMedia's properties. If no control
        /// matches, First() throws and the hover does nothing.
        /// </summary>
        private void Playlist_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ButtonX x = sender as ButtonX;
                string controlreference = x.Tag.ToString().Replace(" ", "_");
                PlayListControl y = PlaylistContainer.Controls.Find(controlreference, true).First() as PlayListControl;
                TabControlPanel panel = y.PlayListItemTabsContainer.SelectedPanel;
                ContainerControls Item = panel.Controls.OfType<ContainerControls>().First();
                ViewingMedia.PropertieSettings = Item.MovieProperties;
            }
            catch { }
        }

        /// <summary>
        /// Creates a new playlist unless the name is empty or an exact, case-sensitive match for an
        /// existing playlist name. It builds the PlayListControl, records a PlayListProperties
        /// entry, and adds a menu item for the new playlist to both the streaming and the viewing
        /// "add to playlist" menus.
        /// </summary>
        private void CreatePlayList_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean editing = false;
                if (PlayListName.Text != "")
                {
                    // The loop breaks on the first match, so editing is true after the loop only
                    // if a duplicate name was found.
                    foreach (PlayListProperties x in Playlist)
                    {
                        if (x.PlayListName == PlayListName.Text)
                        {
                            editing = true;
                            DialogBox.ShowDialogMessage("A playlist by that name already exist", false);
                            break;
                        }
                        else
                        {
                            editing = false;
                        }
                    }
                    if (!editing)
                    {
                        PlayListControl container = new PlayListControl();
                        // The manifest is incremented before its value is read, so each new
                        // control gets the next number. For example, a value of 3 gives the name
                        // "Playlist3".
                        ManifestPlaylist.IncrementManifest();
                        container.PlayListItemTabsContainer.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(PlayListItemTabsContainer_SelectedTabChanged);
                        container.Name = "Playlist" + ManifestPlaylist.GetManifestValue.ToString();
                        container.Dock = DockStyle.Top;
                        container.PlayListTitle.TitleText = PlayListName.Text;
                        container.RenamePlaylist.Click +=new EventHandler(RenamePlaylist);
                        // The Tag is "controlName|playlistName", for example "Playlist3|My List".
                        // The remove handlers split it on '|' to find the control and the list
                        // entry.
                        container.RenamePlaylist.Tag = container.Name + "|" + PlayListName.Text;
                        PlaylistContainer.Controls.Add(container);
                        PlayListProperties CreatePlayList = new PlayListProperties();
                        CreatePlayList.PlayListName = PlayListName.Text;
                        CreatePlayList.PlayListControlName = container.Name;
                        Playlist.Add(CreatePlayList);
                        ButtonItem StreamingMenuItem = new ButtonItem();
                        StreamingMenuItem.Text = CreatePlayList.PlayListName;
                        StreamingMenuItem.Name = container.Name + "S";
                        StreamingMenuItem.Click += new EventHandler(PlaylistSelection_Click);
                        ButtonItem ViewingMenuItem = StreamingMenuItem.Clone() as ButtonItem;
                        // The clone carries the "S" name, so its last character is swapped for
                        // "V". For example, "Playlist3S" becomes "Playlist3V". These are the names
                        // RemovePlayList_Click looks up.
                        ViewingMenuItem.Name = ViewingMenuItem.Name.Substring(0, ViewingMenuItem.Name.Length - 1) + "V";
                        PlaylistAddMeStreamingMedia.SubItems.Add(StreamingMenuItem);
                        PlaylistaddmeplayList.SubItems.Add(ViewingMenuItem);
                    }
                }
                else
                {
                    DialogBox.ShowDialogMessage("Please enter a name for this playlist",false);                    
                }
            }
            catch{}
        }

        /// <summary>
        /// Removes a whole playlist using the "controlName|playlistName" Tag of the button. It
        /// removes the control, both menu items and the first Playlist entry with that name, then
        /// writes the file again.
        /// </summary>
        private void RemovePlayList_Click(object sender, EventArgs e)
        {
            try
            {
                ButtonX y = sender as ButtonX;
                string control = y.Tag.ToString();
                string[] split = control.Split('|');                                   
                PlaylistContainer.Controls.Remove(PlaylistContainer.Controls.Find(split[0], true).FirstOrDefault() as PlayListControl);
                if (PlaylistAddMeStreamingMedia.SubItems.Contains(split[0] + "S") )
                {
                    PlaylistAddMeStreamingMedia.SubItems.Remove(split[0] + "S");
                }                
                if (PlaylistaddmeplayList.SubItems.Contains(split[0] + "V"))
                {
                    PlaylistaddmeplayList.SubItems.Remove(split[0] + "V");
                }
                foreach (var x in Playlist)
                {
                    if (x.PlayListName == split[1])
                    {
                        // Breaking straight after Remove matters: continuing a foreach over a List
                        // that has just changed throws InvalidOperationException.
                        Playlist.Remove(x);
                        break;
                    }
                }
                SavePlaylist();
            }
            catch { }
        }

        /// <summary>
        /// Removes the selected item tab from a playlist, along with the first title in the
        /// matching Playlist entry that equals the tab text once spaces are ignored. For example,
        /// "The Movie" matches "TheMovie". The last tab is never removed; the user is pointed to
        /// the remove-playlist button instead. The file is saved in both cases.
        /// </summary>
        private void RemovePlayListItem_Click(object sender, EventArgs e)
        {
            try
            {
                ButtonX y = sender as ButtonX;
                string control = y.Tag.ToString();
                string[] split = control.Split('|');
                PlayListControl container = PlaylistContainer.Controls.Find(split[0], true).FirstOrDefault() as PlayListControl;
                if (container.PlayListItemTabsContainer.Tabs.Count > 1)
                {
                    string TextName = container.PlayListItemTabsContainer.SelectedTab.Text;
                    container.PlayListItemTabsContainer.Tabs.Remove(container.PlayListItemTabsContainer.SelectedTab);
                   
                    foreach(var x in Playlist)
                    {
                        if (x.PlayListName == split[1])
                        {
                            foreach (var title in x.PlayListTitles)
                            {
                                if (title.Replace(" ", "") == TextName.Replace(" ", ""))
                                {
                                    x.PlayListTitles.Remove(title);
                                    // Both breaks stop the loops right after the list changes,
                                    // which a foreach over a modified List requires.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    DialogBox.ShowDialogMessage("To remove all items from a playlist please use remove playlist button instead", false);
                }
                SavePlaylist();
            }
            catch { }
        }

        /// <summary>
        /// Reads two ad URL files, decodes each whole text with Encoder.DecodeString, and stores
        /// one entry per line: the first file into URLADS, the second into URLADS2. Splitting is on
        /// '\n' only, so a trailing newline adds an empty entry, and Windows line endings leave
        /// '\r' at the end of each entry.
        /// </summary>
        private void LoadFileAdList(string FileLoc, string FileLoc2)
        {
            try
            {
                string text, text2;
                using (StreamReader reader = new StreamReader(FileLoc))
                using (StreamReader reader2 = new StreamReader(FileLoc2))
                {
                    text = Encoder.DecodeString(reader.ReadToEnd());
                    text2 = Encoder.DecodeString(reader2.ReadToEnd());
                }
                string[] split = text.Split('\n');
                string[] split2 = text2.Split('\n');
                // URLADS is emptied before it is refilled.
                URLADS.Clear();
                for (int y = 0; y < split.Count(); y++)
                {
                    URLADS.Add(split[y]);
                }
                for (int y = 0; y < split2.Count(); y++)
                {
                    URLADS2.Add(split2[y]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes any serializable object to FileLoc with BinaryFormatter, replacing an existing
        /// file (FileMode.Create). Unlike SavePlaylist, it drops failures without telling the user.
        /// </summary>
        private void SaveFile(Object SaveObj, string FileLoc)
        {
            try
            {
                using (FileStream file = new FileStream(FileLoc, FileMode.Create, FileAccess.Write))
                {                    
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(file, SaveObj);
                    file.Close();
                }                
            }
            catch { }
        }

        /// <summary>
        /// Saves every playlist. The file holds the Playlist list plus a flat list of the item
        /// properties from every tab of every PlayListControl, in control and tab order. Each
        /// TabControlPanel adds the properties of its first ContainerControls only.
        /// </summary>
        private void SavePlaylist()
        {
            try
            {
                List<MovieBlockcontainerPlaylist.Propertie> SavePlayListSettings = new List<MovieBlockcontainerPlaylist.Propertie>();              
                SavePlayList SaveVals = new SavePlayList();              
                SaveVals.PlayList = Playlist;
                foreach (PlayListControl x in PlaylistContainer.Controls.OfType<PlayListControl>())
                {
                    foreach (TabControlPanel y in x.PlayListItemTabsContainer.Controls.OfType<TabControlPanel>())
                    {
                        // playItem and mainItem come from the same query; playItem only decides
                        // whether this panel contributes an entry.
                        Control playItem = y.Controls.OfType<ContainerControls>().FirstOrDefault();                       
                        ContainerControls mainItem = null; 
                        if (playItem != null)
                        {
                            mainItem = y.Controls.OfType<ContainerControls>().FirstOrDefault();
                        }                        
                        if (playItem != null)
                        {
                           SavePlayListSettings.Add(mainItem.MovieProperties);
                        }
                        else
                        {
                           // A tab panel without an item has nothing to save.
                           continue;
                        }                       
                    }
                }
                SaveVals.MoviePlayListProperties = SavePlayListSettings;             
                // The playlists are always written to PLL2.MSED under MSSDF, and a failure
                // anywhere abandons the whole save, which the user is told.
                using (FileStream fileload = new FileStream(MSSDF + "PLL2.MSED", FileMode.Create, FileAccess.Write))
                {                  
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(fileload, SaveVals);
                    fileload.Close();
                }
            }
            catch
            {
                DialogBox.ShowDialogMessage("The playlists could not be saved", false);
            }
        }
    }
}
