using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

using Torderel.SiPa.AuthTok.SmartCard.Contract;

using Microsoft.Extensions.Logging;
using Microsoft.Win32;

namespace Torderel.SiPa.AuthTok.SmartCard
{
    public partial class SiPaHostApi : ISiPaHostApi, IDisposable
    {
        #region private
        /// <summary>
        /// Values carried in wParam of the SiPa state messages; WndProc treats any value other than
        /// Inserted or Changed, including StateUnknown, as a removal.
        /// </summary>
        private enum SipaHostScEventWParam
        {
            SmartcardStateUnknown = 0,
            SmartCardInserted,
            SmartCardRemoved,
            SmartCardChanged
        }

        /// <summary>
        /// Values carried in lParam of the SiPa state messages; only PinPadKeyboardActive selects
        /// the external PIN pad, anything else means the PIN is typed on the computer.
        /// </summary>
        private enum SipaHostScEventLParam
        {
            Nothing = 0,
            PinPadKeyboardActive
        }

        private readonly ILogger<SiPaHostApi> logger;
        private string siPaCompactPath;
        private bool isDisposed;
        private const int MaxSizeOfStandardMessages = 100;

        #region WNDMessages Of Sipa Api
        private const int WmSipaUndefined = 1147;
        private const int WmSipaTimeToSayGoodbye = 1150;
        private const int WmSipaStateBase = 1247;
        /// <summary>
        /// The allowed message range in Init runs from this value up to WmCurrentScState, 1247 to
        /// 1249, so three messages including 1248 are let through.
        /// </summary>
        private const int WmSipaScEvents = WmSipaStateBase + 0; // smartcard events and PIN pad keyboard activation
        private const int WmCurrentScState = 1249;
        #endregion
        #endregion

        #region public
        public SiPaHostApi(ILogger<SiPaHostApi> logger)
        {
            this.logger = logger;
            this.logger.LogInformation("Constructor");
        }

        /// <summary>
        /// The finalizer still calls DisableTracking through Dispose(false) but leaves the library
        /// handle to its own finalization.
        /// </summary>
        ~SiPaHostApi()
        {
            this.logger.LogInformation("Destructor");
            Dispose(false);
        }
        #endregion

        public event EventHandler<SmartCardState> SmartCardStateChanged;
        public event EventHandler<KeyboardMode> KeyboardModeChanged;
        private SafeLibraryHandle? siPaHostApiHandle;
        private IntPtr wndHandle = IntPtr.Zero;

        public void Dispose()
        {
            this.logger.LogInformation("Dispose");
            Dispose(true);
        }

        /// <summary>
        /// Runs at most once; tracking is disabled on both paths, while the library handle is
        /// released only on an explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            DisableTracking();

            if (disposing)
            {
                this.siPaHostApiHandle?.Dispose();
            }

