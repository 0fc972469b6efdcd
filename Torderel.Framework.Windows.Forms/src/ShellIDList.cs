using System;
using System.Runtime.InteropServices;
using System.Text;
using Torderel.Framework.Interop.WinApi.Com;
using Torderel.Framework.Interop.ShellApi;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Wraps a shell ID list: items each led by a 16-bit byte count cb, ended by a zero cb.
	/// </summary>
	internal class ShellIDList : ShellHandle
	{
		private IntPtr hWnd;
		public ShellIDList(IntPtr idList)
			: base(idList)
		{
			this.hWnd = IntPtr.Zero;
		}
		public ShellIDList(IntPtr idList, IntPtr hWnd)
			: base(idList)
		{
			this.hWnd = IntPtr.Zero;
			this.hWnd = hWnd;
		}

		public int Length
		{
			get
			{
				// Sums every item's cb, excluding the terminator: items of 20 and 14 bytes give
				// 34, and an empty list gives 0.
				int itemSize = 0;
				int length = 0;
				long ptr = (long)this.Handle;
				do
				{
					if (!IsValidPointer(new IntPtr(ptr)))
					{
						break;
					}
					itemSize = ((ITEMIDLIST)Marshal.PtrToStructure(new IntPtr(ptr), typeof(ITEMIDLIST))).mkid.cb;
					ptr += itemSize;
					length += itemSize;
				}
				while (itemSize != 0);
				return length;
			}
		}


		public static ShellIDList Combine(IMalloc iMalloc, ShellIDList idList1, ShellIDList idList2)
		{
			IntPtr idListHandle1 = IntPtr.Zero;
			if (idList1 != null)
			{
				idListHandle1 = idList1.Handle;
			}
			IntPtr idListHandle2 = IntPtr.Zero;
			if (idList2 != null)
			{
				idListHandle2 = idList2.Handle;
			}
			int len1 = 0;
			if (idList1 != null)
			{
				len1 = idList1.Length;
			}
			int len2 = 0;
			if (idList2 != null)
			{
				len2 = idList2.Length;
			}
			IntPtr dst = IntPtr.Zero;
			// Both lists without their terminators plus one two-byte terminator: 34 + 10 + 2 = 46
			// bytes. A null list counts as empty.
			dst = iMalloc.Alloc(len1 + len2 + Marshal.SizeOf(typeof(UInt16)));
			IntPtr iDst = dst;
			if (dst == IntPtr.Zero)
			{
				return null;
			}
			if (len1 > 0)
			{
				for (int i = 0; i < len1; i++)
				{
					byte bSrc = Marshal.ReadByte(idListHandle1, i);
					Marshal.WriteByte(iDst, bSrc);
					iDst = new IntPtr((long)iDst + 1);
				}
			}
			if (len2 > 0)
			{
				for (int i = 0; i < len2; i++)
				{
					byte bSrc = Marshal.ReadByte(idListHandle2, i);
					Marshal.WriteByte(iDst, bSrc);
					iDst = new IntPtr((long)iDst + 1);
				}
			}
			Marshal.WriteInt16(iDst, 0);
			return new ShellIDList(dst);
		}

		public int GetCount()
		{
			// Byte size of the first item, not an item count; 0 for a null handle or an empty
			// list.
			if (!IsValidPointer(new IntPtr((long)Handle)))
			{
				return 0;
			}
			ITEMIDLIST itemIDList = (ITEMIDLIST)Marshal.PtrToStructure(this.Handle, typeof(ITEMIDLIST));
			return (int)itemIDList.mkid.cb;
		}

		public IntPtr GetFirstChild()
		{
			// GetNextChild skips the item at Handle, so this is the second item, or IntPtr.Zero if
			// there is none.
			return GetNextChild(this.Handle);
		}

		public int GetIconIndex(ShellFileInfoFlags flags)
		{
			SHFILEINFO shInfo = new SHFILEINFO();
			// SHGFI_PIDL makes the shell read Handle as an ID list. The return value is ignored,
			// so a failed call yields the zeroed iIcon, 0.
			ShellFileInfoFlags dwAttributes = ShellFileInfoFlags.SHGFI_PIDL | ShellFileInfoFlags.SHGFI_SYSICONINDEX;
			dwAttributes |= flags;
			Shell.SHGetFileInfo(this.Handle, 0, ref shInfo, Marshal.SizeOf(typeof(SHFILEINFO)), dwAttributes);
			return shInfo.iIcon;
		}

		public IntPtr GetLastChild()
		{
			return GetLastChild(this.Handle);
		}

		public static IntPtr GetLastChild(IntPtr parent)
		{
			IntPtr                              child = GetNextChild(parent);
			IntPtr                              lastChild = IntPtr.Zero;
			while (child != IntPtr.Zero)
			{
				lastChild = child;
				child = GetNextChild(child);
			}
			return lastChild;
		}

		public static IntPtr GetNextChild(IntPtr parent)
		{
			if (IsValidPointer(parent))
			{
				ITEMIDLIST itemIDList = (ITEMIDLIST)Marshal.PtrToStructure(parent, typeof(ITEMIDLIST));
				int itemSize = (int)itemIDList.mkid.cb;
				if (itemSize == 0)
				{
					return IntPtr.Zero;
				}
				IntPtr next = new IntPtr((long)parent + itemSize);
				if (IsValidPointer(next))
				{
					itemIDList = (ITEMIDLIST)Marshal.PtrToStructure(next, typeof(ITEMIDLIST));
					return next;
				}
			}
			return IntPtr.Zero;
		}

		public String GetPath()
		{
			StringBuilder pszPath = new StringBuilder(1024);
			int condition = Shell.SHGetPathFromIDList(this.Handle, pszPath);
			if (condition == 0)
				return string.Empty;
			else
				return pszPath.ToString();
		}

		public bool IsRootList()
		{
			return Length == 0;
		}

		private static bool IsValidPointer(IntPtr pBase)
		{
			if (pBase == IntPtr.Zero)
			{
				return false;
			}
			// A zero cb marks the terminator, so the end of a list also counts as invalid.
			return Marshal.ReadInt16(pBase) != 0;
		}

		public static implicit operator IntPtr(ShellIDList shellIDList)
		{
			return shellIDList.Handle;
		}

	}

	internal static class NativeMethods
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private extern static int GetSystemMetrics(Torderel.Framework.Interop.WinApi.WindowsMgt.Windowing.SystemMetricsCodes code);

		internal static int GetCaptionHeight()
		{
			return GetSystemMetrics(Torderel.Framework.Interop.WinApi.WindowsMgt.Windowing.SystemMetricsCodes.SM_CYCAPTION);
		}
	}
}
