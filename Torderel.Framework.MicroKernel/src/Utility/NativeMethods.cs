/*
 * Declares the native entry points, constants and structures used to count a process's GDI and
 * USER objects, restore and focus windows, find the machine's real processor architecture, and
 * read another process's memory. A process handle from OpenProcess, opened with the access rights
 * below, is the first argument to GetGuiResources and to the query and read functions, and is
 * released with CloseHandle. Each WOW64 variant carries 64-bit addresses as long.
 */
using System;
using System.Runtime.InteropServices;

namespace Torderel.Framework.Utility
{
	/// <summary>
	/// The Win32 functions the framework calls.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Values for the uiFlags argument of GetGuiResources, which choose whether GDI or USER
		/// objects are counted.
		/// </summary>
		internal const uint GR_GDIOBJECTS = 0;
		internal const uint GR_USEROBJECTS = 1;

		/// <summary>
		/// Access rights for OpenProcess. OR them together, as in 0x0010 | 0x0400 = 0x0410, to both
		/// query and read a process.
		/// </summary>
		internal const int PROCESS_VM_READ = 0x0010;
		internal const int PROCESS_QUERY_INFORMATION = 0x0400;

		/// <summary>
		/// Compared with processorArchitecture after GetNativeSystemInfo, which reports the
		/// machine's own architecture even inside a 32-bit process.
		/// </summary>
		internal const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;

		/// <summary>
		/// Sequential layout keeps the native field order. The IntPtr fields follow the caller's
		/// bitness, so the struct is 48 bytes in a 64-bit process and 36 bytes in a 32-bit one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct SYSTEM_INFO
		{
			public ushort processorArchitecture;
			public ushort reserved;
			public uint pageSize;
			public IntPtr minimumApplicationAddress;
			public IntPtr maximumApplicationAddress;
			public IntPtr activeProcessorMask;
			public uint numberOfProcessors;
			public uint processorType;
			public uint allocationGranularity;
			public ushort processorLevel;
			public ushort processorRevision;
		}

		/// <summary>
		/// Six pointer-sized fields: 48 bytes in a 64-bit process, 24 in a 32-bit one.
		/// processInformationLength must match this size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct PROCESS_BASIC_INFORMATION
		{
			public IntPtr ExitStatus;
			public IntPtr PebBaseAddress;
			public IntPtr AffinityMask;
			public IntPtr BasePriority;
			public IntPtr UniqueProcessId;
			public IntPtr InheritedFromUniqueProcessId;
		}

		/// <summary>
		/// long fields fix the size at 48 bytes in any process, so a 32-bit caller can describe a
		/// 64-bit target.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct PROCESS_BASIC_INFORMATION_WOW64
		{
			public long ExitStatus;
			public long PebBaseAddress;
			public long AffinityMask;
			public long BasePriority;
			public long UniqueProcessId;
			public long InheritedFromUniqueProcessId;
		}

		[DllImport("user32.dll")]
		internal static extern int GetGuiResources(IntPtr hProcess, uint uiFlags);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool IsIconic(IntPtr hWnd);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool OpenIcon(IntPtr hWnd);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern IntPtr OpenProcess(int dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool CloseHandle(IntPtr hObject);

		[DllImport("kernel32.dll")]
		internal static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

		/// <summary>
		/// The ref IntPtr overload reads one pointer-sized value directly. The overload below fills
		/// a caller-supplied buffer of nSize bytes.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, ref IntPtr lpBuffer, IntPtr nSize, IntPtr lpNumberOfBytesRead);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, IntPtr lpBuffer, IntPtr nSize, IntPtr lpNumberOfBytesRead);

		/// <summary>
		/// These ntdll functions return an NTSTATUS code as int, where zero means success. They do
		/// not set the last Win32 error.
		/// </summary>
		[DllImport("ntdll.dll")]
		internal static extern int NtQueryInformationProcess(IntPtr processHandle, int processInformationClass, ref PROCESS_BASIC_INFORMATION processInformation, int processInformationLength, IntPtr returnLength);

		[DllImport("ntdll.dll")]
		internal static extern int NtWow64QueryInformationProcess64(IntPtr processHandle, int processInformationClass, ref PROCESS_BASIC_INFORMATION_WOW64 processInformation, int processInformationLength, IntPtr returnLength);

		[DllImport("ntdll.dll")]
		internal static extern int NtWow64ReadVirtualMemory64(IntPtr processHandle, long baseAddress, ref long buffer, long size, IntPtr numberOfBytesRead);

		[DllImport("ntdll.dll")]
		internal static extern int NtWow64ReadVirtualMemory64(IntPtr processHandle, long baseAddress, IntPtr buffer, long size, IntPtr numberOfBytesRead);
	}
}
