namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    public interface IPartitionPathSearcher
    {
        /// <summary>
        /// searchDepthInDirectory limits how many directory levels below localMainPath are
        /// searched.
        /// </summary>
        IPartitionShareInfo Search(string sharename, string localMainPath, int searchDepthInDirectory);
    }
}
