using System.Collections.Generic;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    public interface ILocalDirectory
    {
        string SearchPattern { get; }
        IPartitionShareInfo GetPartitionShareInfo(string sharename, string localMainPath, string[] partitionSubpath);
        /// <summary>
        /// The stack holds the subdirectories still to walk; errors come back in cErr.
        /// </summary>
        HashSet<string> GetCurrentSubdirectories(string localBasePath,
            Stack<string> subdirectoriesToConfigDBInStack, out IConfigDBError cErr);
    }
}
