namespace Torderel.Framework.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Torderel.Framework.PlugInModel;

    /// <summary>
    /// Keeps the locks of the application, per component (locking namespace). A lock is held on
    /// its constraints (application part and additional constraints); a request on the same
    /// constraints in the same component conflicts with every lock already held on them, the
    /// caller's own included, until that lock is removed. The locks are held by this process
    /// (user and workstation of the process).
    /// </summary>
    public class LockingManager<TConnection> : ILockingManager<TConnection>
    {
        private static long lastLockId;

        private readonly object sync = new object();
        private readonly Dictionary<string, List<Lock>> locksByComponent = new Dictionary<string, List<Lock>>(StringComparer.Ordinal);

        public ILockingResult AddLock(string componentName, LockingConstraints lockingConstraints)
        {
            if (componentName == null)
            {
                throw new ArgumentNullException("componentName");
            }

            if (lockingConstraints == null)
            {
                return new LockingResult(LockingResultType.ValidationFailed, null, new List<ILock>());
            }

            lock (this.sync)
            {
                List<Lock> locks;
                if (!this.locksByComponent.TryGetValue(componentName, out locks))
                {
                    locks = new List<Lock>();
                    this.locksByComponent.Add(componentName, locks);
                }

                List<ILock> conflicts = locks.Where(l => SameConstraints(l.LockingConstraints, lockingConstraints)).Cast<ILock>().ToList();
                if (conflicts.Count > 0)
                {
                    return new LockingResult(LockingResultType.Conflict, null, conflicts);
                }

                var newLock = new Lock(Interlocked.Increment(ref lastLockId), System.Environment.UserName, System.Environment.MachineName, lockingConstraints);
                locks.Add(newLock);
                return new LockingResult(LockingResultType.Success, newLock, new List<ILock>());
            }
        }

        public int RemoveLock(string componentName, ILock lockToRemove)
        {
            if (componentName == null || lockToRemove == null)
            {
                return 0;
            }

            lock (this.sync)
            {
                List<Lock> locks;
                if (!this.locksByComponent.TryGetValue(componentName, out locks))
                {
                    return 0;
                }

                return locks.RemoveAll(l => l.LockId == lockToRemove.LockId);
            }
        }

        private static bool SameConstraints(LockingConstraints held, LockingConstraints requested)
        {
            if (held.HasApplicationPartId != requested.HasApplicationPartId
                || (held.HasApplicationPartId && held.ApplicationPartId != requested.ApplicationPartId)
                || held.AdditionalConstraints.Count != requested.AdditionalConstraints.Count)
            {
                return false;
            }

            foreach (KeyValuePair<string, object> constraint in requested.AdditionalConstraints)
            {
                object heldValue;
                if (!held.AdditionalConstraints.TryGetValue(constraint.Key, out heldValue)
                    || !string.Equals(Convert.ToString(heldValue), Convert.ToString(constraint.Value), StringComparison.Ordinal))
                {
                    return false;
                }
            }

            return true;
        }

        private sealed class Lock : ILock
        {
            public Lock(long lockId, string userName, string workStationName, LockingConstraints lockingConstraints)
            {
                this.LockId = lockId;
                this.UserName = userName;
                this.WorkStationName = workStationName;
                this.LockingConstraints = lockingConstraints;
            }

            public long LockId { get; private set; }

            public string UserName { get; private set; }

            public string WorkStationName { get; private set; }

            public LockingConstraints LockingConstraints { get; private set; }
        }

        private sealed class LockingResult : ILockingResult
        {
            public LockingResult(LockingResultType resultType, ILock assignedLock, IList<ILock> conflictingLocks)
            {
                this.ResultType = resultType;
                this.AssignedLock = assignedLock;
                this.ConflictingLocks = conflictingLocks;
            }

            public LockingResultType ResultType { get; private set; }

            public ILock AssignedLock { get; private set; }

            public IList<ILock> ConflictingLocks { get; private set; }
        }
    }

    /// <summary>
    /// The locking manager of the application's database connections.
    /// </summary>
    [Service(typeof(ILockingManager<ITorderelSqlConnection>))]
    public class LockingManager : LockingManager<ITorderelSqlConnection>
    {
    }
}
