namespace Torderel.Framework.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	using Torderel.Framework.Diagnostics;

	/// <summary>
	/// Scales sizes and images by the screen's DPI, 96 DPI being 100 %.
	/// </summary>
	public static class DpiDrawUtil
	{
		private const double DefaultDpi = 96.0;

		private static double? dpiScaleFactor;

		/// <summary>
		/// The screen's DPI divided by 96 (1.0 at 96 DPI, 1.5 at 144 DPI). Read once from the screen.
		/// </summary>
		public static double DpiScaleFactor
		{
			get
			{
				if (!dpiScaleFactor.HasValue)
				{
					double factor = 1.0;
					try
					{
						using (Bitmap bitmap = new Bitmap(1, 1))
						using (Graphics g = Graphics.FromImage(bitmap))
						using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
						{
							factor = screen.DpiX / DefaultDpi;
						}
					}
					catch (Exception)
					{
						// No screen to ask: stay at 100 %.
					}

					dpiScaleFactor = factor > 0 ? factor : 1.0;
				}

				return dpiScaleFactor.Value;
			}
		}

		/// <summary>
		/// Scales a value given at 96 DPI to the screen's DPI, rounded to the nearest integer.
		/// </summary>
		public static int GetScaledValue(int value)
		{
			return (int)Math.Round(value * DpiScaleFactor);
		}

		/// <summary>
		/// Scales a size given at 96 DPI to the screen's DPI.
		/// </summary>
		public static Size GetScaledSize(Size size)
		{
			return new Size(GetScaledValue(size.Width), GetScaledValue(size.Height));
		}

		/// <summary>
		/// Draws an icon as a bitmap of the given size (at 96 DPI) scaled to the screen's DPI, taking the icon's
		/// image closest to that size.
		/// </summary>
		[ContractAnnotation("icon:null => halt")]
		public static Bitmap GetScaledImageFromIcon([NotNull] Icon icon, Size size)
		{
			Guard.ArgumentNotNull(icon, "icon");

			Size scaledSize = GetScaledSize(size);
			using (Icon sized = new Icon(icon, scaledSize))
			{
				Bitmap source = sized.ToBitmap();
				if (source.Size == scaledSize)
				{
					return source;
				}

				using (source)
				{
					Bitmap result = new Bitmap(scaledSize.Width, scaledSize.Height);
					using (Graphics g = Graphics.FromImage(result))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.DrawImage(source, new Rectangle(Point.Empty, scaledSize));
					}

					return result;
				}
			}
		}
	}
}
