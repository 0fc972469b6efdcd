using System;
using System.Runtime.InteropServices;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The receipts overview's grid as a (German) user sees and uses it.</summary>
    public class GridScreenTests
    {
        [Fact]
        public void ReceiptsOverviewShowsNothingInTheIconCellsOfAnUnlinkedReceipt()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01')");
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "RE-" + mandant);

                // The receipt's row left of its number (its icon cells among them) shows no red (Mono's "missing image" cross).
                program.MouseClick("BelegDarstellungView", "RE-" + mandant);
                Assert.Equal(0, X11Windows.RedPixelsLeftOfPointer());
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ReceiptsOverviewsRightClickOnASelectedReceiptKeepsTheSelectionSoBothAreCopied()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01'), (" + id + ", 'RF-" + mandant + "', 'AT', '2019-03-02')");
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "RF-" + mandant);
                // The one receipt clicked, the other one Ctrl-clicked; the right click on the first one and its "Beleg kopieren".
                program.MouseClick("BelegDarstellungView", "RE-" + mandant);
                X11Windows.Holding("Control_L", () => program.MouseClick("BelegDarstellungView", "RF-" + mandant));
                program.ContextMenu("BelegDarstellungView", "gridBelegUebersicht", "RE-" + mandant, "VVpro.Beleg.Copy");

                Assert.Equal("RE-" + mandant + ",RE-" + mandant + ",RF-" + mandant + ",RF-" + mandant, VVproDatabase.Awaited("SELECT GROUP_CONCAT(ReferenceNumber ORDER BY ReferenceNumber) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " HAVING COUNT(*) > 3"));
            }
            finally
            {
                program.Stop();
            }
        }
    }

    /// <summary>A key held during a click and the screen's pixels at the mouse pointer (XTest, Xlib).</summary>
    internal static partial class X11Windows
    {
        [DllImport("libX11", EntryPoint = "XQueryPointer")] private static extern bool QueryPointer(IntPtr display, IntPtr window, out IntPtr root, out IntPtr child, out int rootX, out int rootY, out int x, out int y, out uint mask);
        [DllImport("libX11", EntryPoint = "XGetImage")] private static extern IntPtr GetImage(IntPtr display, IntPtr drawable, int x, int y, uint width, uint height, ulong planes, int format);
        [DllImport("libX11", EntryPoint = "XGetPixel")] private static extern ulong GetPixel(IntPtr image, int x, int y);
        [DllImport("libX11", EntryPoint = "XDestroyImage")] private static extern int DestroyImage(IntPtr image);

        /// <summary>Runs the action with the key of the X key name (e.g. "Control_L") held down (XTest).</summary>
        public static void Holding(string name, Action action)
        {
            IntPtr display = OpenX(IntPtr.Zero);
            uint code = KeysymToKeycode(display, StringToKeysym(name));
            FakeKey(display, code, true, 0);
            Flush(display);
            try
            {
                action();
            }
            finally
            {
                FakeKey(display, code, false, 0);
                Flush(display);
                CloseX(display);
            }
        }

        /// <summary>The red pixels (as of a red cross) in the strip of 11 lines around the pointer, left of it in the innermost window under it.</summary>
        public static int RedPixelsLeftOfPointer()
        {
            IntPtr display = OpenX(IntPtr.Zero);
            try
            {
                IntPtr window = RootWindow(display), child;
                int x, y;
                while (QueryPointer(display, window, out _, out child, out _, out _, out x, out y, out _) && child != IntPtr.Zero)
                {
                    window = child;
                }

                IntPtr image = GetImage(display, window, 0, y - 5, (uint)x, 11, ulong.MaxValue, 2);
                int red = 0;
                for (int i = 0; i < x; i++)
                {
                    for (int j = 0; j < 11; j++)
                    {
                        ulong pixel = GetPixel(image, i, j);
                        red += (pixel >> 16 & 0xFF) > 150 && (pixel >> 8 & 0xFF) < 100 && (pixel & 0xFF) < 100 ? 1 : 0;
                    }
                }

                DestroyImage(image);
                return red;
            }
            finally
            {
                CloseX(display);
            }
        }
    }
}
