/*
 * Declares user32, gdi32 and kernel32 entry points for system metrics, menu settings, mouse
 * tracking, messages and global memory, plus a task bar query built on Shell.SHAppBarMessage.
 * WindowsControls holds a single image list call. UxTheme combines two uxtheme calls into a check
 * for the Luna visual style, which returns false instead of throwing when the library or its
 * exports are absent.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Framework.Interop.ShellApi;
using Torderel.Framework.Interop.WinApi.WindowsShell;

namespace Torderel.Framework.Interop.WinApi.WindowsMgt
{
	/// <summary>
	/// P/Invoke declarations of user32/kernel32 for windows, messages, system settings and global memory.
	/// </summary>
	public static class Windowing
	{
		public enum SystemMetricsCodes : int
		{
			SM_CXSCREEN = 0,
			SM_CYSCREEN = 1,
			SM_CXVSCROLL = 2,
			SM_CYHSCROLL = 3,
			SM_CYCAPTION = 4,
			SM_CXBORDER = 5,
			SM_CYBORDER = 6,
			SM_CXDLGFRAME = 7,
			SM_CYDLGFRAME = 8,
			SM_CXICON = 11,
			SM_CYICON = 12,
			SM_CYMENU = 15,
			SM_CXFRAME = 32,
			SM_CYFRAME = 33,
			SM_CXSMICON = 49,
			SM_CYSMICON = 50,
		}

		public enum SystemParametersInfoFlag : int
		{
			/// <summary>
			/// Read with SystemParametersInfo: value receives a BOOL as an int, and winIni is 0 for
			/// queries.
			/// </summary>
			GetMenuAnimation = 0x1002,
			GetMenuFade = 0x1012,
		}

		[Flags]
		public enum GlobalMemoryFlags : int
		{
			/// <summary>
			/// GMEM_FIXED is zero and so the default. With GMEM_MOVEABLE the result is a handle
			/// that GlobalLock turns into a pointer, and it must be unlocked with GlobalUnlock
			/// before GlobalFree.
			/// </summary>
			GMEM_FIXED = 0x0000,
			GMEM_MOVEABLE = 0x0002,
			GMEM_ZEROINIT = 0x0040,
		}

		[Flags]
		public enum TrackMouseEventFlags : int
		{
			TME_HOVER = 0x00000001,
			TME_LEAVE = 0x00000002,
			TME_NONCLIENT = 0x00000010,
			TME_QUERY = 0x40000000,
			/// <summary>
			/// 0x80000000 does not fit in an int, so unchecked turns it into int.MinValue with the
			/// same bit pattern.
			/// </summary>
			TME_CANCEL = unchecked((int)0x80000000),
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct TRACKMOUSEEVENTS
		{
			/// <summary>
			/// cbSize must hold the structure size before TrackMouseEvent is called.
			/// </summary>
			public int cbSize;
			public TrackMouseEventFlags dwFlags;
			public int hWnd;
			public int dwHoverTime;
		}

		[DllImport("gdi32.dll")]
		public static extern int SetPixel(IntPtr hdc, int x, int y, int colorRef);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool SystemParametersInfo(SystemParametersInfoFlag action, int param, ref int value, int winIni);

		[DllImport("user32.dll")]
		public static extern bool TrackMouseEvent(ref TRACKMOUSEEVENTS tme);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GlobalAlloc(GlobalMemoryFlags flags, int bytes);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GlobalReAlloc(IntPtr hMem, int bytes, GlobalMemoryFlags flags);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		public static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GlobalFree(IntPtr hMem);

		private const int ABS_ALWAYSONTOP = 0x2;

		/// <summary>
		/// Tells whether the task bar is set to stay on top of other windows.
		/// </summary>
		public static bool IsTaskBarTopMost()
		{
			Shell.APPBARDATA data = default(Shell.APPBARDATA);
			data.cbSize = (uint)Marshal.SizeOf(typeof(Shell.APPBARDATA));
			// For GetState, only the size field of the input matters and the return value is the
			// state bit mask. A state of 0x3 gives 0x3 & 0x2 = 2, so true; 0x1 gives false.
			int state = (int)Shell.SHAppBarMessage(TaskBarMessage.GetState, ref data);
			return (state & ABS_ALWAYSONTOP) != 0;
		}
	}

	/// <summary>
	/// P/Invoke declarations of the common controls (comctl32).
	/// </summary>
	public static class WindowsControls
	{
		/// <summary>
		/// colorRef is a COLORREF; the previous background colour is returned.
		/// </summary>
		[DllImport("comctl32.dll")]
		public static extern int ImageList_SetBkColor(IntPtr hImageList, int colorRef);
	}

	/// <summary>
	/// Visual style queries (uxtheme).
	/// </summary>
	public static class UxTheme
	{
		[DllImport("uxtheme.dll")]
		private static extern bool IsThemeActive();

		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		private static extern int GetCurrentThemeName(System.Text.StringBuilder themeFileName, int maxNameChars, System.Text.StringBuilder colorBuff, int maxColorChars, System.Text.StringBuilder sizeBuff, int maxSizeChars);

		/// <summary>
		/// Tells whether the active visual style is the Luna style (luna.msstyles).
		/// </summary>
		public static bool IsLunaVisualStyle()
		{
			try
			{
				// With visual styles off, the theme name is not read at all.
				if (!IsThemeActive())
				{
					return false;
				}

				// Each buffer holds 260 characters, and its capacity is passed as that buffer's
				// character limit.
				var fileName = new System.Text.StringBuilder(260);
				var color = new System.Text.StringBuilder(260);
				var size = new System.Text.StringBuilder(260);
				// A nonzero result is a failing HRESULT and counts as not Luna.
				if (GetCurrentThemeName(fileName, fileName.Capacity, color, color.Capacity, size, size.Capacity) != 0)
				{
					return false;
				}

				// Only the file name is compared, ignoring case, so a path ending in Luna.MSSTYLES
				// also counts.
				return System.IO.Path.GetFileName(fileName.ToString()).Equals("luna.msstyles", StringComparison.OrdinalIgnoreCase);
			}
			catch (DllNotFoundException)
			{
				// Systems without uxtheme.dll, or without these exports, are treated as not Luna
				// rather than raising an error.
				return false;
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
		}
	}
}
