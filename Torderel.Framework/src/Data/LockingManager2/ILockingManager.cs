using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Unlike ILocking, every remove method here takes the configuration, and namespaces can be
    /// checked or dropped by name.
    /// </summary>
    public interface ILockingManager
    {
        [ContractAnnotation("lockingNamespace:null => halt")]
        bool ContainsNamespace([NotNull]string lockingNamespace);

        [ContractAnnotation("lockingNamespace:null => halt")]
        void RemoveNamespace([NotNull] string lockingNamespace);

        [NotNull]
        ILockingResult AddLock(ILockingConstraints lockingConstraints, ILockingConfiguration lockingConfiguration);

        [NotNull]
        [ContractAnnotation("lockingConstraintsCollection:null => halt")]
        ILockingResultCollection AddLockCollection([NotNull] LockingConstraintsCollection lockingConstraintsCollection, ILockingConfiguration lockingConfiguration);

        [NotNull]
        [ContractAnnotation("lockingConstraints:null => halt")]
        ILockingResult ForceLock([NotNull] ILockingConstraints lockingConstraints, ILockingConfiguration lockingConfiguration);

        [NotNull]
        [ContractAnnotation("lockingConstraintsCollection:null => halt")]
        ILockingResultCollection ForceLockCollection([NotNull] LockingConstraintsCollection lockingConstraintsCollection, ILockingConfiguration lockingConfiguration);

        /// <summary>
        /// The annotation covers lockToRemove only, while the NotNull mark is on
        /// lockingConfiguration, so both should be passed non-null.
        /// </summary>
        [ContractAnnotation("lockToRemove:null => halt")]
        int RemoveLock([NotNull]ILockingConfiguration lockingConfiguration, ILock lockToRemove);

        /// <summary>
        /// This overload identifies the lock by the value of ILock.LockId instead of by the lock
        /// object.
        /// </summary>
        int RemoveLock(ILockingConfiguration lockingConfiguration, long lockToRemove);

        int RemoveLockCollection(ILockingConfiguration lockingConfiguration, ILockCollection lockCollection);

        /// <summary>
        /// Takes a configuration, unlike ILocking.ReleaseAllLocks, which takes no arguments.
        /// </summary>
        int RemoveAllLocks(ILockingConfiguration lockingConfiguration);

        /// <summary>
        /// Remove Locks from DB if they are connected with the locking configuration or other given information
        /// </summary>
        /// <param name="strValue"> value of the criteriaForRemovingLocks </param>
        /// <param name="intValue"> value of the criteriaForRemovingLocks </param>
        /// <param name="guidValue"> value of the criteriaForRemovingLocks </param>
        int RemoveSomeLocks(ILockingConfiguration lockingConfiguration, CriteriaForRemovingLocks criteriaForRemovingLocks, string strValue, int? intValue, System.Guid? guidValue);

        /// <summary>
        /// No null contract is declared here, unlike the ILocking method of the same name.
        /// </summary>
        bool ExistAnyLockWithAnyFifthConstraint(ILockingConstraints lockingConstraints, ILockingConfiguration lockingConfiguration);
    }
}
