using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Erstellt Bilder mit Wasserzeichen
	/// </summary>
	public static class Watermark
	{
		/// <summary>
		///   Creates an image with a watermark
		/// </summary>
		/// <param name="image">Source Image</param>
		/// <param name="watermark">Watermark Image</param>
		/// <param name="offset">x / y - Offset to the top right corner of the image</param>
		/// <param name="opacity">Opacity of the watermark</param>
		/// <returns>The new image with the watermark on it.</returns>
		[NotNull, ContractAnnotation("image:null => halt; watermark:null => halt")]
		public static Image CreateImageWithWatermark([NotNull] Image image, [NotNull] Image watermark, int offset, float opacity)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(watermark, "watermark");

			int iWidth = image.Width;
			int iHeight = image.Height;

			Bitmap result;
			// Drawing into a 32bpp premultiplied ARGB bitmap lets any source format be drawn on,
			// including indexed ones, which Graphics.FromImage rejects.
			using (Bitmap canvas = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppPArgb))
			{
				canvas.SetResolution(image.HorizontalResolution, image.VerticalResolution);
				using (Graphics g = Graphics.FromImage(canvas))
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.DrawImage(image, new Rectangle(0, 0, iWidth, iHeight), 0, 0, iWidth, iHeight, GraphicsUnit.Pixel);
				}
				// The copy is taken before canvas is disposed; the returned bitmap belongs to the
				// caller, who must dispose it.
				result = new Bitmap(canvas);
			}
			// This makes the returned bitmap report the same DPI as the source.
			result.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			Graphics gBlt = Graphics.FromImage(result);

			using (ImageAttributes imgAttributes = new ImageAttributes())
			{
				// for the watermark, we remap lime-green to transparent
				var colorMap = new ColorMap();
				// Only exact opaque lime pixels in the watermark become fully transparent.
				colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
				colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);

				ColorMap[] remapTable = { colorMap };
				imgAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

				// Only the alpha row is scaled: opacity 0.5 halves every watermark pixel's alpha,
				// and 1.0 leaves it unchanged.
				ColorMatrix colorMatrix = new ColorMatrix(
					new[]
					{
						new[] { 1.0F, 0.0F, 0.0F, 0.0F, 0.0F },
						new[] { 0.0F, 1.0F, 0.0F, 0.0F, 0.0F },
						new[] { 0.0F, 0.0F, 1.0F, 0.0F, 0.0F },
						new[] { 0.0F, 0.0F, 0.0F, opacity, 0.0F },
						new[] { 0.0F, 0.0F, 0.0F, 0.0F, 1.0F }
					});

				imgAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

				int wmwidth = watermark.Width;
				int wmheight = watermark.Height;

				// With image width 800, watermark width 100 and offset 10, x = 690, leaving a 10
				// px gap on the right. A watermark wider than the image gets a negative x and is
				// clipped.
				int x = iWidth - wmwidth - offset;
				int y = offset;

				gBlt.DrawImage(watermark, new Rectangle(x, y, wmwidth, wmheight), 0, 0, wmwidth, wmheight, GraphicsUnit.Pixel, imgAttributes);

				gBlt.Dispose();
				return result;
			}
		}
	}
}
