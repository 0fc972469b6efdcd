using System;
using System.Globalization;

using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc1;
using Torderel.ConfigDB.Transaction;


namespace Torderel.ConfigDB.BusinessLogic
{
    internal sealed class ConfigEntry : IConfigEntry, IConfigCacheControl
    {
        #region Private Fields


        private readonly ConfigKey fatherKey;
        /// <summary>
        /// When this is non-null, the Value getter returns it without any store access. The Value
        /// setter resets it to null.
        /// </summary>
        private object m_prefetchedValue;

        #endregion

        public ConfigEntry(ConfigKey key, string name)
        {
            using (ConfigLog.StartMethodTracing(this, key, name))
            {
                if (String.IsNullOrEmpty(name))
                {
                    CdbErrorSrcEntryNameInvalid err = new CdbErrorSrcEntryNameInvalid(this, string.Empty);
                    throw new ConfigException(err);
                }

                this.name = name;
                this.fatherKey = key;
            }
        }

        public ConfigEntry(ConfigKey key, string name, object prefetchedValue)
        {
            using (ConfigLog.StartMethodTracing(this, key, name))
            {
                if (String.IsNullOrEmpty(name))
                {
                    CdbErrorSrcEntryNameInvalid err = new CdbErrorSrcEntryNameInvalid(this, string.Empty);
                    throw new ConfigException(err);
                }

                this.name = name;
                this.fatherKey = key;
                this.m_prefetchedValue = prefetchedValue;
            }
        }

        /// <summary>
        /// Used for Unit tests.
        /// </summary>
        internal ConfigKey FatherKeyForTest
        {
            get { return this.fatherKey; }
        }

        #region IConfigEntry Members

        /// <inheritdoc/>
        public string ComponentId
        {
            get { return this.fatherKey.ComponentId; }
        }

        /// <inheritdoc/>
        public string KeyPath
        {
            get { return this.fatherKey.KeyPath; }
        }

        /// <inheritdoc/>
        public ConfigKeyLocation Location
        {
            get { return this.fatherKey.Location; }
        }

        /// <inheritdoc/>
        public string MachineName
        {
            get { return this.fatherKey.MachineName; }
        }

        /// <inheritdoc/>
        public ConfigKeySection Section
        {
            get { return this.fatherKey.Section; }
        }

        #endregion

        #region Private Fields

        private string nameBeforeTransaction;
        private string name;

        #endregion
        #region IConfigEntry Members

        /// <inheritdoc/>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, value))
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        CdbErrorSrcEntryNameInvalid err = new CdbErrorSrcEntryNameInvalid(this, "");
                        throw new ConfigException(err);
                    }

                    DataAccess.ILowLevelAccess lla = this.GetLowLevelInstanceForWrite();
                    String entryKeyPath = ConfigKey.AppendKeyPath(this.fatherKey.KeyPath, value);

                    // The name check uses ExistsKey on a combined path, so a rename is refused
                    // when a subkey, not only an entry, already has the target name.
                    if (lla.ExistsKey(entryKeyPath))
                    {
                        CdbErrorRenameEntryImpossible err = new CdbErrorRenameEntryImpossible(this, this.MachineName, this.fatherKey.KeyPath, value);
                        throw new ConfigException(err);
                    }
                    if (!lla.ExistsKey(this.fatherKey.KeyPath))
                    {
                        CdbErrorSrcKeyPathNotValid err = new CdbErrorSrcKeyPathNotValid(this, this.MachineName, this.fatherKey.KeyPath, "Der Schlüssel für den umzubenennenden Entry existiert nicht.");
                        throw new ConfigException(err);
                    }

                    if (!lla.ExistsEntry(this.fatherKey.KeyPath, this.Name))
                    {
                        CdbErrorNoSuchEntry err = new CdbErrorNoSuchEntry(this, this.MachineName, this.fatherKey.KeyPath, this.Name);
                        throw new ConfigException(err);
                    }

