using Torderel.ConfigDB.Error;

using System.Collections.Generic;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class LocalDirectory : ILocalDirectory
    {
        /// <summary>
        /// Matched against lower-cased folder names, so this must stay lower case or be lowered by
        /// the caller.
        /// </summary>
        public string SearchPattern { get { return "configdb"; } }

        public IPartitionShareInfo GetPartitionShareInfo(string shareName, string localMainPath, string[] partitionSubpath)
        {
            return new PartitionShareInfo(shareName, localMainPath, partitionSubpath);
        }

        /// <summary>
        /// The stack holds the path below localBasePath with the deepest folder on top; it is
        /// combined in push order.
        /// </summary>
        public HashSet<string> GetCurrentSubdirectories(string localBasePath, Stack<string> subdirectoriesToConfigDBInStack, out IConfigDBError cErr)
        {
            var newLocalCurrentPath = CurrentDirPositionMaker(localBasePath, subdirectoriesToConfigDBInStack);
            var directory = Convert2DirectoryInfo(newLocalCurrentPath);
            return directory.GetDirectories(out cErr);
        }

        private static IDirectoryInfo Convert2DirectoryInfo(string path)
        {
            // Only building the DirectoryInfo is guarded here; a path that does not exist fails
            // later, in GetDirectories, through cErr.
            try
            {
                var sysDirInfo = new System.IO.DirectoryInfo(path);
                return new DirectoryInfoProxy(sysDirInfo);
            }
            catch (System.Exception ex)
            {
                IConfigDBError cErr = new ErrorHandling.CdbErrorAvail.CdbErrorGetDirPathFailed(null, path);
                cErr.LogException(ex);
                throw new ConfigException(cErr);
            }
        }

        private static string CurrentDirPositionMaker(string localBasePath, Stack<string> directoryStackToConfigDb)
        {
            return PathCombiner.Combine(localBasePath, directoryStackToConfigDb);
        }
    }
}
