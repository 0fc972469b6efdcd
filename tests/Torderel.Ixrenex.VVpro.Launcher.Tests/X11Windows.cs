using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The shown top-level windows of the X display (DISPLAY), and closing one the way a window manager does
    /// (WM_DELETE_WINDOW).
    /// </summary>
    internal static partial class X11Windows
    {
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] private static extern int XFree(IntPtr data);
        [DllImport("libX11")] private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, byte[] attributes);
        [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, byte[] sendEvent);
        [DllImport("libX11")] private static extern int XFlush(IntPtr display);
        [DllImport("libX11")] private static extern IntPtr XSetErrorHandler(XErrorHandler handler);

        private delegate int XErrorHandler(IntPtr display, IntPtr errorEvent);

        /// <summary>
        /// Windows of other programs can go away between listing and asking for their names; Xlib's default error
        /// handler would end this process on the BadWindow error, this one ignores it.
        /// </summary>
        private static readonly XErrorHandler IgnoreErrors = (display, errorEvent) => 0;

        static X11Windows()
        {
            XSetErrorHandler(IgnoreErrors);
        }

        /// <summary>Connects to the display (DISPLAY), trying again for a while if the server is busy.</summary>
        private static IntPtr OpenDisplay()
        {
            for (int attempt = 0; attempt < 20; attempt++)
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display != IntPtr.Zero)
                    return display;
                Thread.Sleep(250);
            }

            Assert.True(false, "no X display (DISPLAY)");
            return IntPtr.Zero;
        }

        /// <summary>The shown top-level windows with their titles.</summary>
        public static Dictionary<IntPtr, string> MappedWindows()
        {
            var windows = new Dictionary<IntPtr, string>();
            IntPtr display = OpenDisplay();
            try
            {
                if (XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count) != 0 && children != IntPtr.Zero)
                {
                    for (int i = 0; i < count; i++)
                    {
                        IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                        var attributes = new byte[256];
                        XGetWindowAttributes(display, window, attributes);
                        // XWindowAttributes.map_state (int at offset 92 on 64-bit): 2 = IsViewable.
                        int mapState = BitConverter.ToInt32(attributes, 92);
                        if (mapState == 2 && XFetchName(display, window, out IntPtr name) != 0 && name != IntPtr.Zero)
                        {
                            windows[window] = Marshal.PtrToStringAnsi(name);
                            XFree(name);
                        }
                    }

                    XFree(children);
                }
            }
            finally
            {
                XCloseDisplay(display);
            }

            return windows;
        }

        /// <summary>Waits for a shown window with the title that was not there before; zero when none comes.</summary>
        public static IntPtr WaitForWindow(ICollection<IntPtr> before, string title, int seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            do
            {
                KeyValuePair<IntPtr, string> found = MappedWindows().FirstOrDefault(w => !before.Contains(w.Key) && w.Value == title);
                if (found.Key != IntPtr.Zero)
                    return found.Key;
                Thread.Sleep(250);
            }
            while (DateTime.UtcNow < end);
            return IntPtr.Zero;
        }

        /// <summary>Asks the window to close (ClientMessage WM_PROTOCOLS / WM_DELETE_WINDOW).</summary>
        public static void Close(IntPtr window)
        {
            IntPtr display = OpenDisplay();
            try
            {
                // XClientMessageEvent on 64-bit: type@0, serial@8, send_event@16, display@24, window@32,
                // message_type@40, format@48, data.l[0]@56, data.l[1]@64; XEvent is 192 bytes.
                var ev = new byte[192];
                BitConverter.GetBytes(33).CopyTo(ev, 0); // ClientMessage
                BitConverter.GetBytes(1).CopyTo(ev, 16);
                BitConverter.GetBytes(display.ToInt64()).CopyTo(ev, 24);
                BitConverter.GetBytes(window.ToInt64()).CopyTo(ev, 32);
                BitConverter.GetBytes(XInternAtom(display, "WM_PROTOCOLS", false).ToInt64()).CopyTo(ev, 40);
                BitConverter.GetBytes(32).CopyTo(ev, 48);
                BitConverter.GetBytes(XInternAtom(display, "WM_DELETE_WINDOW", false).ToInt64()).CopyTo(ev, 56);
                XSendEvent(display, window, false, IntPtr.Zero, ev);
                XFlush(display);
            }
            finally
            {
                XCloseDisplay(display);
            }
        }
    }
}
