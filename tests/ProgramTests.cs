using System.Linq;
using System.Windows.Forms;
using MovieBlock.cs;
using System.Collections.Generic;
using System;
using MediaStreamer;
using Sites;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class ProgramTests
    {
        private readonly App app;
        public ProgramTests(App app) { this.app = app; }

        /// <summary>
        /// Takes the titles of the gallery's blocks, trimmed and sorted, so every comparison checks
        /// which titles are shown but not their order.
        /// </summary>
        static string[] Gallery(MediaStreamer.MediaStreamer form)
        {
            return form.MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Select(b => b.MovieTitle.Text.Trim()).OrderBy(t => t).ToArray();
        }

        /// <summary>Creates and shows the form and waits for its setup to fill the gallery.</summary>
        MediaStreamer.MediaStreamer Start()
        {
            // Each call builds a new form, which picks up the playlists and update files that
            // earlier forms left under App.Home.
            var form = app.OnUi(() => { var f = new MediaStreamer.MediaStreamer(); f.Show(); return f; });
            // The update check at setup must end within 30 seconds before the gallery is judged.
            app.WaitFor(() => !form.ExcuteUpdate, "the update check", 30);
            app.WaitFor(() => form.WindowState == FormWindowState.Normal && Gallery(form).Length == 24 && form.Generas.Items.Count == 6 && form.ItemsFoundLabel.Text == "30 Items Found", "the setup");
            return form;
        }

        void Choose(ComboBox combo, string text)
        {
            // Setting SelectedItem fires the combo's selection events on the UI thread, as a
            // user's pick would; First throws when no item has that text.
            app.OnUi(() => combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString() == text));
        }

        /// <summary>Waits until the gallery holds exactly these titles and the count reads so.</summary>
        void Expect(MediaStreamer.MediaStreamer form, IEnumerable<Title> titles, int found)
        {
            string[] expected = titles.Select(t => t.Name).OrderBy(t => t).ToArray();
            // The label must read the count followed by " Items Found", so 30 gives "30 Items
            // Found". The timeout message lists the expected titles.
            app.WaitFor(() => Gallery(form).SequenceEqual(expected) && form.ItemsFoundLabel.Text == found + " Items Found", string.Join(", ", expected));
        }

        IEnumerable<Title> Of(string kind) { return app.Sites.Catalogue.Where(t => t.Kind == kind); }

        [Fact]
        public void StartFillsTheGalleryGenresAndCountAndBringsTheMainWindowUp()
        {
            var form = Start();
            app.OnUi(() =>
            {
                Assert.Equal(Of("movie").Take(24).Select(t => t.Name).OrderBy(t => t), Gallery(form));
                Assert.All(form.MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>(), b => Assert.NotNull(b.MoviePic.Image));
                Assert.Equal(new[] { "All", "Action", "Comedy", "Drama", "Horror", "Romance" }, form.Generas.Items.Cast<object>().Select(i => i.ToString()));
                Assert.False(form.LoadScreen.Visible);
            });
        }
    
        [Fact]
        public void SectionsListTvShowsWithTheirGenresMusicVideosAndMoviesAgain()
        {
            var form = Start();
            // Handlers are called directly with a null sender. Page two holds the last 6 of the 30
            // movies, while the count still reads 30.
            app.Call(form, "pageNavigator_NavigateNextPage", null, EventArgs.Empty);
            Expect(form, Of("movie").Skip(24), 30);
            Choose(form.Section, "TV Shows");
            Expect(form, Of("tv"), 14);
            // Moving to TV Shows from movie page two leaves the next-page tooltip naming page 2.
            app.OnUi(() => Assert.Equal("Next Page - 2", form.pageNavigator.NextPageTooltip));
            // The list holds All plus each distinct TV genre, so it changes with the section.
            app.WaitFor(() => form.Generas.Items.Count == 1 + Of("tv").SelectMany(t => t.Genres).Distinct().Count(), "the TV genres");
            Choose(form.Section, "Music");
            Expect(form, Of("video"), 12);
            Choose(form.Section, "Movies");
            // Back in Movies the listing shows page one again, not the page two left earlier.
            Expect(form, Of("movie").Take(24), 30);
        }

        [Fact]
        public void SearchListsMatchingMoviesTvShowsAndMusicVideos()
        {
            var form = Start();
            app.OnUi(() => form.MovieSearchKeywords.Text = "Silent");
            app.Call(form, "SearchMovies_Click_1", null, EventArgs.Empty);
            Expect(form, Of("movie").Where(t => t.Name.Contains("Silent")), 4);
            Choose(form.Section, "TV Shows");
            // Changing section after a search lists the whole TV section, not the earlier results.
            Expect(form, Of("tv"), 14);
            app.OnUi(() => form.MovieSearchKeywords.Text = "Iron");
            app.Call(form, "SearchMovies_Click_1", null, EventArgs.Empty);
            Expect(form, Of("tv").Where(t => t.Name.Contains("Iron")), 2);
            Choose(form.Section, "Music");
            Expect(form, Of("video"), 12);
            app.OnUi(() => form.MovieSearchKeywords.Text = "Night");
            app.Call(form, "SearchMovies_Click_1", null, EventArgs.Empty);
            // Music searches go to the video feed's q value, and the feed reports every match in
            // its total, so the expected count is computed the same way.
            Expect(form, Of("video").Where(t => t.Name.Contains("Night")), Of("video").Count(t => t.Name.Contains("Night")));
        }

        [Fact]
        public void GenreListsThatGenreOnlyAndAllListsEverythingAgain()
        {
            var form = Start();
            Choose(form.Generas, "Horror");
            // Only movies tagged Horror remain, and the count falls to their number.
            Expect(form, Of("movie").Where(t => t.Genres.Contains("Horror")), Of("movie").Count(t => t.Genres.Contains("Horror")));
            Choose(form.Generas, "All");
            // All drops the genre filter and returns to the default first page.
            Expect(form, Of("movie").Take(24), 30);
        }

        [Fact]
        public void SortReordersByReleaseRatingAndBackToDefault()
        {
            var form = Start();
            Choose(form.SortBy, "Release Date");
            // Since the gallery is sorted by name, this checks which 24 titles come first by
            // release date, not their order.
            Expect(form, Of("movie").OrderByDescending(t => t.Released).Take(24), 30);
            // The text matches the combo's own spelling of the item.
            Choose(form.SortBy, "Ratting");
            Expect(form, Of("movie").OrderByDescending(t => t.Rating).Take(24), 30);
            Choose(form.SortBy, "Default");
            Expect(form, Of("movie").Take(24), 30);
            Choose(form.Section, "Music");
            Expect(form, Of("video"), 12);
            Choose(form.SortBy, "Release Date");
            // All 12 videos fit on one page, so the Music section shows the same set whatever the
            // sort.
            Expect(form, Of("video"), 12);
        }

        [Fact]
        public void AddressesKeepTheSortAndPageWithTheirSeparatorsAndAnEmptyCountReadsZero()
        {
            var form = Start();
            var byRelease = Of("movie").OrderByDescending(t => t.Released).ToList();
            Choose(form.SortBy, "Release Date");
            Expect(form, byRelease.Take(24), 30);
            // The sort is the first query value after /?.
            Assert.Equal("http://www.1channel.ch/?sort=release", form.Activebrower.Url);
            app.Call(form, "pageNavigator_NavigateNextPage", null, EventArgs.Empty);
            Expect(form, byRelease.Skip(24), 30);
            // The page number follows the sort, joined by &.
            Assert.Equal("http://www.1channel.ch/?sort=release&page=2", form.Activebrower.Url);
            Choose(form.Generas, "Drama");
            var drama = byRelease.Where(t => t.Genres.Contains("Drama")).ToList();
            Expect(form, drama, drama.Count);
            // Picking a genre puts it ahead of the sort and drops the page value.
            Assert.Equal("http://www.1channel.ch/?genre=Drama&sort=release", form.Activebrower.Url);
            app.OnUi(() => form.MovieSearchKeywords.Text = "Nothing Like This");
            app.Call(form, "SearchMovies_Click_1", null, EventArgs.Empty);
            // No title holds all three words, so nothing is listed, and an empty result reads "0
            // Items", without "Found".
            app.WaitFor(() => form.Activebrower.Url.Contains("search_keywords=Nothing") && form.ItemsFoundLabel.Text == "0 Items" && Gallery(form).Length == 0, "an empty search");
        }

        [Fact]
        public void PagesGoForwardBackAndRefreshAndWaitWhileAQueryRuns()
        {
            var form = Start();
            app.Call(form, "pageNavigator_NavigateNextPage", null, EventArgs.Empty);
            Expect(form, Of("movie").Skip(24), 30);
            app.Call(form, "pageNavigator_NavigatePreviousPage", null, EventArgs.Empty);
            Expect(form, Of("movie").Take(24), 30);
            // Reloading keeps page one.
            app.Call(form, "pageNavigator_NavigateToday", null, EventArgs.Empty);
            Expect(form, Of("movie").Take(24), 30);
            // ActiveSearching is set as if a query were still running. It stays set on this form,
            // which no later test uses.
            app.OnUi(() => typeof(MediaStreamer.MediaStreamer).GetField("ActiveSearching").SetValue(form, true));
            app.Call(form, "pageNavigator_NavigateNextPage", null, EventArgs.Empty);
            app.OnUi(() =>
            {
                Assert.Equal("Please wait for the current query to complete before querying for new data", form.DialogBox.Message.Text);
                // The refused request leaves the template on page 1.
                Assert.Equal(1, form.ActiveTemplate.PageNumber);
            });
        }
    
        MediaInfo Open(MediaStreamer.MediaStreamer form, string title)
        {
            // Finds the gallery block by its trimmed title; First throws if no block shows it.
            var block = app.OnUi(() => form.MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().First(b => b.MovieTitle.Text.Trim() == title));
            // The picture is passed as sender, as a click on it would pass it.
            app.Call(form, "MovieElement_Click", block.MoviePic, EventArgs.Empty);
            // Returns whatever InfoSplash holds once the click handler has returned.
            return app.OnUi(() => form.InfoSplash);
        }

        string Playing(MediaStreamer.MediaStreamer form)
        {
            // Gives the text of the player's embed page file only while the player's browser shows
            // that local file. Otherwise it gives an empty string, so a WaitFor on its content
            // keeps polling.
            return form.mediaPlayer1.PlayerBrowser.Url != null && form.mediaPlayer1.PlayerBrowser.Url.LocalPath == form.mediaPlayer1.EnbedPage ? System.IO.File.ReadAllText(form.mediaPlayer1.EnbedPage) : "";
        }

        [Fact]
        public void DetailsPopupShowsTheTitlePageAndATvShowsEpisodes()
        {
            var form = Start();
            Title movie = Of("movie").First();
            MediaInfo info = Open(form, movie.Name);
            app.WaitFor(() => info.Discription.Text == movie.Description && info.Thumbnail.Image != null, "the details");
            app.OnUi(() =>
            {
                Assert.Equal(movie.Name, info.MediaTitle.Text.Trim());
                Assert.NotNull(info.Thumbnail.Image);
                Assert.Equal("Run Time: " + movie.Runtime, info.RunTime.Text);
                Assert.Equal("Release Date: " + movie.Released.ToString("MMMM d, yyyy", System.Globalization.CultureInfo.InvariantCulture), info.ReleaseDate.Text);
                Assert.False(info.EpisodeList.Visible);
            });
            Open(form, Of("movie").ElementAt(1).Name);
            // Opening a second title disposes the first popup and shows a new one.
            app.WaitFor(() => info.IsDisposed && form.InfoSplash != null && form.InfoSplash.Visible, "one popup, the new one");

            Choose(form.Section, "TV Shows");
            Expect(form, Of("tv"), 14);
            Title show = Of("tv").First();
            info = Open(form, show.Name);
            app.WaitFor(() => info.EpisodeList.Visible && info.EpisodeList.Items.Count == show.Count, "the episodes");
            // Index 1 is the second episode; choosing it sets the viewing media's episode name and
            // page link.
            app.OnUi(() => info.EpisodeList.SelectedIndex = 1);
            app.OnUi(() =>
            {
                Assert.Equal("Episode 2", form.ViewingMedia.PropertieSettings.Episode);
                Assert.Equal("http://www.1channel.ch" + show.Page + "/season-1-episode-2", form.ViewingMedia.PropertieSettings.Episode_Link);
            });
        }

        [Fact]
        public void WatchNowPlaysTheFirstStreamAndRefreshTriesTheNextUntilNoneIsLeft()
        {
            var form = Start();
            Title movie = Of("movie").First(t => t.Count == 2);
            MediaInfo info = Open(form, movie.Name);
            app.WaitFor(() => info.Discription.Text == movie.Description && info.Thumbnail.Image != null, "the details");
            app.OnUi(() => info.WatchNow.PerformClick());
            app.WaitFor(() => Playing(form).Contains("http://www.vidhost-one.example/embed/" + movie.Id + "-1"), "the first stream");
            // Refresh moves on to the title's next link.
            app.Call(form, "RefreshStream_Click", null, EventArgs.Empty);
            app.WaitFor(() => Playing(form).Contains("http://www.vidhost-two.example/embed/" + movie.Id + "-2"), "the second stream");
            app.Call(form, "RefreshStream_Click", null, EventArgs.Empty);
            // A third attempt finds no link left: the dialog says so and IndexCount goes back to
            // 0.
            app.WaitFor(() => form.DialogBox.Message.Text == "There Are Currently No Streams Avalible At This Time For This Title" && form.IndexCount == 0, "the end of the links");
        }

        [Fact]
        public void WatchingNeedsStreamsAndAnEpisodeAndPlaysAVideosEmbedAtOnce()
        {
            var form = Start();
            // A movie with Count 0 has a page with no Version links.
            Title none = Of("movie").First(t => t.Count == 0);
            MediaInfo info = Open(form, none.Name);
            app.WaitFor(() => info.Discription.Text == none.Description, "the description");
            app.OnUi(() => info.WatchNow.PerformClick());
            app.WaitFor(() => form.DialogBox.Message.Text == "There Are Currently No Streams Avalible At This Time For This Title", "no streams");
            app.OnUi(() => { form.ViewingMedia.PropertieSettings.Info_Link = "http://www.1channel.ch/no-such-page"; info.WatchNow.PerformClick(); });
            app.WaitFor(() => form.DialogBox.Message.Text == "The streams of this title could not be loaded at this time" && !info.StreamSearching.Visible, "the failed link search");

            Choose(form.Section, "TV Shows");
            Expect(form, Of("tv"), 14);
            Title show = Of("tv").First();
            info = Open(form, show.Name);
            app.WaitFor(() => info.EpisodeList.Items.Count == show.Count, "the episodes");
            app.OnUi(() => info.WatchNow.PerformClick());
            // With episodes listed but none chosen, the refusal shows at once and is checked
            // without waiting.
            app.OnUi(() => Assert.Equal("Please select a episode in order to watch this title", form.DialogBox.Message.Text));
            app.OnUi(() => { info.EpisodeList.SelectedIndex = 0; info.WatchNow.PerformClick(); });
            // Episode 1's key is the show's Id with -e1, and its first link adds -1.
            app.WaitFor(() => Playing(form).Contains("/embed/" + show.Id + "-e1-1"), "the episode's stream");

            Choose(form.Section, "Music");
            Expect(form, Of("video"), 12);
            Title video = Of("video").First();
            info = Open(form, video.Name);
            app.OnUi(() => info.WatchNow.PerformClick());
            // A video plays its embed address at once. The closing quote stops a longer id with
            // the same start from matching.
            app.WaitFor(() => Playing(form).Contains("http://www.youtube.com/embed/" + video.Id + "\""), "the video's embed");
        }
    
        [Fact]
        public void PlaylistsAreCreatedFilledRenamedWatchedEmptiedAndComeBackAfterARestart()
        {
            var form = Start();
            app.OnUi(() => form.PlayListName.Text = "");
            app.Call(form, "CreatePlayList_Click", null, EventArgs.Empty);
            app.OnUi(() => Assert.Equal("Please enter a name for this playlist", form.DialogBox.Message.Text));
            app.OnUi(() => form.PlayListName.Text = "Favourites");
            app.Call(form, "CreatePlayList_Click", null, EventArgs.Empty);
            // The second create with the same name is refused.
            app.Call(form, "CreatePlayList_Click", null, EventArgs.Empty);
            app.OnUi(() => Assert.Equal("A playlist by that name already exist", form.DialogBox.Message.Text));

            Title movie = Of("movie").First();
            MediaInfo info = Open(form, movie.Name);
            app.WaitFor(() => info.Discription.Text == movie.Description, "the description");
            // The first item of the popup's add menu is Favourites, the only playlist.
            var add = app.OnUi(() => info.PlayListAddMeViewingMedia.DropDownItems[0]);
            app.Call(form, "PlaylistSelection_Click", add, EventArgs.Empty);
            app.OnUi(() => Assert.EndsWith("Has been added to playlist Favourites", form.DialogBox.Message.Text));
            // Adding the same title twice is refused.
            app.Call(form, "PlaylistSelection_Click", add, EventArgs.Empty);
            app.OnUi(() => Assert.Equal("Title already exist", form.DialogBox.Message.Text));
            // The only playlist's first tab holds the single card of the added title.
            var card = app.OnUi(() => form.PlaylistContainer.Controls.OfType<PlaylistItemContainer.cs.PlayListControl>().Single().PlayListItemTabsContainer.Tabs[0].AttachedControl.Controls.OfType<PlaylistItemContainer.cs.ContainerControls>().Single());
            // The last item of a playlist can't be removed on its own; the dialog points to the
            // remove-playlist button instead.
            app.Call(form, "RemovePlayListItem_Click", card.ContainerControlRemovePlayListItem, EventArgs.Empty);
            app.OnUi(() => Assert.Equal("To remove all items from a playlist please use remove playlist button instead", form.DialogBox.Message.Text));

            // A new form restores the playlist, its one item, a manifest value of 1, and its
            // add-menu entry named after the playlist control plus V.
            var again = Start();
            app.OnUi(() =>
            {
                var playlist = again.PlaylistContainer.Controls.OfType<PlaylistItemContainer.cs.PlayListControl>().Single();
                Assert.Equal("Favourites", playlist.PlayListTitle.TitleText);
                var restored = playlist.PlayListItemTabsContainer.Tabs[0].AttachedControl.Controls.OfType<PlaylistItemContainer.cs.ContainerControls>().Single();
                Assert.Equal(movie.Name, restored.MovieProperties.Title.Trim());
                Assert.Equal(1, again.ManifestPlaylist.GetManifestValue);
                Assert.True(again.PlaylistaddmeplayList.SubItems.Contains(playlist.Name + "V"));
            });

            // Picks a second movie with two streams, for the playlist watch below.
            Title second = Of("movie").First(t => t.Count == 2 && t != movie);
            info = Open(again, second.Name);
            app.WaitFor(() => info.Discription.Text == second.Description, "the description");
            app.Call(again, "PlaylistSelection_Click", app.OnUi(() => info.PlayListAddMeViewingMedia.DropDownItems[0]), EventArgs.Empty);
            var playlistControl = app.OnUi(() => again.PlaylistContainer.Controls.OfType<PlaylistItemContainer.cs.PlayListControl>().Single());
            app.OnUi(() => again.PlayListName.Text = "Favourites");
            // Renaming to the playlist's own current name is refused as a duplicate.
            app.Call(again, "RenamePlaylist", playlistControl.RenamePlaylist, EventArgs.Empty);
            app.OnUi(() => Assert.Equal("A playlist by that name already exist", again.DialogBox.Message.Text));
            app.OnUi(() => again.PlayListName.Text = "Road Trip");
            app.Call(again, "RenamePlaylist", playlistControl.RenamePlaylist, EventArgs.Empty);
            // Selects the second tab and collects each tab's single card; the two tabs hold movie
            // and second.
            var cards = app.OnUi(() => { playlistControl.PlayListItemTabsContainer.SelectedTabIndex = 1; return playlistControl.PlayListItemTabsContainer.Tabs.Select(t => t.AttachedControl.Controls.OfType<PlaylistItemContainer.cs.ContainerControls>().Single()).ToArray(); });
            Title other = Of("movie").First(t => t != movie && t != second);
            // Another title's popup is open while the second card is watched; the stream and
            // StreamingMedia must still follow the card's title.
            info = Open(again, other.Name);
            app.WaitFor(() => info.Discription.Text == other.Description, "the other description");
            app.Call(again, "WatchPlayListItem_Click", cards[1].ContainerControlWatchPlayListItem, EventArgs.Empty);
            app.WaitFor(() => Playing(again).Contains("http://www.vidhost-one.example/embed/" + second.Id + "-1"), "the playlist item's stream");
            app.OnUi(() => Assert.Equal(second.Name, again.StreamingMedia.PropertieSettings.Title.Trim()));
            // Removes second, leaving movie as the only item.
            app.Call(again, "RemovePlayListItem_Click", cards[1].ContainerControlRemovePlayListItem, EventArgs.Empty);

            // Both the rename and the removal come back after another restart.
            var third = Start();
            var kept = app.OnUi(() => third.PlaylistContainer.Controls.OfType<PlaylistItemContainer.cs.PlayListControl>().Single());
            app.OnUi(() => Assert.Equal("Road Trip", kept.PlayListTitle.TitleText));
            var last = app.OnUi(() => kept.PlayListItemTabsContainer.Tabs.Single().AttachedControl.Controls.OfType<PlaylistItemContainer.cs.ContainerControls>().Single());
            app.OnUi(() => Assert.Equal(movie.Name, last.MovieProperties.Title.Trim()));
            // Removing the playlist takes its add-menu entry away, and a fourth form starts with
            // no playlist.
            app.Call(third, "RemovePlayList_Click", last.ContainerControlRemovePlayList, EventArgs.Empty);
            app.OnUi(() => Assert.False(third.PlaylistaddmeplayList.SubItems.Contains(kept.Name + "V")));
            var fourth = Start();
            app.OnUi(() => Assert.Empty(fourth.PlaylistContainer.Controls.OfType<PlaylistItemContainer.cs.PlayListControl>()));
        }
    
        [Fact]
        public void UpdatesBringTheDataFilesAndVersionAboutReportsItAndTheAdsShowTheirFirstAddress()
        {
            var form = Start();
            app.Sites.Version = 5;
            app.Call(form, "UpdateAPP_Click", null, EventArgs.Empty);
            app.WaitFor(() => form.uptodate == "Updated" && !form.ExcuteUpdate, "the update", 30);
            app.OnUi(() => Assert.Equal("Media Streamer has been updated and needs to be relaunched Please click ok and restart Media Streamer", form.DialogBox.Message.Text));
            Assert.Equal(11, System.IO.Directory.GetFiles(App.Home + "/MSEData").Length);
            // MSUD.MSED holds the new version as base64 of UTF-8 text.
            Assert.Equal("5", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(System.IO.File.ReadAllText(App.Home + "/MS Updates/MSUD.MSED"))));

            var again = Start();
            app.Call(again, "About_Click", null, EventArgs.Empty);
            // Version 5 shows as 1.0.5 after the restart.
            app.OnUi(() => Assert.Equal("Media Streamer Version 1.0.5 - No New Updates", again.DialogBox.Message.Text));
            // Each ad browser opens the first address in its data file: APPUALUPDATE holds ad1 and
            // ad2, and APPUAL2UPDATE holds ad3 and ad4.
            app.WaitFor(() => again.Ad1Browser.Url != null && again.Ad1Browser.Url.ToString() == "http://www.media-updates.example/ads/ad1.html"
                && again.Ad2Browser.Url != null && again.Ad2Browser.Url.ToString() == "http://www.media-updates.example/ads/ad3.html", "the ads");

            // A download that fails (its file can't be written) ends the update and keeps the version.
            string blocked = App.Home + "/MSEData/UAL.MSED";
            System.IO.File.Delete(blocked);
            // A folder where the file should be makes its write fail.
            System.IO.Directory.CreateDirectory(blocked);
            app.Sites.Version = 6;
            app.Call(again, "UpdateAPP_Click", null, EventArgs.Empty);
            app.WaitFor(() => !again.ExcuteUpdate, "the failed update", 30);
            Assert.Equal("5", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(System.IO.File.ReadAllText(App.Home + "/MS Updates/MSUD.MSED"))));
            System.IO.Directory.Delete(blocked);
            app.Sites.Version = 5;
        }

        [Fact]
        public void TheAlertShowsItsMessageUntilOkAndCloseEndsTheMainForm()
        {
            var form = Start();
            // The alert stays visible with its message until its own OK handler runs.
            app.OnUi(() => form.DialogBox.ShowDialogMessage("Hello there", false));
            app.WaitFor(() => form.DialogBox.Visible && form.DialogBox.Message.Text == "Hello there", "the alert");
            app.Call(form.DialogBox, "OK_Click", null, EventArgs.Empty);
            app.WaitFor(() => !form.DialogBox.Visible, "the alert to hide");
            app.Call(form, "CloseProgram_Click", null, EventArgs.Empty);
            // Closing the program disposes the main form.
            app.OnUi(() => Assert.True(form.IsDisposed));
        }

        [Fact]
        public void PublicCallsCropTheNextSnapshotCellDownloadImagesAndVisitEachHostLink()
        {
            var form = Start();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "snapshot.png");
            // Draws five 150-pixel cells across from x 103 and two 228-pixel cells down from y
            // 351, giving 853 by 807 pixels. The cell at loop indices (row, column) gets the
            // colour (row × 50, column × 120, 200).
            using (var snapshot = new System.Drawing.Bitmap(103 + 150 * 5, 351 + 228 * 2))
            using (var paint = System.Drawing.Graphics.FromImage(snapshot))
            {
                for (int row = 0; row < 5; row++)
                    for (int column = 0; column < 2; column++)
                        using (var brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(row * 50, column * 120, 200)))
                            paint.FillRectangle(brush, 103 + 150 * row, 351 + 228 * column, 150, 228);
                snapshot.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            // From row 0, column 0 the call returns the next cell, row 1, as a 119 by 135 image,
            // and leaves the Content indices on it; pixel (60, 67) falls inside that cell's
            // colour.
            var next = app.OnUi(() => form.GetImageFromSnapShot(file, 0, 0, "Content"));
            Assert.Equal(new System.Drawing.Size(119, 135), next.Size);
            Assert.Equal(System.Drawing.Color.FromArgb(50, 0, 200).ToArgb(), next.GetPixel(60, 67).ToArgb());
            Assert.Equal(new[] { 1, 0 }, new[] { form.SnapShotRowIndexContent, form.SnapShotColumnIndexContent });
            // From the last row, 4, the call wraps to row 0 of the next column, colour (0, 120,
            // 200), and the Active indices move with it.
            var wrapped = app.OnUi(() => form.GetImageFromSnapShot(file, 4, 0, "Active"));
            Assert.Equal(System.Drawing.Color.FromArgb(0, 120, 200).ToArgb(), wrapped.GetPixel(60, 67).ToArgb());
            Assert.Equal(new[] { 0, 1 }, new[] { form.SnapShotRowIndexActive, form.SnapShotColumnIndexActive });

            Title video = Of("video").First();
            Assert.Equal(new System.Drawing.Size(150, 193), form.GetImageFromUrl("http://i.ytimg.com/vi/" + video.Id + "/0.jpg").Size);
            // A 404 answer gives null rather than an exception.
            Assert.Null(form.GetImageFromUrl("http://www.1channel.ch/no-such-page"));

            Title movie = Of("movie").First(t => t.Count == 2);
            var page = new WatiN.Core.IE();
            page.GoTo("http://www.1channel.ch" + movie.Page);
            // The page's two Version spans are passed in, and the content browser ends on the
            // second link, on the second host.
            form.GetVideoLinks(page.Spans.Filter(WatiN.Core.Find.ByClass("movie_version_link", true)));
            Assert.Equal("http://www.vidhost-two.example/embed/" + movie.Id + "-2", form.ContentBrower.Url);
        }
    }
}
