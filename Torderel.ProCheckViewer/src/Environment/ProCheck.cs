using System;
using System.Diagnostics;
using System.Security;
using Torderel.VGS.BusinessCore.MainController.Business;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// Finds the installed ProCheck through the registry and hands export files to it.
    /// </summary>
    internal static class ProCheck
    {
        public static bool IsInstalled => !String.IsNullOrEmpty(InstallPath);
        
        /// <summary>
        /// Only instances in the current session count, so another user's ProCheck does not block
        /// an import. If the process list cannot be read, ProCheck is reported as running and the
        /// import is refused.
        /// </summary>
        private static bool IsProCheckRunning
        {
            get
            {
                try
                {
                    Process[] processes = Process.GetProcessesByName("ProCheck");
                    int currentSessionId = Process.GetCurrentProcess().SessionId;
                    return processes.Any(process => process.SessionId == currentSessionId);
                }
                catch (InvalidOperationException)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Null when the key is missing, the executable does not exist or the registry read fails.
        /// IsInstalled relies on this.
        /// </summary>
        private static string InstallPath
        {
            get
            {
                try
                {
                    // use Fixed Program Files directory, because this path can be redirected to 32 bit version under 64 bit windows
                    const string procheckRegKey = @"SOFTWARE\DATEVeG\Components\K0008032\Versions\1.0\ProtectedDirectories";
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(procheckRegKey, RegistryKeyPermissionCheck.ReadSubTree);
                    if (key != null)
                    {
                        // Missing values become empty strings, which Path.Combine skips. For
                        // example, FixedProgDir "C:\Prog" with ProgDir "Datenkontrolle\ProCheck"
                        // gives C:\Prog\Datenkontrolle\ProCheck\ProCheck.exe.
                        string path = key.GetValue("FixedProgDir", string.Empty).ToString();
                        // construct inner path, normaly something like Datenkontrolle\ProCheck
                        string relativInnerPath = key.GetValue("ProgDir", string.Empty).ToString();
                        string fullPath = Path.Combine(path, relativInnerPath, "ProCheck.exe");
                        return File.Exists(fullPath) ? fullPath : null;
                    }
                }
                catch(ArgumentException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (ObjectDisposedException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (SecurityException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (System.IO.IOException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    Trace.TraceError(e.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// The checks run in order: file exists, ProCheck not running, then start. The first one
        /// that fails decides the result.
        /// </summary>
        public static ImportSuccess Import(string exportFilePath)
        {
            if (!File.Exists(exportFilePath))
            {
                return ImportSuccess.FileNotFound;
            }
            if (IsProCheckRunning)
            {
                return ImportSuccess.ProCheckIsRunning;
            }
            if (!Torderel.VGS.BusinessCore.MainController.Business.Environment.StartProcess(InstallPath, new List<string> { exportFilePath }))
            {
                return ImportSuccess.NotStarted;
            }
            return ImportSuccess.Ok;
        }
    }
}
