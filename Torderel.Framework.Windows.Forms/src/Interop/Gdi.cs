/*
 * Declares the gdi32 and user32 entry points for memory drawing, blitting, regions, brushes, text
 * measuring and device-context handling, with the sequential structures and integer enums those
 * calls marshal. The structures are passed by reference, so their layouts must match the native
 * ones field for field. GdiHandle wraps a created GDI object so it gets deleted on Dispose or
 * finalization. The three managed helpers at the end turn window and monitor queries into
 * System.Drawing types.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Torderel.Framework.Interop.WinApi.Graphics
{
	/// <summary>
	/// P/Invoke declarations of gdi32/user32 for device contexts, regions, bitmaps and text, with the structures they take.
	/// </summary>
	public static class Gdi
	{
		#region Structures

		/// <summary>
		/// Edges are in pixels; right and bottom lie one past the last pixel, so the width is right
		/// minus left.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct SIZE
		{
			public int cx;
			public int cy;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct ABC
		{
			public int abcA;
			public int abcB;
			public int abcC;
		}

		/// <summary>
		/// Filled by GetObject; bmWidthBytes is the row stride in bytes, which GDI keeps even.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct BITMAP
		{
			public int bmType;
			public int bmWidth;
			public int bmHeight;
			public int bmWidthBytes;
			public short bmPlanes;
			public short bmBitsPixel;
			public IntPtr bmBits;
		}

		/// <summary>
		/// biSize must hold the structure's own size, 40 bytes with these fields, before
		/// CreateDIBSection. A negative biHeight asks for a top-down bitmap and a positive one for
		/// bottom-up.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct BITMAPINFOHEADER
		{
			public int biSize;
			public int biWidth;
			public int biHeight;
			public short biPlanes;
			public short biBitCount;
			public BitmapCompression biCompression;
			public int biSizeImage;
			public int biXPelsPerMeter;
			public int biYPelsPerMeter;
			public int biClrUsed;
			public int biClrImportant;
		}

		/// <summary>
		/// The header is 32 bytes, four ints plus a 16-byte RECT, and dwSize holds that size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct RGNDATAHEADER
		{
			public int dwSize;
			public int iType;
			public int nCount;
			public int nRgnSize;
			public RECT rcBound;
		}

		/// <summary>
		/// Region data: the header, followed in memory by <see cref="RGNDATAHEADER.nCount"/> rectangles.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct RGNDATA
		{
			/// <summary>
			/// Only the header is declared, so data built for ExtCreateRegion must be allocated as
			/// the header plus nCount RECTs. For three rectangles that is 32 + 3 × 16 = 80 bytes,
			/// and that total is the count argument.
			/// </summary>
			public RGNDATAHEADER rdh;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct LOGBRUSH
		{
			public BrushStyles lbStyle;
			/// <summary>
			/// A COLORREF laid out as 0x00BBGGRR, so pure red is 0x000000FF;
			/// ColorTranslator.ToWin32 produces this form.
			/// </summary>
			public int lbColor;
			public int lbHatch;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct MONITORINFO
		{
			/// <summary>
			/// Must hold the structure size before GetMonitorInfo is called; the helper below sets
			/// it.
			/// </summary>
			public int cbSize;
			public RECT rcMonitor;
			public RECT rcWork;
			public int dwFlags;
		}

		#endregion

		#region Enumerations

		/// <summary>Raster operations of BitBlt, StretchBlt and PatBlt.</summary>
		public enum PatBltTypes : int
		{
			SourceCopy = 0x00CC0020,
			SourcePaint = 0x00EE0086,
			SourceAnd = 0x008800C6,
			SourceInvert = 0x00660046,
			SourceErase = 0x00440328,
			NotSourceCopy = 0x00330008,
			NotSourceErase = 0x001100A6,
			MergeCopy = 0x00C000CA,
			MergePaint = 0x00BB0226,
			PatCopy = 0x00F00021,
			PatPaint = 0x00FB0A09,
			PatInvert = 0x005A0049,
			DstInvert = 0x00550009,
			Blackness = 0x00000042,
			Whiteness = 0x00FF0062,
		}

		/// <summary>
		/// Combined with bitwise OR for GetDCEx; the region flags say how the hrgnClip argument is
		/// applied to the returned context.
		/// </summary>
		[Flags]
		public enum GetDCExFlags : int
		{
			DCX_WINDOW = 0x00000001,
			DCX_CACHE = 0x00000002,
			DCX_NORESETATTRS = 0x00000004,
			DCX_CLIPCHILDREN = 0x00000008,
			DCX_CLIPSIBLINGS = 0x00000010,
			DCX_PARENTCLIP = 0x00000020,
			DCX_EXCLUDERGN = 0x00000040,
			DCX_INTERSECTRGN = 0x00000080,
			DCX_EXCLUDEUPDATE = 0x00000100,
			DCX_INTERSECTUPDATE = 0x00000200,
			DCX_LOCKWINDOWUPDATE = 0x00000400,
			DCX_VALIDATE = 0x00200000,
		}

		/// <summary>
		/// Mode argument of CombineRgn; the destination region must already exist, because the call
		/// writes the result into it rather than creating one.
		/// </summary>
		public enum CombineRgnStyles : int
		{
			RgnAnd = 1,
			RgnOr = 2,
			RgnXor = 3,
			RgnDiff = 4,
			RgnCopy = 5,
		}

		public enum StretchModeFlags : int
		{
			BLACKONWHITE = 1,
			WHITEONBLACK = 2,
			COLORONCOLOR = 3,
			HALFTONE = 4,
		}

		public enum BitmapCompression : int
		{
			BI_RGB = 0,
			BI_RLE8 = 1,
			BI_RLE4 = 2,
			BI_BITFIELDS = 3,
		}

		public enum DIBUsage : int
		{
			DIB_RGB_COLORS = 0,
			DIB_PAL_COLORS = 1,
		}

		public enum BrushStyles : int
		{
			BS_SOLID = 0,
			BS_NULL = 1,
			BS_HATCHED = 2,
			BS_PATTERN = 3,
			BS_INDEXED = 4,
			BS_DIBPATTERN = 5,
		}

		public enum GetDeviceCapsFlag : int
		{
			HorizontalResolution = 8,
			VerticalResolution = 10,
			BitsPixel = 12,
			LogicalPixelsX = 88,
			LogicalPixelsY = 90,
		}

		/// <summary>Background mix modes of SetBkMode.</summary>
		public enum BackgroundMode : int
		{
			TRANSPARENT = 1,
			OPAQUE = 2,
		}

		/// <summary>Format flags of DrawText.</summary>
		[Flags]
		public enum DrawTextFormatFlags : int
		{
			/// <summary>
			/// DT_TOP and DT_LEFT are zero: they are what you get with no vertical or horizontal
			/// flag, and a HasFlag test on them is always true.
			/// </summary>
			DT_TOP = 0x00000000,
			DT_LEFT = 0x00000000,
			DT_CENTER = 0x00000001,
			DT_RIGHT = 0x00000002,
			DT_VCENTER = 0x00000004,
			DT_BOTTOM = 0x00000008,
			DT_WORDBREAK = 0x00000010,
			DT_SINGLELINE = 0x00000020,
			DT_EXPANDTABS = 0x00000040,
			DT_TABSTOP = 0x00000080,
			DT_NOCLIP = 0x00000100,
			DT_EXTERNALLEADING = 0x00000200,
			/// <summary>
			/// With DT_CALCRECT, DrawText only measures: it adjusts the rectangle to fit the text
			/// and draws nothing.
			/// </summary>
			DT_CALCRECT = 0x00000400,
			DT_NOPREFIX = 0x00000800,
			DT_INTERNAL = 0x00001000,
			DT_EDITCONTROL = 0x00002000,
			DT_PATH_ELLIPSIS = 0x00004000,
			DT_END_ELLIPSIS = 0x00008000,
			DT_MODIFYSTRING = 0x00010000,
			DT_RTLREADING = 0x00020000,
			DT_WORD_ELLIPSIS = 0x00040000,
			DT_NOFULLWIDTHCHARBREAK = 0x00080000,
			DT_HIDEPREFIX = 0x00100000,
			DT_PREFIXONLY = 0x00200000,
		}

		#endregion

		#region Handle wrapper

		/// <summary>
		/// Owns a GDI object handle and deletes it with DeleteObject when disposed.
		/// </summary>
		public sealed class GdiHandle : IDisposable
		{
			/// <summary>
			/// Takes ownership of the handle; a zero handle is accepted, and then Dispose and the
			/// finalizer do nothing.
			/// </summary>
			public GdiHandle(IntPtr handle)
			{
				Handle = handle;
			}

			public IntPtr Handle { get; private set; }

			/// <summary>
			/// Zeroing the handle after deletion makes repeated Dispose calls do nothing, and
			/// suppressing finalization keeps the finalizer from deleting it a second time. Select
			/// the object out of any device context first, since GDI does not delete an object that
			/// is still selected.
			/// </summary>
			public void Dispose()
			{
				if (Handle != IntPtr.Zero)
				{
					DeleteObject(Handle);
					Handle = IntPtr.Zero;
				}
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Runs only for wrappers never disposed, on the finalizer thread, and deletes whatever
			/// handle is still held.
			/// </summary>
			~GdiHandle()
			{
				if (Handle != IntPtr.Zero)
				{
					DeleteObject(Handle);
				}
			}
		}

		#endregion

		#region gdi32

		/// <summary>
		/// A memory device context made here is released with DeleteDC, not ReleaseDC.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height);

		/// <summary>
		/// Returns the object of the same kind that was selected before; keep it and select it back
		/// before deleting your own object or the DC.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, PatBltTypes rop);

		[DllImport("gdi32.dll")]
		public static extern bool StretchBlt(IntPtr hdcDest, int xDest, int yDest, int widthDest, int heightDest, IntPtr hdcSrc, int xSrc, int ySrc, int widthSrc, int heightSrc, PatBltTypes rop);

		/// <summary>
		/// Sets how StretchBlt merges rows and columns when shrinking; returns the previous mode,
		/// or 0 on failure.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern int SetStretchBltMode(IntPtr hdc, StretchModeFlags mode);

		/// <summary>
		/// Takes the raster operation as a plain int, so PatBltTypes values are cast at the call.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool PatBlt(IntPtr hdc, int x, int y, int width, int height, int rop);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateRectRgnIndirect(ref RECT rect);

		[DllImport("gdi32.dll")]
		public static extern int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, CombineRgnStyles mode);

		[DllImport("gdi32.dll")]
		public static extern int SelectClipRgn(IntPtr hdc, IntPtr hrgn);

		[DllImport("gdi32.dll")]
		public static extern int GetClipBox(IntPtr hdc, ref RECT rect);

		/// <summary>
		/// count is the byte size of the whole region data buffer, header included; a null xform
		/// means no transformation.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr ExtCreateRegion(IntPtr xform, int count, IntPtr rgnData);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateSolidBrush(int colorRef);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateBrushIndirect(ref LOGBRUSH brush);

		[DllImport("gdi32.dll")]
		public static extern int GetObject(IntPtr hObject, int size, ref BITMAP bitmap);

		/// <summary>
		/// On success, bits receives a pointer to the pixel memory, which belongs to the returned
		/// bitmap and is freed with it by DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFOHEADER info, DIBUsage usage, ref IntPtr bits, IntPtr section, int offset);

		/// <summary>
		/// LogicalPixelsX and LogicalPixelsY give dots per inch, 96 at standard scaling.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc, GetDeviceCapsFlag index);

		[DllImport("gdi32.dll")]
		public static extern int SetTextColor(IntPtr hdc, int colorRef);

		/// <summary>
		/// With TRANSPARENT, text output leaves the background behind the glyphs unpainted.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern int SetBkMode(IntPtr hdc, BackgroundMode mode);

		/// <summary>
		/// length counts characters, not bytes; the size comes back in logical units for the font
		/// selected into the DC.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		public static extern bool GetTextExtentPoint32(IntPtr hdc, string text, int length, ref SIZE size);

		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		public static extern bool GetTextExtentPoint(IntPtr hdc, string text, int length, ref SIZE size);

		/// <summary>
		/// Only one ABC is passed by reference, so firstChar and lastChar must name the same
		/// character.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		public static extern bool GetCharABCWidths(IntPtr hdc, uint firstChar, uint lastChar, ref ABC abc);

		#endregion

		#region user32

		/// <summary>
		/// Device contexts from GetDC, GetWindowDC and GetDCEx are given back with ReleaseDC,
		/// passing the same window handle.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip, GetDCExFlags flags);

		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);

		[DllImport("user32.dll")]
		public static extern int FrameRect(IntPtr hdc, ref RECT rect, IntPtr hBrush);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int DrawText(IntPtr hdc, string text, int length, ref RECT rect, DrawTextFormatFlags format);

		[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
		private static extern bool GetWindowRectNative(IntPtr hWnd, ref RECT rect);

		[DllImport("user32.dll", EntryPoint = "GetMonitorInfo")]
		private static extern bool GetMonitorInfoNative(IntPtr hMonitor, ref MONITORINFO info);

		[DllImport("user32.dll")]
		private static extern IntPtr MonitorFromPoint(Point pt, int flags);

		private const int MONITOR_DEFAULTTONEAREST = 2;
		private const int MONITORINFOF_PRIMARY = 1;

		/// <summary>
		/// Returns the screen bounds of a window (right and bottom exclusive).
		/// </summary>
		public static Rectangle GetWindowRect(IntPtr hWnd)
		{
			RECT rc = new RECT();
			// If the native call fails, rc keeps its zero fields and an empty rectangle at the
			// origin is returned.
			GetWindowRectNative(hWnd, ref rc);
			// For left 10, top 20, right 110, bottom 70, the result is at (10, 20) with width 100
			// and height 50.
			return Rectangle.FromLTRB(rc.left, rc.top, rc.right, rc.bottom);
		}

		/// <summary>
		/// Returns the monitor information of the monitor nearest to the point.
		/// </summary>
		public static MONITORINFO GetMonitorInfo(Point pt)
		{
			MONITORINFO info = new MONITORINFO();
			// The marshaled size is 40 bytes: an int, two 16-byte RECTs and an int.
			info.cbSize = Marshal.SizeOf(typeof(MONITORINFO));
			// MONITOR_DEFAULTTONEAREST makes MonitorFromPoint return the closest monitor even for
			// a point outside every screen, so a real monitor handle is always passed on.
			GetMonitorInfoNative(MonitorFromPoint(pt, MONITOR_DEFAULTTONEAREST), ref info);
			return info;
		}

		/// <summary>
		/// Tells whether the point lies on the primary monitor.
		/// </summary>
		public static bool IsPointInPrimaryMonitor(Point pt)
		{
			// Tests the primary bit of dwFlags; a point off every screen is judged by the monitor
			// nearest to it.
			return (GetMonitorInfo(pt).dwFlags & MONITORINFOF_PRIMARY) != 0;
		}

		#endregion
	}
}
