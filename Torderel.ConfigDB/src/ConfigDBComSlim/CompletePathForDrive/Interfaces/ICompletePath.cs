namespace Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive.Interfaces
{
    internal interface ICompletePath
    {
        /// <summary>
        /// Resolves a drive letter to an absolute path through the registered datapath of the data
        /// category.
        /// </summary>
        string GetCompletePathForDrive(string driveLetter, string componentId, string dataCatName);
    }
}
