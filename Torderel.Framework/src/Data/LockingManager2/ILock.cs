namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// LockId is the key that the RemoveLock overload taking a long expects.
    /// </summary>
    public interface ILock
    {
        /// <summary>
        /// Gets the lock id.
        /// </summary>
        /// <value>The lock id.</value>
        long LockId { get; }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        string UserName { get; }

        /// <summary>
        /// Gets the name of the work station.
        /// </summary>
        /// <value>The name of the work station.</value>
        string WorkStationName { get; }

        /// <value>The locking constraints.</value>
        ILockingConstraints LockingConstraints { get; }
    }
}
