using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Win32;
using InvalidOperationException = System.InvalidOperationException;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Presentation
{
	/// <summary>
	/// Enthält Funktionen zur Anzeigenverwaltung (umfangreiche Anzeigen, Multi-Monitor-Auflösungen etc.).
	/// </summary>
	public class Display
	{
		[Serializable]
		public class DisplayException : Exception
		{
			public DisplayException()
			{
			}

			public DisplayException(string message)
				: base(message)
			{
			}

			public DisplayException(string message, Exception innerException)
				: base(message, innerException)
			{
			}

			protected DisplayException(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
		}

		public class DisplayInfo
		{
			#region Properties

			public string DisplayName { get; set; }

			/// <summary>
			/// Display area in Windows internal units.
			/// </summary>
			public Rect MonitorArea { get; set; }

			public bool PrimaryScreen { get; set; }

			public double ScreenHeight { get; set; }

			public double ScreenWidth { get; set; }

			/// <summary>
			/// Client area (usable desktop area) in Windows internal units.
			/// </summary>
			public Rect WorkArea { get; set; }

			#endregion
		}

		public class DisplayInfoCollection : Collection<DisplayInfo>
		{
			#region Konstruktoren

			public DisplayInfoCollection()
			{
			}

			#endregion
		}

		/// <summary>
		/// Lists every attached monitor through EnumDisplayMonitors. The callback runs once per
		/// monitor, and its result order follows the enumeration order. A monitor whose info cannot
		/// be read stops the enumeration, leaving only the displays collected so far.
		/// </summary>
		public DisplayInfoCollection GetDisplays()
		{
			// Struct, Methoden und Delegate: http://msdn.microsoft.com/en-us/library/dd145072(VS.85).aspx
			var displayinfocol = new DisplayInfoCollection();
			NativeMethods.EnumDisplayMonitors(IntPtr.Zero,
				IntPtr.Zero,
				(IntPtr hMonitor, IntPtr hdcMonitor, ref NativeMethods.Rect lprcMonitor, IntPtr dwData) =>
				{
					try
					{
						var mi = GetMonitorinfo(hMonitor);
						var di = new DisplayInfo();

						di.ScreenWidth = mi.Monitor.Right - mi.Monitor.Left;
						di.ScreenHeight = mi.Monitor.Bottom - mi.Monitor.Top;
						// GetMonitorInfo sets flag value 1 only for the primary monitor.
						di.PrimaryScreen = (mi.flags == 1);
						// Both areas use the right and bottom edges minus the left and top edges.
						// For example, a monitor from (1920,0) to (3840,1080) becomes Rect(1920,
						// 0, 1920, 1080).
						di.MonitorArea = new Rect(mi.Monitor.Left, mi.Monitor.Top, mi.Monitor.Right - mi.Monitor.Left,
							mi.Monitor.Bottom - mi.Monitor.Top);
						di.WorkArea = new Rect(mi.work.Left, mi.work.Top, mi.work.Right - mi.work.Left,
							mi.work.Bottom - mi.work.Top);

						var newinfo = di;
						// This loop only breaks out and never skips the Add, so monitors whose
						// work areas share a top edge are still added.
						foreach (var itr in displayinfocol)
						{
							if (Math.Abs(itr.WorkArea.Top - newinfo.WorkArea.Top) < 0.5)
								break;
						}

						displayinfocol.Add(newinfo);
						return true;
					}
					catch (DisplayException)
					{
						// Returning false ends the enumeration, so monitors after this one are not
						// listed.
						return false;
					}
				},
				IntPtr.Zero);

			return displayinfocol;
		}

		/// <summary>
		/// The Size field must hold the struct size before the call, so the API knows which
		/// structure layout to fill.
		/// </summary>
		public static NativeMethods.MonitorInfo GetMonitorinfo(IntPtr hMonitor)
		{
			var mi = new NativeMethods.MonitorInfo();
			mi.Size = (uint) System.Runtime.InteropServices.Marshal.SizeOf(mi);
			if (NativeMethods.GetMonitorInfo(hMonitor, ref mi))
				return mi;

			// GetDisplays catches this exception to end the enumeration.
			throw new DisplayException("MonitorInfo konnte nicht ausgelesen werden.");
		}

		/// <summary>
		/// Überprüft nach, ob Rectangle vollständig in den aktuell vorhandenen Displays liegt.
		/// </summary>
		/// <param name="rect">Rectangle, dessen Lage überprüft werden soll.</param>
		/// <returns>Wahr oder falsch.</returns>
		public static bool RectOnDisplays(Rect rect)
		{
			var display = new Display();
			var displayinfocol = display.GetDisplays();
			return RectOnDisplays(rect, displayinfocol);
		}

		/// <summary>
		/// Überprüft nach, ob Rectangle vollständig in den übergebenen zur Verfügung stehenden Displays liegt.
		/// </summary>
		/// <param name="rect">Rectangle, dessen Lage überprüft werden soll.</param>
		/// <param name="displayInfoCollection">Zur Verfügung stehenden Displays</param>
		/// <returns>Wahr oder falsch.</returns>
		public static bool RectOnDisplays(Rect rect, DisplayInfoCollection displayInfoCollection)
		{
			Guard.ArgumentNotNull(displayInfoCollection, nameof(displayInfoCollection));

			// The two corners may sit on different displays. A rectangle spanning two side-by-side
			// work areas counts as on screen even if parts of it fall into a gap between them. An
			// empty collection returns false.
			var foundMatchingCornerTopLeft = false;
			var foundMatchingCornerBottomRight = false;
			foreach (var itr in displayInfoCollection)
			{
				if (!foundMatchingCornerTopLeft)
				{
					foundMatchingCornerTopLeft = itr.WorkArea.Contains(rect.TopLeft);
				}

				if (!foundMatchingCornerBottomRight)
				{
					foundMatchingCornerBottomRight = itr.WorkArea.Contains(rect.BottomRight);
				}

				if (foundMatchingCornerTopLeft && foundMatchingCornerBottomRight)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Überprüft nach, ob Rect vollständig einem der aktuell vorhandenen Displays entspricht.
		/// </summary>
		/// <param name="rect">Rectangle, dessen Lage überprüft werden soll.</param>
		/// <returns>Wahr oder falsch.</returns>
		public static bool IsDisplayRect(Rect rect)
		{
			var display = new Display();
			var displayinfocol = display.GetDisplays();
			return IsDisplayRect(rect, displayinfocol);
		}

		/// <summary>
		/// Überprüft nach, ob Rect vollständig einem der übergebenen zur Verfügung stehenden Displays entspricht.
		/// </summary>
		/// <param name="rect">Rectangle, dessen Lage überprüft werden soll.</param>
		/// <param name="displayInfoCollection">Zur Verfügung stehenden Displays</param>
		/// <returns>Wahr oder falsch.</returns>
		public static bool IsDisplayRect(Rect rect, DisplayInfoCollection displayInfoCollection)
		{
			Guard.ArgumentNotNull(displayInfoCollection, nameof(displayInfoCollection));

			// Rect.Equals compares exactly, so sub-pixel differences give false.
			return displayInfoCollection.Any((displayinfo => displayinfo.WorkArea.Equals(rect)));
		}

		/// <summary>
		/// Scales device pixels into layout units using the window's DPI transform. For example, at
		/// 144 DPI the factor is 96/144, so 150 device pixels become 100. If the window has no
		/// presentation source yet, the value is returned unscaled. horizontal picks the X factor
		/// (M11), otherwise the Y factor (M22).
		/// </summary>
		public static double RealPixelsToWpf(Window window, double pixels, bool horizontal = false)
		{
			var source = PresentationSource.FromVisual(window);
			if (source?.CompositionTarget != null)
			{
				if (horizontal)
				{
					return (pixels * source.CompositionTarget.TransformFromDevice.M11);
				}
				
				return (pixels * source.CompositionTarget.TransformFromDevice.M22);
			}

			return pixels;
		}

		/// <summary>
		/// The inverse of RealPixelsToWpf. For example, at 144 DPI, 100 layout units become 150
		/// device pixels. The value is unscaled when there is no presentation source.
		/// </summary>
		public static double WpfToRealPixels(Window window, double wpfpixels, bool horizontal = false)
		{
			var source = PresentationSource.FromVisual(window);
			if (source?.CompositionTarget != null)
			{
				if (horizontal)
				{
					return (wpfpixels / source.CompositionTarget.TransformFromDevice.M11);
				}
				
				return (wpfpixels / source.CompositionTarget.TransformFromDevice.M22);
			}

			return wpfpixels;
		}
	}
}
