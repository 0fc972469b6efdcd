using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;

namespace Torderel.ConfigDB.DataStorage
{
    public interface IShareFolder
    {
        string MachineName { get; }
		
        /// <summary>
        /// Share names mapped to paths on MachineName.
        /// </summary>
        IDictionary<string, string> GetSharePath();
        IPartitionShareInfo GetPartitionShareInfo(string sharename, string localMainPath, int searchDepthInDirectory);

        IPartitionShareInfo ChoosePartitionShareInfo(IPartitionShareInfo partitionShareInfo1,
            IPartitionShareInfo partitionShareInfo2);
    }
}
