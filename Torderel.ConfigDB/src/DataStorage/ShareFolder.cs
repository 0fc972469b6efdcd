using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;

#nullable enable
namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Entry point for share lookup on the local machine. It lists shares, searches partitions and
    /// picks between candidates.
    /// </summary>
    internal class ShareFolder : IShareFolder
    {
        public string MachineName => SystemHelpers.MachineNameCached;

        /// <summary>
        /// Passed to the chooser as the preferred subfolder name. The chooser matches it
        /// case-insensitively.
        /// </summary>
        private string DefaultSubDir => "windvsw";

        public IDictionary<string, string?> GetSharePath()
        {
            return ShareInformationProvider.GetShareInfos( MachineName );
        }

        public IPartitionShareInfo? GetPartitionShareInfo( string sharename, string localMainPath, int searchDepthInDirectory )
        {
            IPartitionPathSearcher pathSearcher = PartitionPathSearcherFactory.GetSearcher();
            return pathSearcher.Search( sharename, localMainPath, searchDepthInDirectory );
        }

        /// <summary>
        /// The candidate that is not chosen is attached to the result as an alternative.
        /// </summary>
        public IPartitionShareInfo ChoosePartitionShareInfo( IPartitionShareInfo partitionShareInfo1, IPartitionShareInfo partitionShareInfo2 )
        {
            IPartitionShareInfoChooser chooser = PartitionShareInfoChooserFactory.GetChooser();
            return chooser.CompareAndChoose
                ( partitionShareInfo1, partitionShareInfo2, DefaultSubDir );
        }
    }
}
