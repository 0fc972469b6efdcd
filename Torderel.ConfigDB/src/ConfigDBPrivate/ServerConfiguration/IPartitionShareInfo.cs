using System.Collections.Generic;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    public interface IPartitionShareInfo
    {
        string LocalBasePath { get; }

        string Subpath { get; }

        string NetworkBasePath { get; }

        string[] SubpathsToConfigDB { get; }

        string LocalFullPath { get; }

        string NetworkFullPath { get; }

        /// <summary>
        /// Other share and path pairs that reach the same partition.
        /// </summary>
        HashSet<IPartitionShareInfo> AlternativePartitionShareInfos { get; }
    }
}