            this.isDisposed = true;
        }
        /// <summary>
        /// Returns true at once when the library is already loaded, so repeated calls never load it
        /// twice. It tries the SiPa compact folder first and then the current directory. A failure
        /// is logged and reported as false, not thrown.
        /// </summary>
        private bool LoadUnmanagedSiPaHostLibrary()
        {
            bool bRes = true;
            if (siPaHostApiHandle != null && !siPaHostApiHandle.IsInvalid)
            {
                return true;
            }

            string path = String.Empty;
            try
            {
                string sipaDllName = String.Empty;
                if (Environment.Is64BitProcess)
                {
                    sipaDllName += "SiPaHostApiDll64.dll";
                }
                else
                {
                    sipaDllName += "SiPaHostApiDll.dll";
                }
                InitSiPaCompactPath();
                path = this.siPaCompactPath;
                path += sipaDllName;

                // siPaCompactPath always ends with a backslash here, so the file name can be
                // appended directly.
                this.siPaHostApiHandle = NativeMethods.LoadLibrary(path);
                if (this.siPaHostApiHandle.IsInvalid)
                {
                    path = Environment.CurrentDirectory;
                    if (!path.EndsWith(@"\"))
                    {
                        path += @"\";
                    }
                    path += sipaDllName;

                    this.siPaHostApiHandle = NativeMethods.LoadLibrary(path);
                    if (siPaHostApiHandle.IsInvalid)
                    {
                        // This is caught by the handler below, which turns it into a false result.
                        throw new FileNotFoundException("dll {0} not found!", path);
                    }
                }
            }
            catch (Exception exc)
            {
                bRes = false;
                this.logger.LogError("Error (Exception) - " + exc.Message + "on loading");
            }
            // Also runs after a failure, in which case it names the path that could not be loaded.
            this.logger.LogInformation("sucessfully loaded dll {0}", path);
            return bRes;
        }

        /// <summary>
        /// Asks the native library whether the host is running and, if not, launches SHMaint.exe
        /// with /startwithoutdaemon. It returns true when the host was already running or the
        /// process started. The native check needs the library loaded, and any exception from it
        /// counts as not running.
        /// </summary>
        private bool StartSiPaHostIfNotRunning()
        {
            bool bRes = false;
            try
            {
                if (Environment.Is64BitProcess)
                {
                    // The 64-bit process has to use the 64-bit entry point so that it matches the
                    // loaded DLL.
                    bRes = NativeMethods.CIsSiPaHostRunning64(false);
                }
                else
                {
                    bRes = NativeMethods.CIsSiPaHostRunning(false);
                }
            }
            catch (Exception)
            {
                bRes = false;
            }
            try
            {
                if (bRes == false)
                {
                    InitSiPaCompactPath();

                    string filePath = this.siPaCompactPath;
                    string exeName = "SHMaint.exe";
                    filePath += exeName;

                    if (File.Exists(filePath) == false)
                    {
                        filePath = Environment.CurrentDirectory;
                        if (!filePath.EndsWith(@"\"))
                        {
                            filePath += @"\";
                        }
                        filePath += exeName;
                    }
                    if (File.Exists(filePath) == true)
                    {
                        this.logger.LogInformation("starting SiPaHost ...");
                        var info = new ProcessStartInfo
                        {
                            FileName = filePath,
                            Arguments = "/startwithoutdaemon"
                        };
                        Process process = new()
                        {
                            StartInfo = info
                        };

                        // Process.Start reports only that the process was launched, not that the
                        // host is ready.
                        bRes = process.Start();
                    }
                    else
                    {
                        this.logger.LogError("file {0} not exist", filePath);
                    }
                }
            }
            catch (Exception exc)
            {
                bRes = false;
                this.logger.LogError("Error (Exception) - " + exc.Message + "on starting SiPaHost");
            }

            if (bRes == false)
            {
                this.logger.LogError("SiPaHost could not be started");
            }
            else
            {
                this.logger.LogInformation("SiPaHost is running");
            }

            return bRes;
        }

        /// <summary>
        /// The handle has to be set before Init, because the message filters are applied to this
        /// window.
        /// </summary>
        public void SetWndHandlePtr(IntPtr handle)
        {
            this.wndHandle = handle;
            Init();
            EnableTracking();
        }

        /// <summary>
        /// Hook for the window's message loop. Inserted and Changed raise the keyboard mode first
        /// and then the card state. Any other wParam counts as Removed with an unknown keyboard
        /// mode. Unrelated messages are left unhandled.
        /// </summary>
        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // The host announces that it is ending, so listeners get Terminated and an unknown
                // keyboard mode.
                case WmSipaTimeToSayGoodbye:
                    KeyboardModeChanged?.Invoke(this, KeyboardMode.StateUnknown);
                    SmartCardStateChanged?.Invoke(this, SmartCardState.Terminated);
                    handled = true;
                    break;
                case WmSipaScEvents:
                    switch ((SipaHostScEventWParam)wParam)
                    {
                        case SipaHostScEventWParam.SmartCardInserted: // 0x01
                            if ((SipaHostScEventLParam)lParam == SipaHostScEventLParam.PinPadKeyboardActive) // 0x01
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.ExternalPin);
                            }
                            else
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.InternalPin);
                            }
                            SmartCardStateChanged?.Invoke(this, SmartCardState.Inserted);
                            handled = true;
                            break;
                        case SipaHostScEventWParam.SmartCardChanged: // 0x03
                            if ((SipaHostScEventLParam)lParam == SipaHostScEventLParam.PinPadKeyboardActive) // 0x01
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.ExternalPin);
                            }
                            else
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.InternalPin);
                            }
                            SmartCardStateChanged?.Invoke(this, SmartCardState.Changed);
                            handled = true;
                            break;
                        default:
                            KeyboardModeChanged?.Invoke(this, KeyboardMode.StateUnknown);
                            SmartCardStateChanged?.Invoke(this, SmartCardState.Removed);
                            handled = true;
                            break;
                    }
                    break;
                // Carries the same wParam and lParam meaning as WmSipaScEvents, so it is mapped
                // the same way.
                case WmCurrentScState:
                    switch ((SipaHostScEventWParam)wParam)
                    {
                        case SipaHostScEventWParam.SmartCardInserted: // 0x01
                            if ((SipaHostScEventLParam)lParam == SipaHostScEventLParam.PinPadKeyboardActive) // 0x01
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.ExternalPin);
                            }
                            else
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.InternalPin);
                            }
                            SmartCardStateChanged?.Invoke(this, SmartCardState.Inserted);
                            handled = true;
                            break;
                        case SipaHostScEventWParam.SmartCardChanged: // 3
                            if ((SipaHostScEventLParam)lParam == SipaHostScEventLParam.PinPadKeyboardActive) // 0x01
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.ExternalPin);
                            }
                            else
                            {
                                KeyboardModeChanged?.Invoke(this, KeyboardMode.InternalPin);
                            }
                            SmartCardStateChanged?.Invoke(this, SmartCardState.Changed);
                            handled = true;
                            break;
                        default:
                            KeyboardModeChanged?.Invoke(this, KeyboardMode.StateUnknown);
                            SmartCardStateChanged?.Invoke(this, SmartCardState.Removed);
                            handled = true;
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Zero is returned for every message; whether the message was consumed is signalled
            // only through handled.
            return IntPtr.Zero;
        }

        /// <summary>
        /// The message filters are applied even if loading the library or starting the host fails.
        /// </summary>
        private void Init()
        {
            try
            {
                if (LoadUnmanagedSiPaHostLibrary())
                {
                    StartSiPaHostIfNotRunning();
                }
                uint wmSipaMsgLast = WmCurrentScState;
                uint wmSipaMsgFirst = WmSipaScEvents;

                NativeMethods.Changefilterstruct cfs;
                cfs = new NativeMethods.Changefilterstruct();
                cfs.size = (uint)Marshal.SizeOf(cfs);
                cfs.info = NativeMethods.MessageFilterInfo.None;

                // Lets the host process post these messages through the window message filter even
                // when it runs at a different integrity level. The range is only opened if the
                // goodbye message was allowed.
                if (NativeMethods.ChangeWindowMessageFilterEx(this.wndHandle, WmSipaTimeToSayGoodbye,
                        NativeMethods.ChangeWindowMessageFilterExAction.Allow, ref cfs))
                {
                    // Inclusive loop: offsets 0 to 2 allow messages 1247, 1248 and 1249. It stops
                    // at the first failure.
                    for (uint offset = 0; offset <= (wmSipaMsgLast - wmSipaMsgFirst); offset++)
                    {
                        if (!NativeMethods.ChangeWindowMessageFilterEx(this.wndHandle,
                                wmSipaMsgFirst + offset, NativeMethods.ChangeWindowMessageFilterExAction.Allow,
                                ref cfs))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                this.logger.LogError("Error (Exception) - " + exc.Message);
            }
        }

        /// <summary>
        /// Resolved only once. The order is registry value ProgKey, then the default folder when
        /// the key or value is missing or reading throws. The result always gets a trailing
        /// backslash.
        /// </summary>
        private void InitSiPaCompactPath()
        {
            if (this.siPaCompactPath == null)
            {
                RegistryKey regKey;
                string folderSiPaCompact = @"C:\Program Files (x86)\TORDEREL\PROGRAMM\SiPaCompact";
                try
                {
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    {
                        // The key is read under Wow6432Node, the 32-bit view of the registry,
                        // regardless of the process bitness.
                        regKey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\TORDEREL Sipa compact", false);
                        this.siPaCompactPath = regKey?.GetValue("ProgKey")?.ToString();
                    }
                }
                catch
                {
                    this.siPaCompactPath = folderSiPaCompact;
                }

                if (this.siPaCompactPath == null)
                {
                    this.siPaCompactPath = folderSiPaCompact;
                }
                if (this.siPaCompactPath.EndsWith(@"\") == false)
                {
                    this.siPaCompactPath += @"\";
                }
            }
        }
    }
}
