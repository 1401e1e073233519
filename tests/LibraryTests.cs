/*
 * Tests two library classes directly, without the form. The first test covers the segmented
 * progress bar: how it scales and sums its segments, turns red past the maximum, and renames
 * segments on removal. The second checks that two calls to the playlist manifest counter read 2.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BlockedProgressbar;
using playlistmanifest;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// A segment counts as red when the top-left pixel of its background image has more red
        /// than green.
        /// </summary>
        static bool IsRed(ProgressbarBlock block)
        {
            Color c = ((Bitmap)block.BackgroundImage).GetPixel(0, 0);
            return c.R > c.G;
        }

        [Fact]
        public void SegmentedBarScalesSegmentsSumsThemAndTurnsRedPastTheMaximum()
        {
            var bar = new ProgessbarProperties { Maximum_Value = 100 };
            bar.Probar("Green");
            bar.Value = 40;
            bar.Probar("Green");
            bar.SelectBarIndex = 1;
            bar.Value = 30;
            // At 3.57 pixels a unit, 40 gives 142.8 and 30 gives 107.1, cut down to 142 and 107.
            var blocks = bar.Controls.OfType<ProgressbarBlock>().ToList();
            // 357 pixels over a maximum of 100: 3 whole pixels and 0.57 a unit.
            Assert.Equal(new[] { 142, 107 }, blocks.Select(b => b.Width));
            Assert.Equal(70, bar.TotalValue);
            Assert.False(blocks.Any(IsRed));

            bar.Probar("Green");
            bar.SelectBarIndex = 2;
            bar.Value = 50;
            Assert.Equal(50, bar.Value);
            // 40 + 30 + 50 = 120 passes the maximum of 100, so every segment turns red, not just
            // the new one.
            Assert.Equal(120, bar.TotalValue);
            Assert.True(bar.ValueOverSized);
            Assert.True(bar.Controls.OfType<ProgressbarBlock>().All(IsRed));

            bar.RemoveBar(2);
            Assert.Equal(70, bar.TotalValue);
            // Removing index 2 brings the total back to 70, yet Value still reads the 50 that
            // segment held.
            Assert.Equal(50, bar.Value);
            Assert.False(bar.ValueOverSized);

            // Removing the first segment renames the rest, so the first one left takes a Value with
            // nothing selected and a new segment gets a name of its own; a resize keeps empty ones empty.
            var renamed = new ProgessbarProperties { Maximum_Value = 100 };
            renamed.Probar("Green");
            renamed.Probar("Green");
            renamed.Probar("Green");
            renamed.RemoveBar(0);
            renamed.Value = 20;
            renamed.Probar("Green");
            Assert.Equal(new[] { "0ProgressBar", "1ProgressBar", "2ProgressBar" }, renamed.Controls.Cast<Control>().Select(c => c.Name));
            renamed.Width = 200;
            // 200 pixels over 100 gives 2 a unit: the first segment's 20 becomes 40 pixels, and
            // the two empty ones stay at 0.
            Assert.Equal(new[] { 40, 0, 0 }, renamed.Controls.Cast<Control>().Select(c => c.Width));
        }

        [Fact]
        public void ManifestCounterCountsUp()
        {
            var manifest = new manifestobject();
            manifest.IncrementManifest();
            manifest.IncrementManifest();
            Assert.Equal(2, manifest.GetManifestValue);
        }
    }
}
