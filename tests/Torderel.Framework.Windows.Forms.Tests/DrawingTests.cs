/*
 * Draws known pixels into bitmaps with GDI+ and checks how ExtendedImageList cuts a strip into
 * tiles, where Watermark places a mark and which colour it drops, and what TextUtil measures for a
 * lone ampersand.
 */
using System;
using System.Drawing;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// The drawing and image helpers as the screens use them, those that draw with GDI+ (the ones going
    /// through gdi32/user32 cannot run under Mono).
    /// </summary>
    public class DrawingTests
    {
        [Fact]
        public void ImageListCutsAStripIntoTilesAndDrawsThem()
        {
            // A 48x16 strip cut into 16x16 tiles gives three tiles; only the middle one, x 16 to
            // 31, is painted red.
            using (var strip = new Bitmap(48, 16))
            {
                using (Graphics g = Graphics.FromImage(strip))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Red, 16, 0, 16, 16);
                }

                var list = new ExtendedImageList(strip, new Size(16, 16));

                Assert.Equal(3, list.Count);
                // Index 1 is the red tile, so its centre pixel (8,8) must be red.
                using (Bitmap second = list.GetImageAt(1))
                {
                    Assert.Equal(Color.Red.ToArgb(), second.GetPixel(8, 8).ToArgb());
                }

                // Indices 0 to 2 are valid, and index 3 gives null instead of throwing; a 20-pixel
                // tile width does not divide 48 and is rejected.
                Assert.Null(list.GetImageAt(3));
                Assert.Throws<ArgumentException>(() => new ExtendedImageList(strip, new Size(20, 16)));
            }
        }

        [Fact]
        public void WatermarkIsDrawnTopRightWithLimeTransparent()
        {
            using (var image = new Bitmap(100, 50))
            using (var mark = new Bitmap(10, 10))
            {
                image.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.White);
                using (Graphics g = Graphics.FromImage(mark))
                {
                    g.Clear(Color.Blue);
                    // The mark's left half is pure lime, the colour the watermark leaves out.
                    g.FillRectangle(new SolidBrush(Color.FromArgb(255, 0, 255, 0)), 0, 0, 5, 10);
                }

                using (var result = (Bitmap)Watermark.CreateImageWithWatermark(image, mark, 5, 1.0f))
                {
                    // The asserted pixels fit a mark at x 85 to 94: (92,10) is mark column 7,
                    // which is blue; (86,10) is column 1, which is lime, so the white shows
                    // through.
                    Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(92, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), result.GetPixel(86, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), result.GetPixel(50, 30).ToArgb());
                }
            }
        }

        [Fact]
        public void AMnemonicAmpersandAloneIsMeasuredAsEmptyText()
        {
            // The preset values show that measuring a lone "&" leaves abcB as it was given.
            var abc = new Torderel.Framework.Interop.WinApi.Graphics.Gdi.ABC { abcA = 1, abcB = 2, abcC = 3 };

            TextUtil.GetTextAbcExtent(SystemFonts.DefaultFont, "&", out int height, ref abc, true);

            Assert.Equal(0, height);
            Assert.Equal(2, abc.abcB);
        }
    }
}
