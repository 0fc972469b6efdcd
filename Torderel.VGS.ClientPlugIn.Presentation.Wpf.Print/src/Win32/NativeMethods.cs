using System;
using System.Runtime.InteropServices;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Win32
{
    /// <summary>
    /// P/Invoke declarations for reading printer device settings through DocumentPropertiesW and
    /// for extracting icons through ExtractIconExW. The handles that ExtractIconEx returns have to
    /// be released by the caller.
    /// </summary>
    public class NativeMethods
    {
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern int DocumentProperties(
            IntPtr hwnd,
            IntPtr hPrinter,
            [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName,
            IntPtr pDevModeOutput,
            IntPtr pDevModeInput,
            int fMode);

        [DllImport("Shell32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "ExtractIconExW")]
        internal static extern int ExtractIconEx(
            string sFile,
            int iIndex,
            out IntPtr piLargeVersion,
            out IntPtr piSmallVersion,
            int amountIcons);
    }
}
