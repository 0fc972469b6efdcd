#region Using directives

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

#endregion


namespace Torderel.ConfigDB.DataAccess
{
    #region class ILowLevelAccess, abstract base class for all low-level accessing (DA) classes

    /// <summary>
    /// Common base for config database and registry access. The string overloads convert the path
    /// and forward to the abstract typed members.
    /// </summary>
    internal abstract class LowLevelDualAccess : ILowLevelAccess, ILowLevelAccessDataTyped, ISupportSmartTransactions
    {
        #region internals

        /// <summary>
        /// Die Thread ID (z.Z. Gesendet von SMC), von der diese Objektinstanz aus erzeugt wurde.
        /// Das Objekt darf NUR in dem diskreten Thread benutzt werden, wo es auch erzeugt wurde, sonst schlaegt der Zugriff fehl (ist auch erforderlich wegen ThreadStatics)
        /// </summary>
        private readonly int m_iThreadIdCreatedFrom = -2; // valid range shall be >= -1

        /// <summary>
        /// Defaults to 2, the same value that SmartTransactionTriggerReadTTL restores.
        /// </summary>
        int m_TTL = 2;
        #endregion

        #region constructor
        /// <summary>der interne Ctor, die Ableitung: eine Basis für entweder Configdb- oder Registry-Zugriff</summary>
        protected LowLevelDualAccess()
        {
            // Records the creating thread; later use is compared against it.
            m_iThreadIdCreatedFrom = DaStorageFactoryUniversal.GetTheThreadId();
        }
        #endregion properties