                    // A new name that differs only in case from the current one is ignored:
                    // neither the store nor this.name changes.
                    if (String.Compare(this.name, value, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        lla.RenameEntry(this.fatherKey.KeyPath, this.name, value);

                        // Only the first rename inside a write transaction records the original
                        // name, so an abort restores the name from before the transaction and not
                        // an intermediate one.
                        if (TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().WriteTransactionActive &&
                            (null == nameBeforeTransaction))
                        {
                            this.nameBeforeTransaction = this.name;
                        }
                        TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                        this.name = value;
                    }

                    ConfigLog.SetMethodReturnValue(trace, this.name);
                }
            }
        }

        /// <inheritdoc/>
        public object Value
        {
            get
            {
                // A null prefetched value falls through to a real read, so a stored null cannot be
                // cached this way.
                if (this.m_prefetchedValue != null)
                {
                    return this.m_prefetchedValue;
                }

                object returnValue;
                using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
                {
                    DataAccess.ILowLevelAccess lla = this.GetLowLevelInstanceForRead();
                    returnValue = lla.GetEntry(this.fatherKey.KeyPath, this.name);

                    TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                    ConfigLog.SetMethodReturnValue(trace, returnValue);
                }
                return returnValue;
            }
            set
            {
                // For ClearCache
                this.m_prefetchedValue = null; // signalize to Value getter to use normal code path.

                using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, value))
                {
                    // Writing is refused while the owning key's main version is "00.00". The
                    // prefetched value has already been cleared before this check runs.
                    if (this.fatherKey.MainVersion == "00.00")
                    {
                        CdbErrorSrcKeyPathNotValid err = new CdbErrorSrcKeyPathNotValid(this, this.MachineName, this.KeyPath, "Die Hauptversion der Komponente ist nicht gültig");
                        throw new ConfigException(err);
                    }

                    DataAccess.ILowLevelAccess lla = this.GetLowLevelInstanceForWrite();
                    lla.SetEntry(
                            this.fatherKey.KeyPath,
                            this.name,
                            value);

                    TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                    ConfigLog.SetMethodReturnValue(trace, value);
                }
            }
        }

        /// <inheritdoc/>
        public bool TryGetValue(out object entryValue)
        {
            bool success = true;
            object outValue;
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
            {
                // This assumes the read instance also implements ILowLevelAccessDataTyped; if it
                // does not, the cast throws InvalidCastException.
                DataAccess.ILowLevelAccessDataTyped lla = (DataAccess.ILowLevelAccessDataTyped)this.GetLowLevelInstanceForRead();
                success = lla.TryGetEntry(new DatatypeTokenKeyPath(fatherKey.KeyPath), this.name, out outValue);

                ConfigLog.TraceParam(trace, "success", success);
                if (success)
                {
                    TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                }

                ConfigLog.SetMethodReturnValue(trace, outValue);
            }

            entryValue = outValue;

            return success;
        }

        /// <inheritdoc/>
        public T GetValueOrDefault<T>(T defaultValue)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, defaultValue))
            {
                if (this.fatherKey.MainVersion == "00.00")
                {
                    CdbErrorSrcKeyPathNotValid err = new CdbErrorSrcKeyPathNotValid(this, this.MachineName, this.KeyPath, "Die Hauptversion der Komponente ist nicht gültig");
                    throw new ConfigException(err);
                }

                DataAccess.ILowLevelAccess lla = this.GetLowLevelInstanceForRead();
                // A missing entry returns defaultValue. An existing entry whose value is not a T
                // throws a type-mismatch error instead of returning the default.
                if (lla.ExistsEntry(this.fatherKey.KeyPath, this.name))
                {
                    try
                    {
                        // This goes through the Value getter, so a prefetched value takes
                        // precedence over the stored one.
                        T returnValue = (T)this.Value;
                        ConfigLog.SetMethodReturnValue(trace, returnValue);
                        return returnValue;
                    }
                    catch (InvalidCastException)
                    {
                        CdbErrorTypeMismatchNotSupported err = new CdbErrorTypeMismatchNotSupported(this);
                        throw new ConfigException(err);
                    }
                }
                ConfigLog.SetMethodReturnValue(trace, defaultValue);
                return defaultValue;
            }
        }

        #endregion

        #region IConfigCacheControl Members

        public void ClearCache()
        {
            // The low-level cache must be dropped before ExistsEntry runs, so the check sees
            // committed data rather than cached data.
            this.fatherKey.ClearLowLevelAccessInstance(); // This clears cache within dataAccess layer
            if (null != this.nameBeforeTransaction)
            {
                bool hasNewName = this.fatherKey.ExistsEntry(this.name);
                if (!hasNewName)
                {
                    // If entry was renamed to the old name, and the entry with old name
                    // got deleted in the meantime, retrieving value will fail.

                    // In fact, we do not know if old entry has been deleted or not,
                    // but current decision means that user needs to call refresh
                    // again after old entry is available again.
                    this.name = this.nameBeforeTransaction;
                }
            }

            // Always reset, so the next write transaction records a fresh original name.
            this.nameBeforeTransaction = null;
            this.m_prefetchedValue = null;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Returns textual representation of this instance.
        /// </summary>
        /// <returns>1st line: class name and parenthesis
        /// 
        /// 2nd - last line: important fields</returns>
        public override string ToString()
        {
            return String.Format
                ( CultureInfo.InvariantCulture, "ConfigEntry(key={0}, name={1})"
                , this.fatherKey
                , this.name 
                );
        }

        #endregion

        #region Private Methods

        private DataAccess.ILowLevelAccess GetLowLevelInstanceForRead()
        {
            // Even reads register this entry for aborts during a write transaction, so ClearCache
            // runs and the cached state is reset if the transaction aborts.
            TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
            return this.fatherKey.GetLowLevelInstanceForRead();
        }

        private DataAccess.ILowLevelAccess GetLowLevelInstanceForWrite()
        {
            TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
            return this.fatherKey.GetLowLevelInstanceForWrite();
        }

        #endregion
    }
}
