using System;
using System.Diagnostics;
using System.Globalization;
using System.Security;
using System.Text;
using Microsoft.Win32;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// Writes and removes the registration of *.cxm files for this viewer, either for the current
    /// user or machine-wide. Registry errors are traced and not rethrown.
    /// </summary>
    internal static class FileExtension
    {
        private const string Extension = ".cxm";
        private const string ProgId = "ProCheck.Viewer";
        private const string Association = "ProCheck Prozesse";

        /// <summary>
        /// Returns the path to the ProCheck viewer, when it is already assigned to *.cxm files.
        /// </summary>
        public static string GetAssociation()
        {
            // With a null buffer AssocQueryString returns S_FALSE (1) and puts the required
            // length, including the terminator, into pcchOut. Any other result means no command is
            // registered.
            uint pcchOut = 0;
            if (NativeMethods.AssocQueryString(NativeMethods.AssocF.None,
                NativeMethods.AssocStr.Command, Extension, null, null, ref pcchOut) != 1)
            {
                return null;
            }
            // The buffer is sized from the first call. The second call must then return S_OK (0).
            var sb = new StringBuilder((int)pcchOut);
            if (NativeMethods.AssocQueryString(NativeMethods.AssocF.None, NativeMethods.AssocStr.Command, Extension, 
                null, sb, ref pcchOut) != 0)
            {
                return null;
            }
            // The command has the form "path" "%1". Splitting on quotes yields the path first:
            // "C:\V\Torderel.ProCheckViewer.exe" "%1" gives C:\V\Torderel.ProCheckViewer.exe.
            string[] splitted = sb.ToString().Split(new[] { '"' }, StringSplitOptions.RemoveEmptyEntries);
            // This is a case-insensitive check, so a .cxm association held by another program
            // counts as none.
            if (splitted.Length == 0 || !splitted[0].ToLower(CultureInfo.InvariantCulture).Contains("procheckviewer.exe"))
            {
                return null;
            }
            return splitted[0];
        }

        /// <summary>
        /// registryKey is a full path that starts with the hive name and ends with a backslash.
        /// Registry.SetValue creates any keys that are missing.
        /// </summary>
        private static void SetAssociation(string viewerPath, string registryKey)
        {
            try
            {
                Registry.SetValue(registryKey + Extension, string.Empty, ProgId);
                Registry.SetValue(registryKey + ProgId, string.Empty, Association);
                // ",1" selects the icon with index 1 inside the viewer executable.
                Registry.SetValue(registryKey + ProgId + @"\DefaultIcon", string.Empty, viewerPath + ",1");
                // The path is quoted so that paths with spaces work, and "%1" passes the opened
                // file as one argument.
                Registry.SetValue(registryKey + ProgId + @"\shell\Open\command", string.Empty,
                    "\"" + viewerPath + "\" \"%1\"");
                RefreshWindowsGui();
            }
            catch (ArgumentException e)
            {
                Trace.TraceError(e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                Trace.TraceError(e.Message);
            }
            catch (SecurityException e)
            {
                Trace.TraceError(e.Message);
            }
        }

        public static void SetAssociationUser(string viewerPath)
        {
            // RegistryKey.ToString yields the hive name, e.g. HKEY_CURRENT_USER.
            SetAssociation(viewerPath, Registry.CurrentUser + @"\Software\Classes\");
        }

        public static void SetAssociationGlobal(string viewerPath)
        {
            // Per-user class entries take precedence over machine-wide ones, so they are removed
            // first to keep them from hiding the global registration.
            RemoveAssociationUser();
            SetAssociation(viewerPath, Registry.ClassesRoot + @"\");
        }

        private static void RemoveAssociation(RegistryKey registryKey)
        {
            if (registryKey != null)
            {
                try
                {
                    // With false, a missing key is not an error.
                    registryKey.DeleteSubKeyTree(Extension, false);
                    registryKey.DeleteSubKeyTree(ProgId, false);
                    RefreshWindowsGui();
                }
                catch (ArgumentException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (System.IO.IOException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (SecurityException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (ObjectDisposedException e)
                {
                    Trace.TraceError(e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    Trace.TraceError(e.Message);
                }
            }
        }

        public static void RemoveAssociationUser()
        {
            // OpenSubKey returns null when the key is missing, and RemoveAssociation then does
            // nothing.
            using (var currentUser = Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
            {
                RemoveAssociation(currentUser);
            }
        }

        public static void RemoveAssociationGlobal()
        {
            RemoveAssociation(Registry.ClassesRoot);
        }

        private static void RefreshWindowsGui()
        {
            // SHCNE_ASSOCCHANGED makes the shell reload associations and icons without a restart.
            int result = NativeMethods.SHChangeNotify(NativeMethods.SHCNE_ASSOCCHANGED, NativeMethods.SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
            Trace.TraceInformation("RefreshWindowGuid: {0}", result);
        }
    }
}
