using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Transaction;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// direkter Zugriff auf die Registrydatenbank -> REUSE mit den von Interface bereitgestellten Typen
    /// </summary>
    internal class DaStorageRegistryPure : LowLevelDualAccess
    {
        /// <summary>
        /// Base path for the non-redirected software hive; the test node name from internal
        /// settings is appended to it at runtime.
        /// </summary>
        private const string constKdbRegistryBasePath_x86 = @"Software\";
        /// <summary>
        /// Base path used only when a 64-bit process asks for the machine store, so machine data
        /// goes under the redirected 32-bit node.
        /// </summary>
        private const string constKdbRegistryBasePath_x64 = @"SOFTWARE\Wow6432Node\";

        /// <summary>
        /// Holds the in-memory tree of keys and entries; it is replaced on every transaction abort.
        /// </summary>
        private DbNodeRootRegistry m_RegistryAccess;
        /// <summary>
        /// chache für die Wiederherstellung des ursprünglichen Zugriffspfades nach einem LastChance Tansaction Fehler
        /// </summary>
        private string m_sBasePath;

        public override bool IsObsolete
        {
            get;
            set;
        }
        public override bool IsDirty
        {
            get
            {
                return m_RegistryAccess.IsDirty;
            }
        }

        /// <summary>
        /// Builds the registry base path. Example: a 64-bit image asking for the machine store gets
        /// the Wow6432Node prefix followed by the configured node name. The user store always
        /// passes false and keeps the plain software prefix.
        /// </summary>
        private static string GetRegsitryKdbTargetStorageBasePath(bool EvaluateX64Platform)
        {
            // PARANOID test for x86 sw hives or 64Bit sw hives
            string sBasePath;
            if (!EvaluateX64Platform)
            {
                sBasePath = constKdbRegistryBasePath_x86;
            }
            else if(SystemHelpers.Is64BitImage())
            {
                sBasePath = constKdbRegistryBasePath_x64;
            }
            else
            {
                sBasePath = constKdbRegistryBasePath_x86;
            }
            // Whichever branch runs, the configured target node name is appended, so tests and
            // production can point at different subtrees.
            sBasePath = sBasePath + InternalSettingsTyped.GetTypedInternalSettings().InternalTestConfigDbRegistryTargetNodeName;

            return sBasePath;
        }

        /// <summary>
        /// Machine store: the local machine hive, with the platform-dependent base path.
        /// </summary>
        public static DaStorageRegistryPure CreateCdbMachineInRegistry()
        {
            // The first argument false selects the local machine section; true for the path
            // selects the 64-bit check.
            DaStorageRegistryPure kdbAccessDaStorageRegistryPure = new DaStorageRegistryPure(false, GetRegsitryKdbTargetStorageBasePath(true));
            
            // old CDB always created RegKeys even with NULL values Entries with KDB_XTypes unknown for .NET
            kdbAccessDaStorageRegistryPure.m_RegistryAccess.TolerateUnknownRegTypesOrNullValues = false;

            // Unknown registry value types and null values are not tolerated for this store.
            return kdbAccessDaStorageRegistryPure;
        }

        /// <summary>
        /// User store: the current user hive, always with the plain software base path.
        /// </summary>
        public static DaStorageRegistryPure CreateCdbUserInRegistry()
        {
            DaStorageRegistryPure kdbAccessDaStorageRegistryPure = new DaStorageRegistryPure(true, GetRegsitryKdbTargetStorageBasePath(false));

            // old CDB always created RegKeys even with NULL values Entries with KDB_XTypes unknown for .NET
            kdbAccessDaStorageRegistryPure.m_RegistryAccess.TolerateUnknownRegTypesOrNullValues = false;

            return kdbAccessDaStorageRegistryPure;
        }
        /// <summary>
        /// CDB Registry target 
        /// </summary>
        private DaStorageRegistryPure(bool bUserScope, string BasePath)
        {
            this.m_sBasePath = BasePath;
            RegistrySection cdbregistrysection;
            if (bUserScope)
            {
                cdbregistrysection = RegistrySection.RegistryForCurrentUser;
            }
            else
            {
                cdbregistrysection = RegistrySection.RegistryForLocalMachine;
            }
            m_RegistryAccess = new DbNodeRootRegistry(cdbregistrysection, BasePath);

        }

        /// <summary>
        /// Only for the test factory, which sets the fields itself.
        /// </summary>
        private DaStorageRegistryPure()
        {
        }

        /// <summary>
        /// testzugang zu beliebigen Schlüsseln
        /// </summary>
        public static DaStorageRegistryPure CreateRegViaSection(RegistrySection sec)
        {
            // The base path stays null here, so an abort rebuilds the tree with a null path rather
            // than the one this instance was created with.
            DaStorageRegistryPure dsrp = new DaStorageRegistryPure();
            // @ErrorDetection
            dsrp.m_sBasePath = null;
            // Opens the whole section without a base path, so any key in that hive can be reached.
            dsrp.m_RegistryAccess = new DbNodeRootRegistry(sec);

            // bei diesem Testzugriff auch erstmal alle Entries anzeigen! .. in KDB ist das deaktiviert wg. UNKNOWN Type und NULL values - tests in der HKCU CurrentVersion!!!
            dsrp.m_RegistryAccess.TolerateUnknownRegTypesOrNullValues = true;

            return dsrp;
        }
        #region Lesezugriff

        public override object GetEntry(DatatypeTokenKeyPath keyPath, string entryName)
        {
            return m_RegistryAccess.GetEntry(keyPath, entryName);
        }

        public override bool TryGetEntry(DatatypeTokenKeyPath keyPath, string entryName, out object value)
        {
            return m_RegistryAccess.TryGetEntry(keyPath, entryName, out value);
        }

        #endregion

        #region Schreibzugriff

        /// <summary>
        /// Every write method wraps the change in a write scope and completes it only after the
        /// call returns. If the call throws, Complete is skipped and the transaction can abort.
        /// </summary>
        public override void SetEntry(DatatypeTokenKeyPath keyPath, string entryName, object newValue)
        {
            using (var scope = new ConfigTaScopeWrite())
            {
                m_RegistryAccess.SetEntry(keyPath, entryName, newValue);
                scope.Complete();
            }
        }
        #endregion

        #region Sonstiges

        public override string[] GetEntryNames(DatatypeTokenKeyPath keyPath)
        {
            return m_RegistryAccess.GetEntryNames(keyPath);
        }

        public override Dictionary<string, object> GetEntries(DatatypeTokenKeyPath keyPath)
        {
            return m_RegistryAccess.GetEntries(keyPath);
        }

        public override string GetKey(DatatypeTokenKeyPath keyPath)
        {
            return m_RegistryAccess.GetKey(keyPath);
        }
        public override bool TryGetKey(DatatypeTokenKeyPath keyPath, out string value)
        {
            return m_RegistryAccess.TryGetKey(keyPath, out value);
        }

        public override string[] GetKeyNames(DatatypeTokenKeyPath keyPath)
        {
            return m_RegistryAccess.GetKeyNames(keyPath);
        }

        /// <summary>
        /// Same write-scope pattern as SetEntry.
        /// </summary>
        public override void SetKey(DatatypeTokenKeyPath keyPath, string keyValue)
        {
            using (var scope = new ConfigTaScopeWrite())
            {
                m_RegistryAccess.SetKey(keyPath, keyValue);
                scope.Complete();
            }
        }

        #endregion

        #region Exists
        public override bool ExistsEntry(DatatypeTokenKeyPath keyPath, string entryName)
        {
            return m_RegistryAccess.ExistsEntry(keyPath, entryName);
        }

        public override bool ExistsKey(DatatypeTokenKeyPath keyPath)
        {
            return m_RegistryAccess.ExistsKey(keyPath);
        }
        #endregion

        #region Delete
        public override void DeleteEntry(DatatypeTokenKeyPath keyPath, string entryName)
        {
            using (var scope = new ConfigTaScopeWrite())
            {
                m_RegistryAccess.DeleteEntry(keyPath, entryName);
                scope.Complete();
            }
        }

        /// <summary>
        /// Enthaltene keypath u. entries 
        /// Prüfung auf "valid to delete"
        /// Prüfung auf Datenbankzugriff vor dem Schreiben (aufrufer)
        /// Löschen
        /// Refresh KeyPath
        /// </summary>
        public override void DeleteKey(DatatypeTokenKeyPath keyPath)
        {
            using (var scope = new ConfigTaScopeWrite())
            {
                m_RegistryAccess.DeleteKey(keyPath);
                scope.Complete();
            }
        }
        #endregion

        #region Rename

        public override void RenameEntry(DatatypeTokenKeyPath keyPath, string oldName, string newName)
        {
            using (var scope = new ConfigTaScopeWrite())
            {
                m_RegistryAccess.RenameEntry(keyPath, oldName, newName);
                scope.Complete();
            }
        }

        /// <summary>
        /// Rename von Keys ist in Registry nicht verfügbar also Copy und delete und bisherige Sicht leicht manipulieren
        /// </summary>
        public override void RenameKey(DatatypeTokenKeyPath keyPath, DatatypeTokenKeyPath newKeyPath)
        {
            using (var scope = new ConfigTaScopeWrite())
            {
                m_RegistryAccess.RenameKey(keyPath, newKeyPath);
                scope.Complete();
            }
        }

        #endregion

        #region Diagnosemethoden

        public override string ToString()
        {
            return "DaStorageRegistryPure @" + m_RegistryAccess?.ToString();
        }

        #endregion

        #region Internal Callbacks

        /// <summary>
        /// Discards pending changes by building a fresh tree from the hive instead of undoing the
        /// edits one by one.
        /// </summary>
        protected override void InternalSmartTransactionsAbortStorageChanges()
        {
            // Reads the hive before the null check below, so a null tree throws here and never
            // reaches that check.
            RegistrySection tempSec = m_RegistryAccess.RegHive;
            bool tempPropFlag = false;
            if (m_RegistryAccess != null)
            {
                tempPropFlag = m_RegistryAccess.TolerateUnknownRegTypesOrNullValues;
            }

            // clean restore of intial values before modification
            m_RegistryAccess = new DbNodeRootRegistry(tempSec, m_sBasePath);
            m_RegistryAccess.TolerateUnknownRegTypesOrNullValues = tempPropFlag;
        }

        /// <summary>
        /// Writes to the registry only on final commit and only when the tree holds changes, so a
        /// commit with nothing changed performs no registry writes.
        /// </summary>
        protected override void InternalSmartTransactionsFinalCommitStorageChanges()
        {
            if (m_RegistryAccess.IsDirty == true)
            {
                m_RegistryAccess.WriteIntoRegistry();
            }
        }


        /// <summary>
        /// The cache counts as cleared only when the tree exists and has zero valid subnodes and
        /// zero valid leaves. A null tree reports false.
        /// </summary>
        protected override bool IsStorageCacheCleared()
        {
            bool result = false;
            if (m_RegistryAccess != null && m_RegistryAccess.CountValidSubNodes == 0U && m_RegistryAccess.CountValidLeaves == 0U)
            {
                result = true;
            }
            return result;
        }
        #endregion
    }  // class DaStorageRegistryPure
}  // namespace Torderel.ConfigDB.DataAccess