        #region Properties & implementation of standard properties (which are independent from registry or configdb)
        public string CallStackOnCreation { get; private set; }
        public bool IsWriteStorage { get; set; }
        public bool IsReadStorage { get; set; }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public bool IsNoTorderelStorage { get; set; }
        /// <summary>
        /// Write is checked first, so a storage flagged as both read and write reports
        /// WriteStorage. The thread id is appended only for write and NoTorderel storages.
        /// </summary>
        public string FriendlyStorageName()
        {
            var sbRet = new StringBuilder();
            if (IsWriteStorage)
            {
                sbRet.Append("WriteStorage");
                sbRet.Append("_");
                sbRet.Append(m_iThreadIdCreatedFrom);
            }
            else if (IsReadStorage)
            {
                sbRet.Append("ReadStorage");
            }
            else if (IsNoTorderelStorage)
            {
                sbRet.Append("NoTorderelStorage");
                sbRet.Append("_");
                sbRet.Append(m_iThreadIdCreatedFrom);
            }
            else
                sbRet.Append("UnknownStorage");
            sbRet.Append(" [D=" + IsDirty + " O=" + IsObsolete + " TTL=" + TimeToLive + " TIDCreated=" + m_iThreadIdCreatedFrom + "]");
            return sbRet.ToString();
        }
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "eo")]
        public void ThrowIfCreationThreadIdDiffersFromCurrentThreadId()
        {
            int iCurrentThreadId = DaStorageFactoryUniversal.GetTheThreadId();
            // Builds the message with the invariant culture, and with both the creator's and the
            // current call stack for diagnosis.
            if (iCurrentThreadId != m_iThreadIdCreatedFrom)
            {
                string strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Diese Objektinstanz wurde von Thread {0} erzeugt und wird nun von Thread {1} benutzt. Das ist nicht erlaubt. Instanz {2}. " + System.Environment.NewLine + "Callstack des Erzeugers: {3} " + System.Environment.NewLine + "Callstack jetzt: {4}", m_iThreadIdCreatedFrom, iCurrentThreadId, this, CallStackOnCreation, System.Environment.StackTrace);
                CdbErrorGeneralError eo = new CdbErrorGeneralError(this, strMessage);
            }
        }
        #endregion

        #region Torderel-Trans-Cache-Helpers FOR TorderelCache<-->Trans (ALL DERIVED CLASSES)

        #region internals (selbe Implementationen im Trans- und NoTrans-Fall)
        /// <summary>
        /// A new key-path token is built on every call.
        /// </summary>
        protected static DatatypeTokenKeyPath ToDatatypeKeyPath(string keypath)
        {
            return new DatatypeTokenKeyPath(keypath);
        }

        public object GetEntry(string keyPath, string entryName)
        {
            return GetEntry(ToDatatypeKeyPath(keyPath), entryName);
        }

        public void SetEntry(string keyPath, string entryName, object newValue)
        {
            SetEntry(ToDatatypeKeyPath(keyPath), entryName, newValue);
        }

        public string[] GetEntryNames(string keyPath)
        {
            return GetEntryNames(ToDatatypeKeyPath(keyPath));
        }

        public Dictionary<string, object> GetEntries(string keyPath)
        {
            return GetEntries(ToDatatypeKeyPath(keyPath));
        }

        public string GetKey(string keyPath)
        {
            return GetKey(ToDatatypeKeyPath(keyPath));
        }

        public string[] GetKeyNames(string keyPath)
        {
            return GetKeyNames(ToDatatypeKeyPath(keyPath));
        }

        public void SetKey(string keyPath, string keyValue)
        {
            SetKey(ToDatatypeKeyPath(keyPath), keyValue);
        }

        public bool ExistsEntry(string keyPath, string entryName)
        {
            return ExistsEntry(ToDatatypeKeyPath(keyPath), entryName);
        }

        public bool ExistsKey(string keyPath)
        {
            return ExistsKey(ToDatatypeKeyPath(keyPath));
        }

        public void DeleteEntry(string keyPath, string entryName)
        {
            DeleteEntry(ToDatatypeKeyPath(keyPath), entryName);
        }

        public void DeleteKey(string keyPath)
        {
            DeleteKey(ToDatatypeKeyPath(keyPath));
        }

        public void RenameEntry(string keyPath, string oldName, string newName)
        {
            RenameEntry(ToDatatypeKeyPath(keyPath), oldName, newName);
        }

        public void RenameKey(string keyPath, string newKeyPath)
        {
            // Both the old and the new path are converted.
            RenameKey(ToDatatypeKeyPath(keyPath), ToDatatypeKeyPath(newKeyPath));
        }
        #endregion

        #endregion

        #region Torderel-Trans-Cache-Helpers FOR TorderelCache<-->Trans with Smart Transactions (not every derived class!)

        public int TimeToLive
        {
            get { return m_TTL; }
            set
            {
                m_TTL = value;
            }
        }

        /// <summary>
        /// A read resets the time-to-live to its starting value of 2.
        /// </summary>
        protected void SmartTransactionTriggerReadTTL()
        {
            m_TTL = 2;
        }
        #endregion

        #region Torderel-Trans-Cache-Erweiterung für Smart Transactions ONLY FOR TorderelCache<-->Trans

        /// <summary>
        /// The public wrappers delegate to the protected hooks that each derived class implements.
        /// </summary>
        public void FinalCommitStorageChanges()
        {
            InternalSmartTransactionsFinalCommitStorageChanges();
        }

        public void FinalAbortStorageChanges()
        {
            InternalSmartTransactionsAbortStorageChanges();
        }

        public bool IsTheStorageCacheCleared()
        {
            return IsStorageCacheCleared();
        }

        #endregion

        #region abstract

        public abstract bool IsObsolete { get; set; }
        public abstract bool IsDirty { get; }

        /// <summary>
        /// returns only the value of a valuekey
        /// </summary>
        /// <param name="keyPath">Absolute path</param>
        /// <param name="entryName">Entry name (not path)</param>
        public abstract object GetEntry(DatatypeTokenKeyPath keyPath, string entryName);

        /// <summary>
        /// returns only the value of a valuekey
        /// </summary>
        /// <param name="keyPath">Absolute path</param>
        /// <param name="entryName">Entry name (not path)</param>
        public abstract bool TryGetEntry(DatatypeTokenKeyPath keyPath, string entryName, out object value);

        /// <summary>
        /// Sets the value of an entry.
        /// If the entry does not exist it will be created.
        /// </summary>
        /// <param name="keyPath">Absolute path</param>
        /// <param name="entryName">Entry name (not path)</param>
        public abstract void SetEntry(DatatypeTokenKeyPath keyPath, string entryName, object newValue);

        /// <summary>
        /// Fetch the names (only names, not the full paths) of all sub-entries of a #key. 
        /// </summary>
        /// <param name="keyPath">Absolute path which contains the interesting entries</param>
        /// <returns>Array of strings (name only, not including paths) representing the sub-entries</returns>
        public abstract string[] GetEntryNames(DatatypeTokenKeyPath keyPath);

        /// <summary>
        /// returns all or no entries with a given absolute key path the dctionary is case insensitive
        /// </summary>
        /// <param name="keyPath">Absolute path</param>  
        /// <returns>Returns a dictionary whith entry path as key, value is the entry value. 
        /// An empty dictionary is returned if the key is not available or there are no entries.</returns>

        public abstract Dictionary<string, object> GetEntries(DatatypeTokenKeyPath keyPath);

        /// <summary>
        /// Get the value of a #key (must be a string value!)
        /// </summary>
        /// <param name="keyPath">Absolute path of the key whose value should be retrieved</param>
        /// <returns>string with the value or "" (empty string) when the key does not exist.</returns>
        public abstract string GetKey(DatatypeTokenKeyPath keyPath);


        public abstract bool TryGetKey(DatatypeTokenKeyPath keyPath, out string value);

        /// <summary>
        /// Returns the name (=the last portion of the path) of all sub-#keys.
        /// </summary>
        /// <param name="keyPath">Absolute key path which contains the interesting sub-keys</param>
        /// <returns>string array with the names only (not the paths) of the sub keys.</returns>
        public abstract string[] GetKeyNames(DatatypeTokenKeyPath keyPath);

        /// <summary>
        /// Sets (creates or changes) a #key, which must be a string.
        /// </summary>
        /// <param name="keyPath">Absolute path of the key whose value shall be set/changed. If the path is not available it will be created.</param>
        /// <param name="keyValue">New value of the key.</param>
        public abstract void SetKey(DatatypeTokenKeyPath keyPath, string keyValue);

        /// <summary>
        /// Checks if an -entry- exists.
        /// </summary>
        /// <param name="keyPath">Absolute path of the key which contains the entry in question.</param>
        /// <param name="entryName">Name of the entry which is asked for.</param>
        /// <returns>true when the entry is available, false when not.</returns>
        public abstract bool ExistsEntry(DatatypeTokenKeyPath keyPath, string entryName);

        /// <summary>
        /// Checks if a -#key- exists.
        /// </summary>
        /// <param name="keyPath">Absolute path of the key to check for existance</param>
        /// <returns>true when the key is available, false when not.</returns>
        public abstract bool ExistsKey(DatatypeTokenKeyPath keyPath);

        /// <summary>
        /// Deletes an -entry-.
        /// </summary>
        /// <param name="keyPath">Absolute path of the key whose entry should be deleted.</param>
        /// <param name="entryName">Name of the entry which should be deleted.</param>
        public abstract void DeleteEntry(DatatypeTokenKeyPath keyPath, string entryName);

        /// <summary>
        /// Deletes a -#key-, including all its sub-keys and entries.
        /// </summary>
        /// <param name="keyPath">Absolute path of the key which shall be deleted.</param>
        public abstract void DeleteKey(DatatypeTokenKeyPath keyPath);

        /// <summary>
        /// Renames an entry
        /// </summary>
        /// <param name="keyPath">Absolute path of the entry.</param>
        /// <param name="oldName">Old name of the entry. May NOT contain a path specification, only the name.</param>
        /// <param name="newName">New name of the entry. May NOT contain a path specification, only the name.</param>
        public abstract void RenameEntry(DatatypeTokenKeyPath keyPath, string oldName, string newName);

        /// <summary>
        /// Renames a #key
        /// </summary>
        /// <param name="keyPath">old absolute (full) path. Must exist and contain values.</param>
        /// <param name="newKeyPath">new absolute (full) path</param>
        public abstract void RenameKey(DatatypeTokenKeyPath keyPath, DatatypeTokenKeyPath newKeyPath);
        #endregion

        #region Torderel-Trans-Cache-Erweiterung für Smart Transactions ONLY FOR TorderelCache<-->Trans, protected Functions

        protected abstract void InternalSmartTransactionsFinalCommitStorageChanges();
        protected abstract void InternalSmartTransactionsAbortStorageChanges();
        protected abstract bool IsStorageCacheCleared();
        #endregion

        #region diag
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "LowLevelDualAccess. TIDCreated: {0}, TTL={1}, Dirty={2}, Obsolete={3}", m_iThreadIdCreatedFrom, m_TTL, IsDirty, IsObsolete);
        }
        #endregion
    }
    #endregion
}
