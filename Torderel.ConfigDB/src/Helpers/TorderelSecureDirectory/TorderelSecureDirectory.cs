/*
 * Creates a directory and its missing parents, each through TorderelSecureDirectoryCreatorManaged,
 * which is told whether the path lies on a local NTFS volume. Create recurses up to the first
 * existing ancestor and then creates the levels from there downward.
 */
using System;
using System.IO;
using Torderel.ConfigDB.BusinessLogic.Seams;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>
    /// Creates a directory, with its missing parents, the way the product wants its folders: each
    /// created level gets the rights template of the secure directory creator (NTFS volumes only).
    /// </summary>
    internal static class TorderelSecureDirectory
    {
        public static void Create(DirectoryInfo directoryInfo)
        {
            if (directoryInfo != null)
            {
                Create(directoryInfo.FullName);
            }
        }

        public static void Create(string pathToCreate)
        {
            // An empty path or one that already exists needs no work; this also ends the recursion
            // at the first existing ancestor.
            if (string.IsNullOrEmpty(pathToCreate) || Directory.Exists(pathToCreate))
            {
                return;
            }

            // Trailing separators are trimmed so that the parent of C:\a\b\ is C:\a and not
            // C:\a\b.
            string parent = Path.GetDirectoryName(pathToCreate.TrimEnd('\\', '/'));
            if (!string.IsNullOrEmpty(parent) && !Directory.Exists(parent))
            {
                Create(parent);
            }

            new TorderelSecureDirectoryCreatorManaged().CreateDirectory(IsNtfsVolume(pathToCreate), pathToCreate);
        }

        private static bool IsNtfsVolume(string path)
        {
            // Outside Windows NT, on UNC paths and on any error, the volume counts as not NTFS.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }

            try
            {
                string root = Path.GetPathRoot(Path.GetFullPath(path));
                if (string.IsNullOrEmpty(root) || root.StartsWith(@"\\", StringComparison.Ordinal))
                {
                    return false;
                }
                return string.Equals(new DriveInfo(root).DriveFormat, "NTFS", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
