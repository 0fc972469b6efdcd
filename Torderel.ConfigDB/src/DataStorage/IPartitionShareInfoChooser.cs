using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;

namespace Torderel.ConfigDB.DataStorage
{
    public interface IPartitionShareInfoChooser
    {
        /// <summary>
        /// Picks one of two share infos, taking defaultSubfolder into account.
        /// </summary>
        IPartitionShareInfo CompareAndChoose (IPartitionShareInfo partitionShareInfo1,
            IPartitionShareInfo partitionShareInfo2, string defaultSubfolder);
    }
}
