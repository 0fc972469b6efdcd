using System;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// A value bound to an entry of the configuration tree. The owner (sender) names the base key
    /// through GetBaseKey; the value lives under relativeKeyPath in the entry entryName (the key's
    /// default value when no entry name is given). Values are loaded on demand and cached until
    /// Clear; saving writes through the owner's PreSave hook.
    /// </summary>
    internal abstract class DatatypeBaseCdbBinded
    {
        private bool registered;

        protected DatatypeBaseCdbBinded()
        {
        }

        protected DatatypeBaseCdbBinded(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam)
        {
            CtorSender = sender;
            RelativeKeyPath = relativeKeyPath;
            EntryName = entryName;
            CtorPropertyParam = propertyParam;
        }

        protected object CtorSender { get; private set; }

        protected object CtorPropertyParam { get; private set; }

        public string RelativeKeyPath { get; private set; }

        public string EntryName { get; private set; }

        /// <summary>True when a value was loaded or set.</summary>
        public bool Cached
        {
            get { return InternalIsCached(); }
        }

        /// <summary>True when the cached value passed validation.</summary>
        public bool Valid
        {
            get { return InternalIsValid(); }
        }

        protected abstract bool InternalIsCached();

        protected abstract bool InternalIsValid();

        protected abstract void InternalLoad(bool bIgnoreErrors);

        protected abstract void InternalSave(bool bExceptionAsError, out IConfigDBError outConfigError);

        protected virtual void InternalClearMembers()
        {
        }

        public virtual void Clear()
        {
        }

        private ISupportAutoLoadDatatypes Sender
        {
            get { return CtorSender as ISupportAutoLoadDatatypes; }
        }

        private void RegisterOnce()
        {
            if (!registered && Sender != null)
            {
                registered = true;
                Sender.OnRegisterAutoLoadDataType(this);
            }
        }

        /// <summary>Loads the value from the tree, whether cached or not.</summary>
        public virtual void CdbLoad(bool bIgnoreErrors)
        {
            RegisterOnce();
            Clear();
            InternalLoad(bIgnoreErrors);
        }

        public bool CdbLoadIfNotCached()
        {
            return CdbLoadIfNotCached(false);
        }

        /// <summary>Loads the value unless it is cached; true when a value is cached afterwards.</summary>
        public bool CdbLoadIfNotCached(bool bIgnoreErrors)
        {
            if (!Cached)
            {
                bool first = !registered;
                CdbLoad(bIgnoreErrors);
                if (first && Sender != null)
                {
                    Sender.PrefetchMembers();
                }
            }
            return Cached;
        }

        /// <summary>Loads without exceptions; true when a value is cached afterwards.</summary>
        public bool CdbTryLoadIfNotCached()
        {
            try
            {
                CdbLoadIfNotCached(true);
            }
            catch (ConfigException)
            {
                return false;
            }
            return Cached;
        }

        public void CdbSave()
        {
            IConfigDBError error;
            CdbSave(true, out error);
        }

        /// <summary>Saves without exceptions; a failure comes back as error.</summary>
        public void CdbSave(out IConfigDBError outConfigError)
        {
            CdbSave(false, out outConfigError);
        }

        public void CdbSave(bool bExceptionAsError)
        {
            IConfigDBError error;
            CdbSave(bExceptionAsError, out error);
        }

        public void CdbSave(bool bExceptionAsError, out IConfigDBError outConfigError)
        {
            RegisterOnce();
            if (Sender != null)
            {
                Sender.OnAutoLoadMemberPreCdbChanged(this);
            }
            InternalSave(bExceptionAsError, out outConfigError);
        }

        /// <summary>True when the entry (or key) exists in the tree.</summary>
        public bool CdbExist()
        {
            IConfigKey key = CdbGetCompleteConfigKey(true);
            if (key == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(EntryName))
            {
                return true;
            }
            return key.ExistsEntry(EntryName);
        }

        public void CdbDelete()
        {
            IConfigKey key = CdbGetCompleteConfigKey(true);
            if (key != null)
            {
                if (string.IsNullOrEmpty(EntryName))
                {
                    key.Value = null;
                }
                else if (key.ExistsEntry(EntryName))
                {
                    key.RemoveEntry(EntryName);
                }
            }
            Clear();
        }

        /// <summary>The key that holds the value (base key plus relative path).</summary>
        public IConfigKey CdbGetCompleteConfigKey(bool bIgnoreErrors)
        {
            IConfigDBError error;
            IConfigKey baseKey = Sender == null ? null : Sender.GetBaseKey(this, CtorPropertyParam, !bIgnoreErrors, out error);
            if (baseKey == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(RelativeKeyPath))
            {
                return baseKey;
            }
            if (bIgnoreErrors && !baseKey.ExistsKey(RelativeKeyPath))
            {
                return null;
            }
            return baseKey.GetKey(RelativeKeyPath);
        }

        /// <summary>Reads the raw value; a missing entry gives null when errors are ignored, else a ConfigException.</summary>
        protected object GetValueGenericAsObject(bool bIgnoreErrors)
        {
            try
            {
                IConfigKey key = CdbGetCompleteConfigKey(bIgnoreErrors);
                if (key == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(EntryName))
                {
                    return key.GetValueOrDefault(null);
                }
                if (bIgnoreErrors && !key.ExistsEntry(EntryName))
                {
                    return null;
                }
                return key.GetEntry(EntryName).Value;
            }
            catch (ConfigException)
            {
                if (bIgnoreErrors)
                {
                    return null;
                }
                throw;
            }
        }

        /// <summary>Writes the value to the tree; the key is created when missing.</summary>
        protected void Write(object value, bool bExceptionAsError, out IConfigDBError outConfigError)
        {
            outConfigError = null;
            try
            {
                IConfigDBError error;
                IConfigKey baseKey = Sender.GetBaseKey(this, CtorPropertyParam, bExceptionAsError, out error);
                if (baseKey == null)
                {
                    outConfigError = error;
                    return;
                }
                IConfigKey key = string.IsNullOrEmpty(RelativeKeyPath) ? baseKey : baseKey.GetKey(RelativeKeyPath);
                if (string.IsNullOrEmpty(EntryName))
                {
                    key.Value = value == null ? null : value.ToString();
                }
                else
                {
                    key.GetEntry(EntryName).Value = value;
                }
            }
            catch (ConfigException ex)
            {
                if (bExceptionAsError)
                {
                    throw;
                }
                outConfigError = ex.ConfigDBError;
            }
        }
    }
}
