namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    internal interface ITorderelSecureDirectoryCreator
    {
        /// <summary>
        /// isNtfsVolume lets the caller say whether NTFS security can be applied to the new
        /// directory.
        /// </summary>
        void CreateDirectory(bool isNtfsVolume, string path);
    }
}
