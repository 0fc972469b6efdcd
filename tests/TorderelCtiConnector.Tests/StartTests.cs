/*
 * Starts the connector executable under mono as a separate process, with a temporary HOME and a
 * user name of its own. This gives it its own Mono registry under that home and its own pipe
 * names. Results are judged from outside the process. New viewable top-level windows with the
 * expected title are found by querying the X server through libX11. The registry files under the
 * home's .mono folder are read directly, and command lines and environments are read from /proc.
 * Each test kills, in a finally block, every process whose environment carries its home, and waits
 * until they are gone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace TorderelCtiConnector.Tests
{
    /// <summary>
    /// The program started as a user starts it, in a process of its own with a fresh home
    /// (so a registry of its own) on the X display.
    /// </summary>
    [Collection("Connector")]
    public class StartTests
    {
        /// <summary>
        /// The executable is expected in the same folder as the test assembly.
        /// </summary>
        private static readonly string ExePath = Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "TorderelCtiConnector.exe");
        private const string WindowTitle = "Contact Connect Telephony Connector for TORDEREL";

        [Fact]
        public void Start_ShowsTheSignInForm()
        {
            string home = NewHome();
            // Windows already on the display, including the shared fixture's main form, are
            // recorded so that only a window appearing later counts.
            HashSet<IntPtr> before = MappedWindows().Keys.ToHashSet();
            Process program = StartProgram(home, "");
            try
            {
                Assert.True(WaitForWindow(before, WindowTitle, 30), "no window '" + WindowTitle + "' appeared");
            }
            finally
            {
                // Processes are found by home rather than through the returned Process, so any
                // process the program started is killed as well.
                KillProcessesOfHome(home);
            }
        }

        [Fact]
        public void Setup_WritesTheRunKeyAndRestartsWithoutSetup()
        {
            string home = NewHome();
            HashSet<IntPtr> before = MappedWindows().Keys.ToHashSet();
            try
            {
                Process setup = StartProgram(home, "/setup");
                // /setup must end on its own within 30 seconds.
                Assert.True(setup.WaitForExit(30000), "/setup did not end");
                // Mono keeps the user's registry as files under HOME/.mono/registry, with
                // lower-case key folders and one values.xml per key.
                string runValues = File.ReadAllText(Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "microsoft", "windows", "currentversion", "run", "values.xml"));
                Assert.Contains("name=\"TorderelCtiConnector\"", runValues);
                // The quotes around the path appear as &quot; in the XML file.
                Assert.Contains("&quot;" + ExePath + "&quot;", runValues);

                // The restarted program is the tray program with its sign-in form.
                Assert.True(WaitForWindow(before, WindowTitle, 30), "the restarted program showed no window");
                // The restarted instance is recognised by a command line that has the executable
                // but not /setup.
                Assert.Contains(ProcessesOfHome(home), cmdline => cmdline.Contains("TorderelCtiConnector.exe") && !cmdline.Contains("/setup"));
            }
            finally
            {
                KillProcessesOfHome(home);
            }
        }

        private static string NewHome()
        {
            // The Guid in "N" form is 32 hex digits without dashes, so every call makes a distinct
            // folder.
            string home = Path.Combine(Path.GetTempPath(), "cti-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            return home;
        }

        private static Process StartProgram(string aHome, string aArguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + ExePath + "\" " + aArguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["HOME"] = aHome;
            // A user of its own, so its pipe servers (named after the user) keep clear of the other tests' ones.
            string user = "cti" + Path.GetFileName(aHome).Substring(9, 8);
            info.EnvironmentVariables["USER"] = user;
            info.EnvironmentVariables["LOGNAME"] = user;
            info.EnvironmentVariables["USERNAME"] = user;
            Process process = Process.Start(info);
            process.OutputDataReceived += (sender, e) => { };
            process.ErrorDataReceived += (sender, e) => { };
            // Both streams are read and discarded, so the child never blocks on a full output
            // pipe.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>Command lines of the processes started with aHome as their home.</summary>
        private static List<string> ProcessesOfHome(string aHome)
        {
            List<string> result = new List<string>();
            // Only the all-digit entries of /proc are processes.
            foreach (string dir in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
            {
                try
                {
                    // cmdline separates arguments with NUL characters, which become spaces here. A
                    // process that exits or cannot be read while being looked at is skipped by the
                    // catch.
                    string cmdline = File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' ');
                    // environ is NUL-separated too, and it must contain the exact HOME entry.
                    if (cmdline.Contains("TorderelCtiConnector.exe") && File.ReadAllText(Path.Combine(dir, "environ")).Split('\0').Contains("HOME=" + aHome))
                        result.Add(Path.GetFileName(dir) + " " + cmdline);
                }
                catch (Exception) { }
            }
            return result;
        }

        private static void KillProcessesOfHome(string aHome)
        {
            foreach (string process in ProcessesOfHome(aHome))
            {
                // Each entry begins with the pid. Signal 9 is SIGKILL, which a process cannot
                // catch.
                kill(int.Parse(process.Split(' ')[0]), 9);
            }
            // Gone, and their windows with them, before the next test looks at the display.
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            // Polls every 100 ms for up to 10 seconds.
            while (ProcessesOfHome(aHome).Count > 0 && DateTime.UtcNow < end)
                Thread.Sleep(100);
            Thread.Sleep(500);
        }

        [DllImport("libc")] private static extern int kill(int pid, int signal);

        // ---- top-level windows of the X display ------------------------------------------------

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        /// <summary>
        /// On success XQueryTree hands back an array of the window's children, which the caller
        /// frees with XFree.
        /// </summary>
        [DllImport("libX11")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        /// <summary>
        /// Returns nonzero with a name, to be freed with XFree, when the window has a title.
        /// </summary>
        [DllImport("libX11")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] private static extern int XFree(IntPtr data);
        /// <summary>
        /// The structure is written into a plain byte buffer, and 256 bytes is larger than
        /// XWindowAttributes.
        /// </summary>
        [DllImport("libX11")] private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, byte[] attributes);

        /// <summary>
        /// Waits for a shown top-level window titled aTitle that was not there before (Mono's
        /// windows carry no process id; the other tests' main form was there already).
        /// </summary>
        private static bool WaitForWindow(HashSet<IntPtr> aBefore, string aTitle, int aSeconds)
        {
            // The loop checks at least once even when aSeconds is 0, then every 250 ms until the
            // deadline.
            DateTime end = DateTime.UtcNow.AddSeconds(aSeconds);
            do
            {
                // A match needs a window missing from aBefore whose title is exactly aTitle.
                if (MappedWindows().Any(w => !aBefore.Contains(w.Key) && w.Value == aTitle))
                    return true;
                Thread.Sleep(250);
            } while (DateTime.UtcNow < end);
            return false;
        }

        /// <summary>The shown top-level windows of the display with their titles.</summary>
        private static Dictionary<IntPtr, string> MappedWindows()
        {
            Dictionary<IntPtr, string> windows = new Dictionary<IntPtr, string>();
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // Without a reachable display, every caller's test fails here.
            Assert.True(display != IntPtr.Zero, "no X display (DISPLAY)");
            try
            {
                // Only direct children of the root are looked at, and XQueryTree returning 0 means
                // failure.
                if (XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count) != 0 && children != IntPtr.Zero)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // children is a C array of window ids, each the size of a pointer.
                        IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                        byte[] attributes = new byte[256];
                        XGetWindowAttributes(display, window, attributes);
                        // XWindowAttributes.map_state (an int at offset 92 on 64-bit systems); 2: IsViewable.
                        int mapState = BitConverter.ToInt32(attributes, 92);
                        // Only viewable windows that have a title are kept.
                        if (mapState == 2 && XFetchName(display, window, out IntPtr name) != 0 && name != IntPtr.Zero)
                        {
                            windows[window] = Marshal.PtrToStringAnsi(name);
                            // The name is freed only after it has been copied into a managed
                            // string.
                            XFree(name);
                        }
                    }
                    // Freed only when the query succeeded and returned an array.
                    XFree(children);
                }
            }
            finally
            {
                // The display connection is closed even when a step inside the try throws.
                XCloseDisplay(display);
            }
            return windows;
        }
    }
}
