using System.Linq;
using System.Windows.Forms;
using MovieBlock.cs;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class ProgramTests
    {
        private readonly App app;
        public ProgramTests(App app) { this.app = app; }

        static string[] Gallery(MediaStreamer.MediaStreamer form)
        {
            return form.MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>().Select(b => b.MovieTitle.Text.Trim()).OrderBy(t => t).ToArray();
        }

        string[] Catalogue(string kind, int count)
        {
            return app.Sites.Catalogue.Where(t => t.Kind == kind).Take(count).Select(t => t.Name).OrderBy(t => t).ToArray();
        }

        /// <summary>Creates and shows the form and waits for its setup to fill the gallery.</summary>
        MediaStreamer.MediaStreamer Start()
        {
            var form = app.OnUi(() => { var f = new MediaStreamer.MediaStreamer(); f.Show(); return f; });
            try { app.WaitFor(() => form.WindowState == FormWindowState.Normal && Gallery(form).Length == 24 && form.Generas.Items.Count == 6 && form.ItemsFoundLabel.Text == "30 Items Found", "the setup", 40); } catch (System.TimeoutException) { throw new System.Exception(app.OnUi(() => form.WindowState + " " + Gallery(form).Length + " " + form.Generas.Items.Count + " [" + form.ItemsFoundLabel.Text + "] " + System.IO.Directory.Exists(App.Home) + " " + System.Net.WebRequest.DefaultWebProxy)); }
            return form;
        }

        [Fact]
        public void StartFillsTheGalleryGenresAndCountAndBringsTheMainWindowUp()
        {
            var form = Start();
            app.OnUi(() =>
            {
                Assert.Equal(Catalogue("movie", 24), Gallery(form));
                Assert.All(form.MovieElementContainer.Controls.OfType<MovieBlockcontainerPlaylist>(), b => Assert.NotNull(b.MoviePic.Image));
                Assert.Equal(new[] { "All", "Action", "Comedy", "Drama", "Horror", "Romance" }, form.Generas.Items.Cast<object>().Select(i => i.ToString()));
                Assert.False(form.LoadScreen.Visible);
            });
        }
    }
}
