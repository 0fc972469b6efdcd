using System.Collections.Generic;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Reading ConflictingLocks or AssignedLock is meaningful only for the ResultType their
    /// summaries name.
    /// </summary>
    public interface ILockingResult
    {
        /// <summary>
        /// the constraints that where used for the lock
        /// </summary>
        ILockingConstraints RequestedLockingConstraints { get; }

        /// <summary>
        /// result of the locking operation
        /// </summary>
        LockingResultType ResultType { get; }

        /// <summary>
        /// if ResultType==Conflict, this returns the locks with the conflicting constraints
        /// </summary>
        ICollection<ILock> ConflictingLocks { get; }

        /// <summary>
        /// if ResultType==Success, this returns the assigned lock
        /// </summary>
        ILock AssignedLock { get; }
    }
}
