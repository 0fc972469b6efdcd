namespace Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive.Interfaces
{
    internal interface ICheckDriveLocal
    {
        /// <summary>
        /// Tells whether the drive letter is a local drive rather than a mapped one.
        /// </summary>
        bool IsDriveLocal(string driveLetter);
    }
}
