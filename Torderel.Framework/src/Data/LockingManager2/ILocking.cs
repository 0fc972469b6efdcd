using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Every parameter marked with a halt contract annotation must not be null. The Add and Force
    /// methods are marked NotNull, so callers read the result object instead of checking the return
    /// for null.
    /// </summary>
    public interface ILocking
    {
        /// <summary>
        /// Tries to create a lock for the specified ord begr combination
        /// </summary>
        /// <param name="lockingConstraints">the constraints</param>
        /// <param name="lockingConfig">Besonderheiten der Sperrung</param>
        /// <returns>a ILockingResult with the desired information</returns>
        [NotNull]
        ILockingResult AddLock(ILockingConstraints lockingConstraints, ILockingConfiguration lockingConfig);

        /// <summary>
        /// Versucht eine Sammelsperre zu erzeugen.
        /// </summary>
        /// <param name="lockingConstraintsCollection">Sammelsperre</param>
        /// <param name="lockingConfig">Besonderheiten der Sperrung</param>
        /// <returns>eine List mit den jeewilligen ILockingResults</returns>
        [NotNull]
        [ContractAnnotation("lockingConstraintsCollection:null => halt")]
        ILockingResultCollection AddLockCollection([NotNull] LockingConstraintsCollection lockingConstraintsCollection, ILockingConfiguration lockingConfig);

        /// <summary>
        /// Prüft ob innerhalb der lockings unter den gegebenen bedingungen irgendeine Sperre vorhanden ist.
        /// </summary>
        /// <param name="lockingConstraints">the constraints</param>
        /// <param name="lockingConfig">Besonderheiten der Sperrung</param>
        /// <returns>bool ob eine Sperre für diesen Auftragsbegr vorhanden ist</returns>
        [ContractAnnotation("lockingConstraints:null => halt")]
        bool ExistAnyLockWithAnyFifthConstraint([NotNull] ILockingConstraints lockingConstraints, ILockingConfiguration lockingConfig);

        /// <summary>
        ///  Versucht eine Sperre in der Datenbank zu setzen, obwohl schon eine vorhanden ist
        /// </summary>
        /// <param name="lockingConstraints">the constraints</param>
        /// <param name="lockingConfig">Besonderheiten der Sperrung</param>
        /// <returns>ein ILockingResult mit dem Ergebnis der Sperrung</returns>
        [NotNull]
        [ContractAnnotation("lockingConstraints:null => halt")]
        ILockingResult ForceLock([NotNull] ILockingConstraints lockingConstraints, ILockingConfiguration lockingConfig);

        /// <summary>
        /// Erzwingt die Sperrung aller im lockingConstraintsCollection enthaltenen Sperren
        /// </summary>
        /// <param name="lockingConstraintsCollection">Sammelsperre</param>
        /// <param name="lockingConfig">Besonderheiten der Sperrung</param>
        /// <returns>eine List mit den jeewilligen ILockingResults</returns>
        [NotNull]
        [ContractAnnotation("lockingConstraintsCollection:null => halt")]
        ILockingResultCollection ForceLockCollection([NotNull] LockingConstraintsCollection lockingConstraintsCollection, ILockingConfiguration lockingConfig);

        /// <summary>
        /// Alle Sperren des Servers löschen
        /// Achtung: Diese Methode darf nur verwendet werden wenn es keine Sessions mehr gibt
        /// </summary>
        /// <returns>Anzahl der gelöschten Sperren</returns>
        int ReleaseAllLocks();

        /// <summary>
        /// entfernt eine Sperre aus der Datenbank
        /// </summary>
        /// <param name="lockToRemove">die Sperre, die entfernt werden soll</param>
        /// <returns>Anzahl der gelöschten Sperren</returns>
        [ContractAnnotation("lockToRemove:null => halt")]
        int RemoveLock([NotNull] ILock lockToRemove);

        /// <summary>
        /// entfernt eine Sperre Collection aus der Datenbank
        /// </summary>
        /// <param name="lockCollection">die Sperre Collection, welche entfernt werden soll</param>
        /// <returns>Anzahl der gelöschten Sperren</returns>
        [ContractAnnotation("lockCollection:null => halt")]
        int RemoveLockCollection([NotNull] ILockCollection lockCollection);

        /// <summary>
        /// Remove Locks from DB if they are connected with the locking configuration or other given information
        /// </summary>
        /// <param name="strValue"> value of the criteriaForRemovingLocks </param>
        /// <param name="intValue"> value of the criteriaForRemovingLocks </param>
        /// <param name="guidValue"> value of the criteriaForRemovingLocks </param>
        int RemoveSomeLocks(ILockingConfiguration lockingConfiguration, CriteriaForRemovingLocks criteriaForRemovingLocks, string strValue, int? intValue, Guid? guidValue);
    }
}
