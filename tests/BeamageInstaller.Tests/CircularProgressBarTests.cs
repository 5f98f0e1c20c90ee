/*
 * Renders the progress bar into a bitmap at chosen values and reads single pixels to check where
 * the arc starts, which way it runs, and that values past Maximum fill the whole ring.
 */
using System.Drawing;
using Xunit;

namespace BeamageInstaller.Tests
{
    public class CircularProgressBarTests
    {
        private static Bitmap Paint(long value)
        {
            var bar = new CircularProgressBar
            {
                Size = new Size(100, 100),
                BackColor = Color.White,
                BarColor1 = Color.Red,
                BarColor2 = Color.Red,
                BarWidth = 10,
                Maximum = 100,
                Value = value
            };
            var bitmap = new Bitmap(100, 100);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 100));
            return bitmap;
        }

        [Fact]
        public void ArcRunsClockwiseFromTheTopAndFillsTheRingPastMaximum()
        {
            int red = Color.Red.ToArgb();
            Bitmap empty = Paint(0), quarter = Paint(25), overfull = Paint(261);

            Assert.NotEqual(red, empty.GetPixel(50, 6).ToArgb());
            // The circle spans 6..94 around centre 50, so (81,19) lies on the ring about 45
            // degrees clockwise from the top, inside a quarter sweep; (6,50) is its leftmost point
            // at 270 degrees, reached only by a full sweep.
            Assert.Equal(red, quarter.GetPixel(81, 19).ToArgb());
            Assert.NotEqual(red, quarter.GetPixel(6, 50).ToArgb());
            Assert.Equal(red, overfull.GetPixel(6, 50).ToArgb());
        }
    }
}
