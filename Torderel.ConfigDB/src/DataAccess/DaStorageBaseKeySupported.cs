using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Key-Stack Access - und jede weitere Art von Zugriff, welche Vollduplextreue garantiert.
    /// </summary>
    internal class DaStorageBaseKeySupported : LowLevelDualAccess
    {
        private readonly ILowLevelAccessDataTyped m_TargetAccess;

        /// <summary>
        /// The m_ base path
        /// </summary>
        private readonly DatatypeTokenKeyPath m_BasePath;

        /// <summary>
        /// Initializes a new instance of the <see cref="DaStorageBaseKeySupported"/> class.
        /// </summary>
        /// <param name="TargetAccess">The target access.</param>
        /// <param name="BasePath">The base path.</param>
        public DaStorageBaseKeySupported(ILowLevelAccessDataTyped TargetAccess, string BasePath)
        {
            m_TargetAccess = TargetAccess;
            // A null or empty BasePath still becomes a token path object, so the null check in
            // GetTheFullKeyPath only helps if the DatatypeTokenKeyPath constructor can yield null.
            m_BasePath = new DatatypeTokenKeyPath(BasePath);
            return;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is obsolete.
        /// </summary>
        public override bool IsObsolete
        {
            get
            {
                return m_TargetAccess.IsObsolete;
            }

            set
            {
                // This wrapper keeps no state of its own; obsolete and dirty flags always reflect
                // the wrapped storage.
                m_TargetAccess.IsObsolete = value;
                return;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return m_TargetAccess.IsDirty;
            }
        }

        /// <summary>
        /// Gets the target access.
        /// </summary>
        public ILowLevelAccessDataTyped TargetAccess
        {
            get
            {
                return m_TargetAccess;
            }
        }

        /// <summary>
        /// Every public accessor goes through here, so callers work with relative paths and the
        /// base key never appears in their arguments. Example: base "A\B" and relative "C" give
        /// "A\B\C".
        /// </summary>
        private DatatypeTokenKeyPath GetTheFullKeyPath(DatatypeTokenKeyPath keyPathRel)
        {
            if (m_BasePath == null)
            {
                return keyPathRel;
            }

            return m_BasePath.ExtendKeyPath(keyPathRel);
        }

        /// <summary>
        /// There is no local cache, so commit, abort and cache-clear checks have nothing to do; the
        /// wrapped storage handles its own transactions.
        /// </summary>
        protected override void InternalSmartTransactionsAbortStorageChanges()
        {
            return; // nothing to do here (no cache)
        }

        protected override void InternalSmartTransactionsFinalCommitStorageChanges()
        {
            return; // nothing to do here (no cache)
        }

        protected override bool IsStorageCacheCleared()
        {
            return true;
        }

        /// <summary>
        /// Sets the key.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="keyValue">the keyvalue</param>
        public override void SetKey(DatatypeTokenKeyPath keyPath, string keyValue)
        {
            m_TargetAccess.SetKey(this.GetTheFullKeyPath(keyPath), keyValue);
        }

        /// <summary>
        /// Gets the entry.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="entryName">the entryname</param>
        /// <returns>the entry value</returns>
        public override object GetEntry(DatatypeTokenKeyPath keyPath, string entryName)
        {
            return m_TargetAccess.GetEntry(this.GetTheFullKeyPath(keyPath), entryName);
        }

        /// <summary>
        /// Tries the get entry.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="entryName">the entryname</param>
        /// <param name="value">out parameter with the value</param>
        /// <returns>the result of the target storage</returns>
        public override bool TryGetEntry(DatatypeTokenKeyPath keyPath, string entryName, out object value)
        {
            return m_TargetAccess.TryGetEntry(this.GetTheFullKeyPath(keyPath), entryName, out value);
        }

        /// <summary>
        /// Sets the entry.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="entryName">the entryname</param>
        /// <param name="newValue">the new value</param>
        public override void SetEntry(DatatypeTokenKeyPath keyPath, string entryName, object newValue)
        {
            m_TargetAccess.SetEntry(this.GetTheFullKeyPath(keyPath), entryName, newValue);
        }

        /// <summary>
        /// Gets the entry names.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <returns>the entry names</returns>
        public override string[] GetEntryNames(DatatypeTokenKeyPath keyPath)
        {
            return m_TargetAccess.GetEntryNames(this.GetTheFullKeyPath(keyPath));
        }

        /// <summary>
        /// Gets the entries.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <returns>the entries</returns>
        public override Dictionary<string, object> GetEntries(DatatypeTokenKeyPath keyPath)
        {
            return m_TargetAccess.GetEntries(this.GetTheFullKeyPath(keyPath));
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <returns>the key value</returns>
        public override string GetKey(DatatypeTokenKeyPath keyPath)
        {
            return m_TargetAccess.GetKey(this.GetTheFullKeyPath(keyPath));
        }

        /// <summary>
        /// Tries the get key.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="value">out parameter with the value</param>
        /// <returns>the result of the target storage</returns>
        public override bool TryGetKey(DatatypeTokenKeyPath keyPath, out string value)
        {
            return m_TargetAccess.TryGetKey(this.GetTheFullKeyPath(keyPath), out value);
        }

        /// <summary>
        /// Gets the key names.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <returns>the key names</returns>
        public override string[] GetKeyNames(DatatypeTokenKeyPath keyPath)
        {
            return m_TargetAccess.GetKeyNames(this.GetTheFullKeyPath(keyPath));
        }

        /// <summary>
        /// Exists entry.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="entryName">the entryname</param>
        /// <returns>true, if the entry exists</returns>
        public override bool ExistsEntry(DatatypeTokenKeyPath keyPath, string entryName)
        {
            return m_TargetAccess.ExistsEntry(this.GetTheFullKeyPath(keyPath), entryName);
        }

        /// <summary>
        /// Exists key.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <returns>true, if the key exists</returns>
        public override bool ExistsKey(DatatypeTokenKeyPath keyPath)
        {
            return m_TargetAccess.ExistsKey(this.GetTheFullKeyPath(keyPath));
        }

        /// <summary>
        /// Deletes the entry.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="entryName">the entryname</param>
        public override void DeleteEntry(DatatypeTokenKeyPath keyPath, string entryName)
        {
            m_TargetAccess.DeleteEntry(this.GetTheFullKeyPath(keyPath), entryName);
        }

        /// <summary>
        /// Deletes the key.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        public override void DeleteKey(DatatypeTokenKeyPath keyPath)
        {
            m_TargetAccess.DeleteKey(this.GetTheFullKeyPath(keyPath));
        }

        /// <summary>
        /// Renames the entry.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="oldName">The old name.</param>
        /// <param name="newName">The new name.</param>
        public override void RenameEntry(DatatypeTokenKeyPath keyPath, string oldName, string newName)
        {
            m_TargetAccess.RenameEntry(this.GetTheFullKeyPath(keyPath), oldName, newName);
        }

        /// <summary>
        /// Renames the key.
        /// </summary>
        /// <param name="keyPath">the keypath</param>
        /// <param name="newKeyPath">The new key name.</param>
        public override void RenameKey(DatatypeTokenKeyPath keyPath, DatatypeTokenKeyPath newKeyPath)
        {
            // Both old and new paths get the base prefix, so a rename can never move a key outside
            // the base key.
            m_TargetAccess.RenameKey(this.GetTheFullKeyPath(keyPath), this.GetTheFullKeyPath(newKeyPath));
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>a string</returns>
        public override string ToString()
        {
            return Extensions.FormatInvariant("DaStorageBaseKeySupported: BaseKey({0}) / TargetStorage({1}) ", new object[] { m_BasePath, m_TargetAccess });
        }
    }
}
