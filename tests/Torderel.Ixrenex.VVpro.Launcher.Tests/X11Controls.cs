using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The controls of a shown window (the Windows Forms controls are X child windows named by their text), a mouse
    /// click on one and a key pressed (through the XTest extension, as a user's click and key).
    /// </summary>
    internal static partial class X11Windows
    {
        [DllImport("libX11", EntryPoint = "XOpenDisplay")] private static extern IntPtr OpenX(IntPtr name);
        [DllImport("libX11", EntryPoint = "XCloseDisplay")] private static extern int CloseX(IntPtr display);
        [DllImport("libX11", EntryPoint = "XQueryTree")] private static extern int QueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11", EntryPoint = "XFetchName")] private static extern int FetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11", EntryPoint = "XFree")] private static extern int Free(IntPtr data);
        [DllImport("libX11", EntryPoint = "XFlush")] private static extern int Flush(IntPtr display);

        /// <summary>The names of all windows below the window (its controls' texts).</summary>
        public static List<KeyValuePair<IntPtr, string>> Controls(IntPtr window)
        {
            var result = new List<KeyValuePair<IntPtr, string>>();
            IntPtr display = OpenX(IntPtr.Zero);
            try
            {
                Collect(display, window, result);
            }
            finally
            {
                CloseX(display);
            }

            return result;
        }

        /// <summary>Waits for a control with the text below the window; zero when none comes.</summary>
        public static IntPtr WaitForControl(IntPtr window, string text, int seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            do
            {
                foreach (var control in Controls(window))
                {
                    if (control.Value == text)
                        return control.Key;
                }

                Thread.Sleep(250);
            }
            while (DateTime.UtcNow < end);
            return IntPtr.Zero;
        }

        [DllImport("libX11", EntryPoint = "XDefaultRootWindow")] private static extern IntPtr RootWindow(IntPtr display);
        [DllImport("libX11", EntryPoint = "XTranslateCoordinates")] private static extern bool TranslateCoordinates(IntPtr display, IntPtr source, IntPtr destination, int x, int y, out int destinationX, out int destinationY, out IntPtr child);
        [DllImport("libXtst.so.6", EntryPoint = "XTestFakeMotionEvent")] private static extern int FakeMotion(IntPtr display, int screen, int x, int y, ulong delay);
        [DllImport("libXtst.so.6", EntryPoint = "XTestFakeButtonEvent")] private static extern int FakeButton(IntPtr display, uint button, bool pressed, ulong delay);
        [DllImport("libXtst.so.6", EntryPoint = "XTestFakeKeyEvent")] private static extern int FakeKey(IntPtr display, uint keycode, bool pressed, ulong delay);
        [DllImport("libX11", EntryPoint = "XStringToKeysym")] private static extern IntPtr StringToKeysym(string name);
        [DllImport("libX11", EntryPoint = "XKeysymToKeycode")] private static extern byte KeysymToKeycode(IntPtr display, IntPtr keysym);

        /// <summary>Presses and releases the key of the X key name (e.g. "Return") on the window that has the focus (XTest).</summary>
        public static void Key(string name)
        {
            IntPtr display = OpenX(IntPtr.Zero);
            try
            {
                uint code = KeysymToKeycode(display, StringToKeysym(name));
                FakeKey(display, code, true, 0);
                FakeKey(display, code, false, 0);
                Flush(display);
                Thread.Sleep(300);
            }
            finally
            {
                CloseX(display);
            }
        }

        /// <summary>Moves the mouse to (x, y) of the window and clicks the left button (XTest).</summary>
        public static void Click(IntPtr window, int x, int y)
        {
            IntPtr display = OpenX(IntPtr.Zero);
            try
            {
                TranslateCoordinates(display, window, RootWindow(display), x, y, out int rootX, out int rootY, out _);
                Click(rootX, rootY, 1);
            }
            finally
            {
                CloseX(display);
            }
        }

        /// <summary>Moves the mouse to (x, y) of the screen and clicks the button (1 left, 3 right) the number of times (XTest; twice: a double-click).</summary>
        public static void Click(int x, int y, int clicks, uint button = 1)
        {
            IntPtr display = OpenX(IntPtr.Zero);
            try
            {
                FakeMotion(display, -1, x, y, 0);
                Flush(display);
                Thread.Sleep(300);

                // The server spaces the presses and releases (60 ms each): a busy test process does not part a double-click.
                for (int i = 0; i < clicks; i++)
                {
                    FakeButton(display, button, true, i == 0 ? 0UL : 60);
                    FakeButton(display, button, false, 60);
                }

                Flush(display);
                Thread.Sleep(300 + (clicks * 120));
            }
            finally
            {
                CloseX(display);
            }
        }

        private static void Collect(IntPtr display, IntPtr window, List<KeyValuePair<IntPtr, string>> result)
        {
            if (QueryTree(display, window, out _, out _, out IntPtr children, out int count) == 0 || children == IntPtr.Zero)
                return;
            for (int i = 0; i < count; i++)
            {
                IntPtr child = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                if (FetchName(display, child, out IntPtr name) != 0 && name != IntPtr.Zero)
                {
                    result.Add(new KeyValuePair<IntPtr, string>(child, Marshal.PtrToStringAnsi(name)));
                    Free(name);
                }

                Collect(display, child, result);
            }

            Free(children);
        }
    }
}
