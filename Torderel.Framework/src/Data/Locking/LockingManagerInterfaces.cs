namespace Torderel.Framework.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// A lock held on a set of <see cref="LockingConstraints"/>.
    /// </summary>
    public interface ILock
    {
        long LockId { get; }

        string UserName { get; }

        string WorkStationName { get; }

        LockingConstraints LockingConstraints { get; }
    }

    /// <summary>
    /// The outcome of a lock request.
    /// </summary>
    public enum LockingResultType
    {
        /// <summary>The lock was granted.</summary>
        Success,

        /// <summary>Other locks hold the constraints; they are listed in the result.</summary>
        Conflict,

        /// <summary>The request was not valid.</summary>
        ValidationFailed,

        /// <summary>The name some callers use for <see cref="Conflict"/>.</summary>
        ConflictingLocks = Conflict
    }

    /// <summary>
    /// The result of <see cref="ILockingManager{TConnection}.AddLock"/>.
    /// </summary>
    public interface ILockingResult
    {
        LockingResultType ResultType { get; }

        /// <summary>The granted lock; null unless the result is <see cref="LockingResultType.Success"/>.</summary>
        ILock AssignedLock { get; }

        /// <summary>The locks that prevented the request; empty on success.</summary>
        IList<ILock> ConflictingLocks { get; }
    }

    /// <summary>
    /// Locks parts of an application's data between users and workstations, per component
    /// (locking namespace), on the database reached through TConnection.
    /// </summary>
    public interface ILockingManager<TConnection>
    {
        /// <summary>Requests a lock on the constraints in the component.</summary>
        ILockingResult AddLock(string componentName, LockingConstraints lockingConstraints);

        /// <summary>Releases a lock; returns the number of locks removed.</summary>
        int RemoveLock(string componentName, ILock lockToRemove);
    }
}
