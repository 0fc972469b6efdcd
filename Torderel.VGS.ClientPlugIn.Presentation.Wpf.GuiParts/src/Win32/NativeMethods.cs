/*
 * Declares user32 and comdlg32 entry points for enumerating display monitors, reading a monitor's
 * bounds, getting the foreground window and showing the common colour dialog. The structs use
 * sequential layout, so their fields line up with the native RECT, MONITORINFO and CHOOSECOLOR
 * layouts. Callers must set Size or LStructSize to the struct's marshalled size before the call.
 */
using System;
using System.Runtime.InteropServices;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Win32
{
    /// <summary>
    /// Win32 calls of the GuiParts (monitor enumeration of Display, the colour dialog of the RichTextboxEditor).
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// Returning true continues the enumeration and false stops it.
        /// </summary>
        public delegate bool MonitorEnumProc(IntPtr hMonitor, IntPtr hdcMonitor, ref Rect lprcMonitor, IntPtr dwData);

        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            public int Left;
            public int Top;
            /// <summary>
            /// Right and Bottom are exclusive edges, so the width is Right - Left.
            /// </summary>
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MonitorInfo
        {
            public uint Size;
            public Rect Monitor;
            /// <summary>
            /// The work area is the monitor rectangle minus the taskbar and docked bars.
            /// </summary>
            public Rect work;
            public uint flags;
        }

        /// <summary>CHOOSECOLOR of comdlg32.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Choosecolor
        {
            public int LStructSize;
            public int HwndOwner;
            public int HInstance;
            /// <summary>
            /// A COLORREF laid out as 0x00BBGGRR, with red in the low byte.
            /// </summary>
            public int RgbResult;
            /// <summary>
            /// Must point to 16 COLORREF values in unmanaged memory that stays allocated while the
            /// dialog is open.
            /// </summary>
            public IntPtr LpCustColors;
            public int Flags;
            public IntPtr LCustData;
            public IntPtr LpfnHook;
            public IntPtr LpTemplateName;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetMonitorInfo(IntPtr hMonitor, ref MonitorInfo lpmi);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Returns nonzero when a colour is accepted, and zero on cancel or error.
        /// </summary>
        [DllImport("comdlg32.dll", CharSet = CharSet.Auto)]
        public static extern int ChooseColor(ref Choosecolor lpcc);
    }
}
