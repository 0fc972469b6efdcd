using Torderel.Ixrenex.VVpro.DapEntry.Globals;

using Torderel.Framework.Data;

namespace Torderel.Ixrenex.VVpro.DapEntry.Workflow
{
    /// <summary>
    /// Database locks per client and operation; each acquire reports through out parameters.
    /// </summary>
    public interface IEuvvDapPlugInLockingChecks
    {
        /// <summary>
        /// On failure, userName and WorkStationName identify the current holder of the lock;
        /// showMessage controls whether the user is told.
        /// </summary>
        bool AcquireDbLockFuerArchivieren(int internalMandantId, out ILock acquiredLock, bool showMessage, out string userName, out string WorkStationName);
        bool AcquireDbLockFuerEinspielen(int internalMandantId, out ILock acquiredLock, bool showMessage, out string userName, out string WorkStationName);
        bool AcquireDbLockFuerLeistungLoeschen(int internalMandantId, out ILock acquiredLock, bool showMessage, out string userName, out string WorkStationName);
        /// <summary>
        /// Every lock obtained through the acquire methods should be passed back here so it is
        /// released.
        /// </summary>
        void RemoveDbLock(ILock acquiredlock);
    }
}
