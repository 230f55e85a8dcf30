/*
 * Checks the static Pictogram set: Count is 56, and every image has the size of the first. Indices
 * outside 0 to 55 give null, and after PreparePictograms each index returns the same cached
 * instance.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Pictograms;
using Xunit;

namespace Tests
{
    public class PictogramsTests
    {
        [Fact]
        public void GetImageGivesAllImagesOfOneSizeAndNullOutOfRange()
        {
            Assert.Equal(56, Pictogram.Count);
            Size size = Pictogram.GetImage(0).Size;
            for (int i = 1; i < Pictogram.Count; i++)
                Assert.Equal(size, Pictogram.GetImage(i).Size);
            Assert.Null(Pictogram.GetImage(-1));
            Assert.Null(Pictogram.GetImage(56));
        }

        [Fact]
        public void PreparePictogramsBuffersEveryImage()
        {
            Pictogram.PreparePictograms();
            // Once buffered, each call gives the same instance.
            var watch = Stopwatch.StartNew();
            // Polls every 20 ms, for at most ten seconds, until index 55 returns the same object
            // twice. This allows for buffering that finishes after PreparePictograms returns.
            while (!ReferenceEquals(Pictogram.GetImage(55), Pictogram.GetImage(55)) && watch.ElapsedMilliseconds < 10000)
                Thread.Sleep(20);
            for (int i = 0; i < Pictogram.Count; i++)
            {
                Image img = Pictogram.GetImage(i);
                Assert.NotNull(img);
                Assert.Same(img, Pictogram.GetImage(i));
            }
            Assert.Null(Pictogram.GetImage(56));
        }
    }
}
