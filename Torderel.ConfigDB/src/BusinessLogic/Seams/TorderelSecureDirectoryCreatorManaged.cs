using System;
using System.Security.AccessControl;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    /// <summary>Creates the Torderel secure directory (Datenverzeichnis).</summary>
    internal class TorderelSecureDirectoryCreatorManaged : TorderelSecureDirectoryCreatorManagedBase, ITorderelSecureDirectoryCreator
    {
        /// <summary>Creates the Torderel secure directory (Datenverzeichnis).</summary>
        /// <param name="isNtfsVolume">if set to <c>true</c> [is NTFS volume].</param>
        /// <param name="path">The path.</param>
        public void CreateDirectory(bool isNtfsVolume, string path)
        {
            // Strips the leading segment (for a UNC path, the server name) so the security lookup
            // receives the share-relative path; a single-segment path is passed unchanged.
            var cleanPath = path.Trim('\\');
            string[] pathSplit = cleanPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (pathSplit.Length > 1)
            {
                cleanPath = string.Join("\\", pathSplit, 1, pathSplit.Length - 1);
            }

            // Non-NTFS volumes cannot hold ACLs, so the directory is created with default security
            // in that case.
            DirectorySecurity directorySecurity = isNtfsVolume ? GetDirectorySecurity(cleanPath) : null;

            if (directorySecurity != null)
            {
                BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicFileIO>().CreateDirectory(path, directorySecurity);
            }
            else
            {
                BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicFileIO>().CreateDirectory(path);
            }
        }
    }
}
