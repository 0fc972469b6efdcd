using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Torderel.ProCheckViewer
{
    public class NativeMethods
	{
        /// <summary>
        /// Makes MonitorFromWindow return the nearest monitor when the window lies on none.
        /// </summary>
        public static readonly int MonitorDefaulttonearest = 2;

        internal const int SHCNE_ASSOCCHANGED = 0x08000000;
        internal const int SHCNF_IDLIST = 0x0000;

		/// <summary>
		/// Sequential layout makes this marshal as two 32-bit ints, matching Win32 POINT.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Point
		{
			public Point(Int32 x, Int32 y)
			{
				X = x;
				Y = y;
			}
			public Point(System.Drawing.Point pt) : this(pt.X, pt.Y) { }

			public static implicit operator System.Drawing.Point(Point p)
			{
				return new System.Drawing.Point(p.X, p.Y);
			}

			public static implicit operator Point(System.Drawing.Point p)
			{
				return new Point(p.X, p.Y);
			}

			public int X { get; set; }
			public int Y { get; set; }
		}
		/// <summary>
		/// Member order must match Win32 MINMAXINFO: five points, reserved first.
		/// </summary>
		public struct Minmaxinfo
		{
			public Point PtReserved { get; set; }
			public Point PtMaxSize { get; set; }
			public Point PtMaxPosition { get; set; }
			public Point PtMinTrackSize { get; set; }
			public Point PtMaxTrackSize { get; set; }
		}

		/// <summary>
		/// The caller supplies a buffer of at least 39 characters for the product code and raises
		/// index from 0 until no more items are returned.
		/// </summary>
		[DllImport("msi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern uint MsiEnumRelatedProducts(string upgradeCode, int reserved, int index, StringBuilder productCode);

		/// <summary>
		/// pcchOut is in/out: buffer capacity in characters going in, required or written length
		/// coming out.
		/// </summary>
		[DllImport("Shlwapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		internal static extern uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc, string pszExtra, [Out] StringBuilder pszOut, ref uint pcchOut);

		[DllImport("Shell32.dll")]
		internal static extern int SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);

		[Flags] internal enum AssocF : uint {
			None				= 0,
			InitNoRemapClsid    = 0x1,
			InitByExeName       = 0x2,
			/// <summary>
			/// Shares the value 0x2 with InitByExeName.
			/// </summary>
			OpenByExeName       = 0x2,
			InitDefaultToStar   = 0x4,
			InitDefaultToFolder = 0x8,
			NoUserSettings      = 0x10,
			NoTruncate          = 0x20,
			Verify              = 0x40,
			RemapRunDll         = 0x80,
			NoFixUps            = 0x100,
			IgnoreBaseClass     = 0x200,
			InitIgnoreUnknown   = 0x400,
			InitFixedProgId     = 0x800,
			IsProtocol          = 0x1000,
			InitForFile         = 0x2000
		}
		
		internal enum AssocStr {
			Command				= 1,
			Executable			= 2,
			FriendlyDocName		= 3,
			FriendlyAppName		= 4,
			NoOpen				= 5,
			ShellNewValue		= 6,
			DdeCommand			= 7,
			DdeIfExec			= 8,
			DdeApplication		= 9,
			DdeTopic			= 0xa,
			InfoTip				= 0xb,
			QuickTip			= 0xc,
			TileInfo			= 0xd,
			ContentType			= 0xe,
			DefaultIcon			= 0xf,
			ShellExtension		= 0x10,
			DropTarget			= 0x11,
			DelegateExecute		= 0x12,
			SupportedUriProtocols	= 0x13,
			/// <summary>
			/// Upper bound only, not a string that can be queried.
			/// </summary>
			Max					= 0x14
		}

		[DllImport("User32")]
		internal static extern IntPtr MonitorFromWindow(IntPtr handle, int flags);
	}
}
