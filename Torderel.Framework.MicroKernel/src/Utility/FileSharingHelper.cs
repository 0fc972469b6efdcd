using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;

using Microsoft.Win32.SafeHandles;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Helper class to share access to files.
    /// </summary>
    internal class FileSharingHelper
    {
        private const int ERROR_SHARING_VIOLATION = 32;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(
            string lpFileName,
            FileSystemRights dwDesiredAccess,
            FileShare dwShareMode,
            IntPtr securityAttrs,
            FileMode dwCreationDisposition,
            FileOptions dwFlagsAndAttributes,
            IntPtr hTemplateFile);

        /// <summary>
        /// Determines whether a file is in use or not
        /// </summary>
        /// <param name="fileName">The path and name of the file</param>
        /// <param name="createOnDemand">True to create the file if it doesn't exist</param>
        /// <returns>true if file in use, false if available</returns>
        internal static bool IsFileInUse(string fileName, bool createOnDemand)
        {
            var result = false;

            var fileMode = createOnDemand ? FileMode.OpenOrCreate : FileMode.Open;
            // Asks for modify rights and lets others only write. Any other handle that reads,
            // deletes or forbids writing makes this fail. With createOnDemand, a missing file is
            // created.
            using (var fileHandle = CreateFile(fileName, FileSystemRights.Modify, FileShare.Write, IntPtr.Zero, fileMode, FileOptions.None, IntPtr.Zero))
            {
                if (fileHandle.IsInvalid)
                {
                    // Only a sharing violation counts as in use. Any other failure, such as a
                    // missing file or denied access, yields false.
                    result = Marshal.GetLastWin32Error() == ERROR_SHARING_VIOLATION;
                }
            }

            return result;
        }
    }
}
