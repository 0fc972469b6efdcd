using System;
using System.Collections.Generic;
using System.Drawing;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	///     Loads an animated GIF with correct DPI scaling
	/// </summary>
	public static class AnimatedGifLoader
	{
		/// <summary>
		/// Every member needs an entry in TargetFrameSizes and a case in the switch below. A member
		/// missing from the dictionary throws KeyNotFoundException.
		/// </summary>
		public enum AnimatedGifType
		{
			Eingabeaufforderung,
			Uhr,
			UhrDatei
		}

		/// <summary>
		/// Sizes must stay in ascending width order, with the unscaled size first. Each size must
		/// exist as a resource named after it, such as Uhr_24x24_animation.
		/// </summary>
		private static readonly IReadOnlyDictionary<AnimatedGifType, List<Size>> TargetFrameSizes = new Dictionary<AnimatedGifType, List<Size>>
		{
			{ AnimatedGifType.Uhr, new List<Size> { new Size(15, 15), new Size(24, 24), new Size(32, 32), new Size(48, 48) } },
			{ AnimatedGifType.Eingabeaufforderung, new List<Size> { new Size(20, 20), new Size(30, 30), new Size(39, 39), new Size(60, 60) } },
			{ AnimatedGifType.UhrDatei, new List<Size> { new Size(20, 20), new Size(30, 30), new Size(39, 39), new Size(60, 60) } }
		};

		/// <summary>
		///     Find best fitting image-size for provided rendering dimensions
		/// </summary>
		/// <param name="gifType">Which gif should be shown</param>
		/// <returns>Matching image or null</returns>
		[CanBeNull]
		public static Bitmap GetBestFittingAnimatedGif(AnimatedGifType gifType)
		{
			return GetBestFittingAnimatedGif(gifType, DpiDrawUtil.DpiScaleFactor);
		}

		/// <summary>
		///     Find best fitting image-size for provided rendering dimensions
		/// </summary>
		/// <param name="gifType"></param>
		/// <param name="dpiScaleFactor"></param>
		/// <returns>Matching image or null</returns>
		/// <remarks>
		///     Function exported for easier unit testing
		/// </remarks>
		[CanBeNull]
		internal static Bitmap GetBestFittingAnimatedGif(AnimatedGifType gifType, double dpiScaleFactor)
		{
			var baseImageCollection = TargetFrameSizes[gifType];
			var baseMinSize = baseImageCollection[0];
			var dpiScaledWidth = baseMinSize.Width * dpiScaleFactor;
			var dpiScaledHeight = baseMinSize.Height * dpiScaleFactor;
			// Math.Round rounds halves to even. For Uhr at factor 1.5 this gives 15 * 1.5 = 22.5,
			// which rounds to 22.
			var minSizeRequired = new Size((int)Math.Round(dpiScaledWidth), (int)Math.Round(dpiScaledHeight));

			var imageIndex = 0;
			// If the required width is below the smallest size, which happens for factors under 1,
			// nothing matches and the name is built with 0x0.
			var imageSize = new Size();

			// Images exceeding the max size won't get scaled up, no break necessary
			for (var index = 0; index < baseImageCollection.Count; index++)
			{
				// The last size that is not wider than the requirement decides, and the nearest of
				// it and its neighbours wins. For 22 at size 15 the deltas are 7 to itself and 2
				// to 24, so 24 is chosen even though it is larger.
				if (minSizeRequired.Width >= baseImageCollection[index].Width)
				{
					var minDelta = index > 0 ? Math.Abs(minSizeRequired.Width - baseImageCollection[index - 1].Width) : int.MaxValue;
					var maxDelta = (index + 1) < baseImageCollection.Count ? Math.Abs(minSizeRequired.Width - baseImageCollection[index + 1].Width) : int.MaxValue;
					var equalDelta = Math.Abs(minSizeRequired.Width - baseImageCollection[index].Width);

					imageIndex = minDelta < maxDelta ? index - 1 : index + 1;

					// On a tie with the smaller neighbour the current size is kept. On a tie with
					// the larger neighbour the larger size wins. For Uhr at factor 4.0 the
					// requirement of 60 still ends at 48.
					if ((minDelta < maxDelta && equalDelta <= minDelta) ||
						(minDelta >= maxDelta && equalDelta < maxDelta))
					{
						imageIndex = index;
					}

					imageSize = baseImageCollection[imageIndex];
				}
			}

			var resourceName = string.Empty;
			switch (gifType)
			{
				case AnimatedGifType.Eingabeaufforderung:
					resourceName = $"Eingabeaufforderung_{imageSize.Width}x{imageSize.Height}_animation";
					break;
				case AnimatedGifType.Uhr:
					resourceName = $"Uhr_{imageSize.Width}x{imageSize.Height}_animation";
					break;
				case AnimatedGifType.UhrDatei:
					resourceName = $"Uhr-Datei_{imageSize.Width}x{imageSize.Height}_animation";
					break;
			}

			return Common.ResourceManager.GetObject(resourceName) as Bitmap;
		}
	}
}
