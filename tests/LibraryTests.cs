using System.Drawing;
using System.Linq;
using BlockedProgressbar;
using playlistmanifest;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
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
            var blocks = bar.Controls.OfType<ProgressbarBlock>().ToList();
            // 357 pixels over a maximum of 100: 3 whole pixels and 0.57 a unit.
            Assert.Equal(new[] { 142, 107 }, blocks.Select(b => b.Width));
            Assert.Equal(70, bar.TotalValue);
            Assert.False(blocks.Any(IsRed));

            bar.Probar("Green");
            bar.SelectBarIndex = 2;
            bar.Value = 50;
            Assert.Equal(50, bar.Value);
            Assert.Equal(120, bar.TotalValue);
            Assert.True(bar.ValueOverSized);
            Assert.True(bar.Controls.OfType<ProgressbarBlock>().All(IsRed));

            bar.RemoveBar(2);
            Assert.Equal(70, bar.TotalValue);
            Assert.Equal(50, bar.Value);
            Assert.False(bar.ValueOverSized);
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
