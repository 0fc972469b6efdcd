using System.Collections.Generic;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Holds one ILockingResult per requested constraint set, next to an overall ResultType for the
    /// whole batch.
    /// </summary>
    public interface ILockingResultCollection : IList<ILockingResult>
    {
        /// <summary>
        /// result of the locking operation
        /// </summary>
        LockingResultType ResultType { get; }

        /// <summary>
        /// if ResultType==Success, this returns the assigned locks
        /// </summary>
        ILockCollection AssignedLocks { get; }
    }
}
