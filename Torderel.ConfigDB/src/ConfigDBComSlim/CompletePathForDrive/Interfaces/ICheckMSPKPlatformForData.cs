namespace Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive.Interfaces
{
    internal interface ICheckMSPKPlatformForData
    {
        bool IsMsPathComformity();
    }
}
