using System.Drawing;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// A bitmap together with how it is laid out in the area it fills (see <see cref="ExplorerBarSettings"/>).
	/// The bitmap belongs to the caller and is not disposed here.
	/// </summary>
	public class BitmapSettings
	{
		public BitmapSettings()
		{
		}

		public BitmapSettings(Bitmap bitmap, ImageStretchMode stretchMode)
		{
			Bitmap = bitmap;
			StretchMode = stretchMode;
		}

		/// <summary>The bitmap to draw.</summary>
		public Bitmap Bitmap { get; set; }

		/// <summary>The directions in which the bitmap is stretched to fill the area.</summary>
		public ImageStretchMode StretchMode { get; set; }

		/// <summary>Colour drawn transparent; <see cref="Color.Empty"/> for none.</summary>
		public Color TransparentColor { get; set; } = Color.Empty;
	}

	/// <summary>
	/// A colour given by its red, green and blue parts (see TransparentLabel.ForeColorRgb).
	/// </summary>
	public class RGB
	{
		public RGB()
		{
		}

		public RGB(byte red, byte green, byte blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public byte Red { get; set; }

		public byte Green { get; set; }

		public byte Blue { get; set; }
	}
}
