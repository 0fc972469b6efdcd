/*
 * Gathers COM and shell32 interop: the IMalloc task allocator interface, enums for task bar
 * messages and special folders, the SHGetFileInfo flags and structures, and the shell32 entry
 * points that use them. ID lists returned by SHGetSpecialFolderLocation are memory from the COM
 * task allocator. ShellHandle owns such a pointer and frees it with Marshal.FreeCoTaskMem on
 * Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Torderel.Framework.Interop.WinApi.Graphics;
using Torderel.Framework.Interop.WinApi.WindowsShell;

namespace Torderel.Framework.Interop.WinApi.Com
{
	/// <summary>
	/// The COM task allocator (IMalloc).
	/// </summary>
	[ComImport]
	[Guid("00000002-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMalloc
	{
		/// <summary>
		/// Method order must follow the native vtable order after the three IUnknown methods;
		/// PreserveSig hands back raw values instead of turning failures into exceptions.
		/// </summary>
		[PreserveSig]
		IntPtr Alloc(int cb);

		[PreserveSig]
		IntPtr Realloc(IntPtr pv, int cb);

		[PreserveSig]
		void Free(IntPtr pv);

		[PreserveSig]
		int GetSize(IntPtr pv);

		[PreserveSig]
		int DidAlloc(IntPtr pv);

		[PreserveSig]
		void HeapMinimize();
	}
}

namespace Torderel.Framework.Interop.WinApi.WindowsShell
{
	/// <summary>Messages of SHAppBarMessage.</summary>
	public enum TaskBarMessage : uint
	{
		/// <summary>
		/// The first argument of SHAppBarMessage; what its return value means depends on the
		/// message.
		/// </summary>
		New = 0x00,
		Remove = 0x01,
		QueryPos = 0x02,
		SetPos = 0x03,
		GetState = 0x04,
		GetTaskBarPosition = 0x05,
		Activate = 0x06,
		GetAutoHideBar = 0x07,
		SetAutoHideBar = 0x08,
		WindowPosChanged = 0x09,
		SetState = 0x0a,
	}

	/// <summary>Screen edge the task bar is docked to (APPBARDATA.uEdge).</summary>
	public enum TaskBarLocation
	{
		Left = 0,
		Top = 1,
		Right = 2,
		Bottom = 3,
	}

	/// <summary>CSIDL values of special shell folders.</summary>
	public enum ShellSpecialFolder
	{
		Desktop = 0x0000,
		Programs = 0x0002,
		Personal = 0x0005,
		DesktopDirectory = 0x0010,
		Drives = 0x0011,
	}
}

namespace Torderel.Framework.Interop.ShellApi
{
	/// <summary>Flags of SHGetFileInfo (both spellings are used).</summary>
	[Flags]
	public enum ShellFileInfoFlags : uint
	{
		Icon = 0x000000100,
		DisplayName = 0x000000200,
		TypeName = 0x000000400,
		Attributes = 0x000000800,
		IconLocation = 0x000001000,
		ExeType = 0x000002000,
		SysIconIndex = 0x000004000,
		LinkOverlay = 0x000008000,
		Selected = 0x000010000,
		/// <summary>
		/// LargeIcon is zero, so large icons are the default and SmallIcon picks the other size;
		/// Icon | SmallIcon gives 0x101.
		/// </summary>
		LargeIcon = 0x000000000,
		SmallIcon = 0x000000001,
		OpenIcon = 0x000000002,
		ShellIconSize = 0x000000004,
		Pidl = 0x000000008,
		UseFileAttributes = 0x000000010,
		AddOverlays = 0x000000020,

		/// <summary>
		/// These aliases share the values above, so either spelling can be used and both compare
		/// equal.
		/// </summary>
		SHGFI_ICON = Icon,
		SHGFI_DISPLAYNAME = DisplayName,
		SHGFI_TYPENAME = TypeName,
		SHGFI_SYSICONINDEX = SysIconIndex,
		SHGFI_LINKOVERLAY = LinkOverlay,
		SHGFI_SMALLICON = SmallIcon,
		SHGFI_OPENICON = OpenIcon,
		SHGFI_PIDL = Pidl,
		SHGFI_USEFILEATTRIBUTES = UseFileAttributes,
		SHGFI_ADDOVERLAYS = AddOverlays,
	}

	/// <summary>
	/// CharSet.Auto matches the SHGetFileInfo declaration, so both use the same ANSI or Unicode
	/// layout. The two strings are inline buffers of 260 and 80 characters, and the size passed to
	/// SHGetFileInfo should be Marshal.SizeOf of this struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	}

	/// <summary>One item of a shell ID list: its byte count, followed by the item data.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SHITEMID
	{
		/// <summary>
		/// cb counts the whole item including these two bytes; an item with cb zero ends the list,
		/// and abID is only the first data byte.
		/// </summary>
		public ushort cb;
		public byte abID;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct ITEMIDLIST
	{
		public SHITEMID mkid;
	}

	/// <summary>
	/// Owns memory the shell allocated (an ID list) and frees it with the COM task allocator.
	/// </summary>
	public class ShellHandle : IDisposable
	{
		/// <summary>
		/// Takes ownership of a pointer from the COM task allocator; disposing twice frees it only
		/// once.
		/// </summary>
		public ShellHandle(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (Handle != IntPtr.Zero)
			{
				// Frees through the COM task allocator, the same allocator IMalloc exposes and the
				// one the shell uses for ID lists.
				Marshal.FreeCoTaskMem(Handle);
				Handle = IntPtr.Zero;
			}
		}

		~ShellHandle()
		{
			// Dispose(bool) touches no managed objects, so the finalizer can run the same path.
			Dispose(false);
		}
	}

	/// <summary>
	/// P/Invoke declarations of shell32.
	/// </summary>
	public static class Shell
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct APPBARDATA
		{
			/// <summary>
			/// Must hold the structure size before each SHAppBarMessage call.
			/// </summary>
			public uint cbSize;
			public IntPtr hWnd;
			public uint uCallbackMessage;
			public uint uEdge;
			public Gdi.RECT rc;
			public int lParam;
		}

		[DllImport("shell32.dll")]
		public static extern UIntPtr SHAppBarMessage(TaskBarMessage message, ref APPBARDATA data);

		/// <summary>
		/// On success, idList receives a new ID list, which should be wrapped in ShellHandle so it
		/// gets freed.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner, ShellSpecialFolder folder, ref IntPtr idList);

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SHGetFileInfo(IntPtr idList, uint fileAttributes, ref SHFILEINFO info, int size, ShellFileInfoFlags flags);

		/// <summary>
		/// path needs room for 260 characters; the result is nonzero on success and zero for items
		/// that have no file system path.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		public static extern int SHGetPathFromIDList(IntPtr idList, StringBuilder path);
	}
}
