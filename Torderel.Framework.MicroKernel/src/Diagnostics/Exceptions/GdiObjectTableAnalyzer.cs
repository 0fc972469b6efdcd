#region Usings

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.Framework.Utility;

#endregion

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Used to get access to the Gdi Object Table of a remote Process.
    /// </summary>
    public static class GDIObjectTableAnalyzer
    {
        /// <summary>
        /// Used to translate the Type (Category) of the handle
        /// </summary>
        public static IReadOnlyDictionary<int, string> GDIObjectTypes => new Dictionary<int, string>
            {
                { -1, "All" },
                { 0, "Deleted" },
                { 1, "DC (EMF)" },
                { 2, "unused" },
                { 3, "unused" },
                { 4, "Region" },
                { 5, "Bitmap" },
                { 6, "Client-Object (Meta~)" },
                { 7, "Path" },
                { 8, "Palette" },
                { 9, "Colorspace" },
                { 10, "Font" },
                { 11, "RFont" },
                { 12, "PFE" },
                { 13, "PFT" },
                { 14, "ICMCXF" },
                { 15, "Sprite" },
                { 16, "Brush/Pen" },
                { 17, "UMPD" },
                { 18, "unused" },
                { 19, "Space" },
                { 20, "unused" },
                { 21, "Meta" },
                { 22, "EFSTATE" },
                { 23, "BMFD" },
                { 24, "VTFD" },
                { 25, "TTFD" },
                { 26, "RC" },
                { 27, "TEMP" },
                { 28, "DRVOBJ" },
                { 29, "DCIOBJ" },
                { 30, "SPOOL" }
            };

        /// <summary>
        /// Reads the whole GDI handle table mapped into the given process and keeps only the
        /// entries owned by that process id. Returns null whenever the process cannot be opened or
        /// read.
        /// </summary>
        internal static List<GdiObjectTableEntry> GetTableEntries(int processId)
        {

            // Needs both read and query rights; a process where either is denied gives a zero
            // handle and null.
            var hProcess = NativeMethods.OpenProcess(NativeMethods.PROCESS_VM_READ | NativeMethods.PROCESS_QUERY_INFORMATION, false, processId);

            if (hProcess == IntPtr.Zero)
            {
                return null;
            }

            try
            {
                var sys_info = default(NativeMethods.SYSTEM_INFO);

                NativeMethods.GetNativeSystemInfo(ref sys_info);

                // The pointer is read at the address of the PEB plus this offset, with the offset
                // chosen by native CPU architecture, not by process bitness.
                var offsetOfPebInTeb = sys_info.processorArchitecture == NativeMethods.PROCESSOR_ARCHITECTURE_AMD64 ? 0xF8 : 0x94;

                var tableOffset = 0L;

                // A 32-bit process on a 64-bit OS must use the 64-bit Wow64 calls, because the
                // target's 64-bit PEB cannot be reached through the 32-bit APIs.
                if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
                {
                    var pbi = default(NativeMethods.PROCESS_BASIC_INFORMATION_WOW64);

                    var queryStatus =
                        NativeMethods.NtWow64QueryInformationProcess64(hProcess, 0 /* ProcessBasicInformation */, ref pbi,
                            Marshal.SizeOf(pbi), IntPtr.Zero);

                    // A non-zero NTSTATUS means failure.
                    if (queryStatus != 0)
                    {
                        return null;
                    }

                    var okStatus = NativeMethods.NtWow64ReadVirtualMemory64(
                        hProcess,
                        pbi.PebBaseAddress + offsetOfPebInTeb,
                        ref tableOffset,
                        sizeof(long),
                        IntPtr.Zero);

                    if (okStatus != 0)
                    {
                        return null;
                    }
                }
                else
                {
                    var pbi = default(NativeMethods.PROCESS_BASIC_INFORMATION);

                    var queryStatus = NativeMethods.NtQueryInformationProcess(
                        hProcess,
                        0 /* ProcessBasicInformation */,
                        ref pbi,
                        Marshal.SizeOf(pbi), IntPtr.Zero);

                    if (queryStatus != 0)
                    {
                        return null;
                    }

                    // Pointer sized, so the read width matches this process's bitness in this
                    // branch.
                    IntPtr tempTableOffset = IntPtr.Zero;

                    var okStatus = NativeMethods.ReadProcessMemory(
                        hProcess,
                        pbi.PebBaseAddress + offsetOfPebInTeb,
                        ref tempTableOffset,
                        new IntPtr(Marshal.SizeOf(tempTableOffset)),
                        IntPtr.Zero);

                    if (okStatus == false)
                    {
                        return null;
                    }

                    tableOffset = tempTableOffset.ToInt64();
                }

                // 0x10000 entries of 0x18 bytes each, which is 65536 * 24 = 1,572,864 bytes read
                // in one block.
                const int iCElements = 0x10000;
                const int iCSizeOfElement = 0x18;

                var arrData = new byte[iCElements * iCSizeOfElement];

                // Size of byte is one, so this equals the array length.
                var iSizeOfStructItem =
                    Marshal.SizeOf(typeof(byte)) * (iCElements * iCSizeOfElement);

                // Each failure path must free this block itself, because the finally only closes
                // the process handle.
                var unmanagedPointer = Marshal.AllocHGlobal(iSizeOfStructItem);

                if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
                {
                    var okStatus = NativeMethods.NtWow64ReadVirtualMemory64(
                        hProcess,
                        tableOffset,
                        unmanagedPointer,
                        iSizeOfStructItem,
                        IntPtr.Zero);

                    if (okStatus != 0)
                    {
                        Marshal.FreeHGlobal(unmanagedPointer);
                        return null;
                    }
                }
                else
                {
                    var okStatus = NativeMethods.ReadProcessMemory(
                        hProcess,
                        new IntPtr(tableOffset),
                        unmanagedPointer, new IntPtr(iSizeOfStructItem), IntPtr.Zero);

                    if (okStatus == false)
                    {
                        Marshal.FreeHGlobal(unmanagedPointer);
                        return null;
                    }
                }

                // Copy the native IntPrt pointer values to a managed byte array
                Marshal.Copy(unmanagedPointer, arrData, 0, arrData.Length);
                Marshal.FreeHGlobal(unmanagedPointer);

                var res = new List<GdiObjectTableEntry>();


                // The step of 24 must match the entry size used by GdiObjectTableEntry.FromBytes.
                for (var i = 0; i < iCElements * iCSizeOfElement; i += iCSizeOfElement)
                {

                    res.Add(GdiObjectTableEntry.FromBytes(arrData, i));
                }

                // Entries of other processes and unused slots with a different process id are
                // dropped.
                return res.Where(item => item.Pid == processId).ToList();
            }
            finally
            {
                // Close any open handles
                NativeMethods.CloseHandle(hProcess);
            }
        }
    }
}
