using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc1;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;
using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal class ConfigPlugIn : IConfigPlugIn, IConfigCacheControl
    {
        #region Constants
        /// <summary>
        /// New registrations write the source name under this entry; the getter still falls back to
        /// SourceNameEntryNameOld when only that one exists.
        /// </summary>
        protected const string SourceNameEntryName = "plugInSourceName";
        private const string SourceNameEntryNameOld = "SourceName";
        protected const string InGlobalAssemblyCacheEntryName = "InGlobalAssemblyCache";
        protected const string InProgPathLocalEntryName = "InProgPathLocal";
        protected const string SubPathEntryName = "SubPath";
        protected const string HandlerEntryName = "Handler";
        protected const string AssemblyNameEntryName = "AssemblyName";
        protected const string ConfigProfileTypeRefEntryName = "ConfigProfileTypeRef";
        protected const string ConnectionTypeEntryName = "ConnectionType";
        protected const string ServiceEndpointAddressEntryName = "ServiceEndpointAddress";
        protected const string ServiceEndpointKeyEntryName = "ServiceEndpointKey";
        #endregion Constants

        #region CreatePlugIn

        /// <summary>
        /// create a ConfigPlugIn in correct context!
        /// </summary>
        /// <param name="component"></param>
        /// <param name="plugInName"></param>
        /// <param name="microKernelVersion"></param>
        /// <returns>new constructed ConfigPlugIn</returns>
        public static ConfigPlugIn CreatePlugin(ConfigComponent component, string plugInName, string microKernelVersion)
        {
            return new ConfigPlugIn(component, plugInName, microKernelVersion);
        }
        #endregion CreatePlugin

        private IConfigComponent Component { get; set; }
        public string Name { get; private set; }
        public string MicroKernelVersion { get; private set; }

        /// <summary>
        /// for writing values only - don't use for read - use always PlugInKeyForRead!
        /// </summary>
        public IConfigKey PlugInKeyForWrite { get; set; }

        /// <summary>
        /// for reading values
        /// </summary>
        public IConfigKey PlugInKeyForRead { get; set; }

        /// <summary>
        /// Name and MicroKernelVersion must be set before the key initializers run, because both
        /// key paths are built from them and from Component.
        /// </summary>
        private ConfigPlugIn(ConfigComponent component, string plugInName, string microKernelVersion)
        {
            Name = plugInName;
            MicroKernelVersion = microKernelVersion;
            // Remote components are swapped for the component from the server context, so the keys
            // below are resolved against that machine.
            Component = GetComponentWithCorrectContext(component);

            Initialize_PlugInKeyForWrite();
            Initialize_PlugInKeyForRead();
        }

        /// <summary>
        /// An empty MachineName keeps the given component; any other name means it belongs to a
        /// server database, and the cast to ConfigServerDB relies on that.
        /// </summary>
        private static IConfigComponent GetComponentWithCorrectContext(ConfigComponent component)
        {
            if (component.MachineName.Length != 0)
            {
                return ((ConfigServerDB)component.Context).Context.GetComponent(component.ComponentId);
            }

            return component;
        }

        #region IConfigPlugIn Members

        #region Properties

        /// <summary>
        /// The flag is stored as presence only: the getter checks whether the entry exists and
        /// ignores its value.
        /// </summary>
        public bool IsInGlobalAssemblyCache
        {
            get
            {
                using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
                {
                    bool returnValue = PlugInKeyForRead.ExistsEntry(InGlobalAssemblyCacheEntryName);
                    ConfigLog.SetMethodReturnValue(handle, returnValue);
                    return returnValue;
                }
            }
            set
            {
                using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, value))
                {
                    // The entry is written first with an empty value and rewritten as "true" only
                    // after the abort listener is registered, so the flag ends up present in both
                    // cases.
                    if (value)
                        PlugInKeyForWrite.GetEntry(InGlobalAssemblyCacheEntryName).Value = String.Empty;    // no default value, only written if used
                    else if (PlugInKeyForWrite.ExistsEntry(InGlobalAssemblyCacheEntryName))
                        PlugInKeyForWrite.RemoveEntry(InGlobalAssemblyCacheEntryName);

                    // Registering the abort listener is tied to an active write transaction;
                    // without one the call leaves nothing registered.
                    TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                    if (value)
                        PlugInKeyForWrite.GetEntry(InGlobalAssemblyCacheEntryName).Value = "true";    // no default value, only written if used

                    ConfigLog.SetMethodReturnValue(handle, value);
                }
            }
        }

        /// <summary>
        /// Same presence-only rule as IsInGlobalAssemblyCache: false removes the entry, true
        /// creates it.
        /// </summary>
        public bool IsInProgPathLocal
        {
            get
            {
                using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
                {
                    bool returnValue = PlugInKeyForRead.ExistsEntry(InProgPathLocalEntryName);
                    ConfigLog.SetMethodReturnValue(handle, returnValue);
                    return returnValue;
                }
            }
            set
            {
                using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, value))
                {
                    if (value)
                        PlugInKeyForWrite.GetEntry(InProgPathLocalEntryName).Value = String.Empty; // no default value, only written if used
                    else if (PlugInKeyForWrite.ExistsEntry(InProgPathLocalEntryName))
                        PlugInKeyForWrite.RemoveEntry(InProgPathLocalEntryName);

                    TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                    if (value)
                        PlugInKeyForWrite.GetEntry(InProgPathLocalEntryName).Value = "true"; // no default value, only written if used

                    ConfigLog.SetMethodReturnValue(handle, value);
                }
            }
        }

        public string ConfigProfileTypeRef
        {
            get
            {
                return GetWellKnownParameter(ConfigProfileTypeRefEntryName);
            }
            set
            {
                SetWellKnownParameter(ConfigProfileTypeRefEntryName, value);
            }
        }

        public string SubPath
        {
            get
            {
                return GetWellKnownParameter(SubPathEntryName);
            }
            set
            {
                SetWellKnownParameter(SubPathEntryName, value);
            }
        }

        public string ConnectionType
        {
            get
            {
                return GetWellKnownParameter(ConnectionTypeEntryName);
            }
            set
            {
                SetWellKnownParameter(ConnectionTypeEntryName, value);
            }
        }

        public string ServiceEndpointAddress
        {
            get
            {
                return GetWellKnownParameter(ServiceEndpointAddressEntryName);
            }
            set
            {
                SetWellKnownParameter(ServiceEndpointAddressEntryName, value);
            }
        }

        public string ServiceEndpointKey
        {
            get
            {
                return GetWellKnownParameter(ServiceEndpointKeyEntryName);
            }
            set
            {
                SetWellKnownParameter(ServiceEndpointKeyEntryName, value);
            }
        }

        public string AssemblyName
        {
            get
            {
                return GetWellKnownParameter(AssemblyNameEntryName);
            }
            set
            {
                SetWellKnownParameter(AssemblyNameEntryName, value);
            }
        }

        public string SourceName
        {
            get
            {
                // Stays null when neither the current nor the old entry name exists.
                string sourceName = null;
                using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
                {
                    if (PlugInKeyForRead.ExistsEntry(SourceNameEntryName))
                    {
                        sourceName = PlugInKeyForRead.GetEntry(SourceNameEntryName).Value as string;
                    }
                    else if (PlugInKeyForRead.ExistsEntry(SourceNameEntryNameOld))
                    {
                        sourceName = PlugInKeyForRead.GetEntry(SourceNameEntryNameOld).Value as string;
                    }
                    ConfigLog.SetMethodReturnValue(handle, sourceName);
                }
                return sourceName;
            }
            set
            {
                using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, value))
                {
                    // Null and empty are rejected, unlike the well-known parameters where an empty
                    // value removes the entry.
                    if (String.IsNullOrEmpty(value))
                    {
                        CdbErrorEmptySourceNameNotAllowed error
                              = new CdbErrorEmptySourceNameNotAllowed(this, Name);
                        throw new ConfigException(error);
                    }
                    PlugInKeyForWrite.GetEntry(SourceNameEntryName).Value = value;
                    TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                    ConfigLog.SetMethodReturnValue(handle, value);
                }
            }
        }

        public string Handler
        {
            get
            {
                return GetWellKnownParameter(HandlerEntryName);
            }
            set
            {
                SetWellKnownParameter(HandlerEntryName, value);
            }
        }

        public Framework.Collections.ReadOnlyDictionary<string, string> CustomParameters
        {
            get
            {
                // Built fresh on every read, so changes to the key appear at once and nothing is
                // cached.
                return new Framework.Collections.ReadOnlyDictionary<string, string>(GetCustomParameters(), true);
            }
        }

        public string ComponentId
        {
            get
            {
                return Component.ComponentId;
            }
        }

        /// <summary>
        /// Returns null for modules in the global assembly cache; otherwise the local or shared
        /// program path, with SubPath appended after a backslash when set.
        /// </summary>
        public string SourcePath
        {
            get
            {
                string returnValue;
                if (IsInGlobalAssemblyCache)
                {
                    using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
                    {
                        ConfigLog.SetMethodReturnValue(handle, "GAC");
                    }
                    returnValue = null;
                }
                else
                {
                    using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
                    {
                        string path = IsInProgPathLocal ? Component.ProgPathLocal : Component.ProgPath;

                        TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);

                        if (!String.IsNullOrEmpty(SubPath))
                        {
                            // Example: path "C:\Prog" and SubPath "Bin" give "C:\Prog\Bin".
                            returnValue = path + "\\" + SubPath;
                        }
                        else
                        {
                            returnValue = path;
                        }
                        ConfigLog.SetMethodReturnValue(handle, returnValue);
                    }
                }
                return returnValue;
            }
        }
        #endregion Properties

        #region Methods

        public void Create()
        {
            // Assigning a null value makes the key itself exist with no entries, which registers
            // the module.
            PlugInKeyForWrite.Value = null;
        }

        /// <summary>
        /// Removes this version's key, then prunes the module key and then the PlugIns key when
        /// each becomes empty, so no empty parents are left behind.
        /// </summary>
        public void Remove()
        {
            IConfigKey machineKey = Component.GetAppSectionMachine(ConfigKeySection.ConfigDB);
            IConfigKey plugInTop = machineKey.GetKey("ConfigDB\\" + "PlugIns");
            IConfigKey plugInKey = plugInTop.GetKey(Name);
            plugInKey.RemoveKey(MicroKernelVersion);

            if (0 == plugInKey.GetKeys().Length) // last key
            {
                plugInTop.RemoveKey(Name);
                // This counts all subkeys of the machine key, not only those under PlugIns, so
                // PlugIns is removed only when the machine key has no other subkeys either.
                if (0 == machineKey.GetKeys().Length) // last key
                {
                    machineKey.RemoveKey("ConfigDB\\" + "PlugIns");
                }
            }
            ClearCache();
        }

        public void AddCustomParameter(string nameOfCustomParameter, string valueOfCustomParameter)
        {
            using (ConfigLog.StartMethodTracing(this, nameOfCustomParameter, valueOfCustomParameter))
            {
                // Writes to the module key itself, next to the well-known entries;
                // GetCustomParameters filters those back out by name.
                PlugInKeyForWrite.GetEntry(nameOfCustomParameter).Value = valueOfCustomParameter;    // no default value, only written if used
            }
        }

        public void AddCustomParameter(string categoryName, string nameOfCustomParameter, string valueOfCustomParameter)
        {
            using (ConfigLog.StartMethodTracing(this, nameOfCustomParameter, valueOfCustomParameter))
            {
                // GetKey on the write key creates the category key if it does not exist yet.
                PlugInKeyForWrite.GetKey(categoryName).GetEntry(nameOfCustomParameter).Value = valueOfCustomParameter;    // no default value, only written if used
            }
        }

        public void RemoveCustomParameter(string nameOfCustomParameter)
        {
            using (ConfigLog.StartMethodTracing(this, nameOfCustomParameter))
            {
                PlugInKeyForWrite.RemoveEntry(nameOfCustomParameter);
            }
        }

        public void RemoveCustomParameter(string categoryName, string nameOfCustomParameter)
        {
            using (ConfigLog.StartMethodTracing(this, nameOfCustomParameter))
            {
                PlugInKeyForWrite.GetKey(categoryName).RemoveEntry(nameOfCustomParameter);
            }
        }

        public void AddCategory(string categoryName)
        {
            using (ConfigLog.StartMethodTracing(this, categoryName))
            {
                // The check stops an existing category from being rewritten with a null value.
                if (!PlugInKeyForWrite.ExistsKey(categoryName))
                {
                    PlugInKeyForWrite.GetKey(categoryName).Value = null;
                }
            }
        }

        public void RemoveCategory(string categoryName)
        {
            using (ConfigLog.StartMethodTracing(this, categoryName))
            {
                PlugInKeyForWrite.RemoveKey(categoryName);
            }
        }

        public bool HasCustomParameter(string nameOfCustomParameter)
        {
            return PlugInKeyForRead.ExistsEntry(nameOfCustomParameter);
        }

        public bool HasCustomParameter(string categoryName, string nameOfCustomParameter)
        {
            return PlugInKeyForRead.GetKey(categoryName).ExistsEntry(nameOfCustomParameter);
        }

        /// <summary>
        /// Every subkey of the read key counts as a category, so the list is read inside a single
        /// read transaction scope.
        /// </summary>
        public string[] GetCategoryNames()
        {
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
            {
                string[] categories;
                using (ConfigTaScopeRead ta = new ConfigTaScopeRead(this))
                {
                    IConfigKey[] subkeys = PlugInKeyForRead.GetKeys();
                    categories = new string[subkeys.Length];
                    for (int i = 0; subkeys.Length > i; ++i)
                    {
                        categories[i] = subkeys[i].Name;
                    }
                    ta.Complete();
                }

                ConfigLog.SetMethodReturnValue(handle, categories);
                return categories;
            }
        }

        public bool HasCategory(string categoryName)
        {
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, categoryName))
            {
                bool ret = PlugInKeyForRead.ExistsKey(categoryName);
                ConfigLog.SetMethodReturnValue(handle, ret);
                return ret;
            }
        }

        public IConfigEntry[] GetCategoryCustomParameters(string categoryName)
        {
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, categoryName))
            {
                IConfigEntry[] entries = PlugInKeyForRead.GetKey(categoryName).GetEntries();
                ConfigLog.SetMethodReturnValue(handle, entries);
                return entries;
            }
        }

        /// <summary>
        /// Returns the names of all categories holding the parameter, compared ignoring case; an
        /// empty array means none does.
        /// </summary>
        public string[] HasCategoryCustomParameter(string nameOfCustomParameter)
        {
            List<string> ret = new List<string>();

            // search in all categories
            string[] categoryNames = GetCategoryNames();

            foreach (string categoryName in categoryNames)
            {
                // get all parameters in the category
                IConfigEntry[] entries = GetCategoryCustomParameters(categoryName);
                foreach (IConfigEntry entry in entries)
                {
                    // Caution: the parameter name may be case insensitive
                    if (String.Compare(entry.Name, nameOfCustomParameter, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        ret.Add(categoryName);
                    }
                }
            }
            return ret.ToArray();
        }

        public void ClearCache()
        {
            // we read dynamic, therefore there isn't any cache to clear.
        }

        /// <summary>
        /// Removing modules is done through the component, not through a single module.
        /// </summary>
        public void RemovePlugIn(string plugInName, string microKernelVersion)
        {
            throw new NotSupportedException("Not Supported. Please use same Methode but of Interface IConfigComponent");
        }

        /// <summary>
        /// The instance holds no state of its own beyond keys and names, so the same object is
        /// returned for any context.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public IConfigPlugIn Clone(IConfigDB context)
        {
            return this;
        }


        #endregion Methods

        #region Object Members

        public override string ToString()
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}(componentId={1}, plugInName={2})", GetType().Name, ComponentId, Name);
        }

        #endregion Object Members

        #endregion IConfigPlugIn Members

        #region Helper Methods

        /// <summary>
        /// Returns only entries whose names match none of the well-known entry names, ignoring
        /// case; the category subkeys are not included.
        /// </summary>
        private Dictionary<string, string> GetCustomParameters()
        {
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
            {
                IConfigEntry[] entries = PlugInKeyForRead.GetEntries();
                Dictionary<string, string> entriesNormalized = new Dictionary<string, string>();

                foreach (IConfigEntry entry in entries)
                {
                    string entryName = entry.Name;
                    // just nice the output - order of keyword
                    if (String.Compare(entryName, SourceNameEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, SourceNameEntryNameOld, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, InGlobalAssemblyCacheEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, InProgPathLocalEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, SubPathEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, HandlerEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, AssemblyNameEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, ConfigProfileTypeRefEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, ServiceEndpointAddressEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, ServiceEndpointKeyEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        && String.Compare(entryName, ConnectionTypeEntryName, StringComparison.OrdinalIgnoreCase) != 0
                        )
                    {
                        // Dictionary.Add throws on a duplicate name; this relies on the store
                        // holding each entry name only once.
                        entriesNormalized.Add(entryName, entry.Value as string);
                    }
                }
                ConfigLog.SetMethodReturnValue(handle, entriesNormalized);
                return entriesNormalized;
            }
        }

        /// <summary>
        /// Returns null when the entry is missing or its value is not a string.
        /// </summary>
        private string GetWellKnownParameter(string entryNameOfWellKnownParameter)
        {
            string wellKnownParameter = null;
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this))
            {
                if (PlugInKeyForRead.ExistsEntry(entryNameOfWellKnownParameter))
                {
                    wellKnownParameter = PlugInKeyForRead.GetEntry(entryNameOfWellKnownParameter).Value as string;
                }
                ConfigLog.SetMethodReturnValue(handle, wellKnownParameter);
            }
            return wellKnownParameter;
        }

        /// <summary>
        /// A null or empty value deletes the entry instead of storing an empty string, so the
        /// getter then returns null.
        /// </summary>
        private void SetWellKnownParameter(string entryNameOfWellKnownParameter, string valueOfWellKnownParameter)
        {
            using (IConfigMethodTrace handle = ConfigLog.StartMethodTracing(this, valueOfWellKnownParameter))
            {
                TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);

                if (String.IsNullOrEmpty(valueOfWellKnownParameter))
                {
                    if (PlugInKeyForWrite.ExistsEntry(entryNameOfWellKnownParameter))
                    {
                        PlugInKeyForWrite.RemoveEntry(entryNameOfWellKnownParameter);
                    }
                }
                else
                {
                    PlugInKeyForWrite.GetEntry(entryNameOfWellKnownParameter).Value = valueOfWellKnownParameter;
                }

                ConfigLog.SetMethodReturnValue(handle, valueOfWellKnownParameter);
            }
        }

        private void Initialize_PlugInKeyForWrite()
        {
            // Writes go to the machine section under ConfigDB\PlugIns\Name\MicroKernelVersion.
            PlugInKeyForWrite
                = Component.GetAppSectionMachine(ConfigKeySection.ConfigDB).GetKey("ConfigDB" + "\\" + "PlugIns").GetKey(Name).GetKey(MicroKernelVersion);
        }

        private void Initialize_PlugInKeyForRead()
        {
            IConfigDBIntern configDBIntern = ConfigDBFactory.CreateConfigDBInternInstance();
            // Reads go through the plug-in loading view, keyed as version, then name, then
            // component id, which is a different path and order from the write key.
            PlugInKeyForRead = configDBIntern.GetView("View_PlugInLoading")
                                             .GetKey(MicroKernelVersion)
                                             .GetKey(Name)
                                             .GetKey(Component.ComponentId);
        }

        /// <summary>
        /// Falls back to the version of the running micro kernel assembly when none is given.
        /// </summary>
        [return: NotNull]
        public static string GetCorrectMicrokernelVersion([CanBeNull] string microKernelVersion)
        {
            if (!String.IsNullOrEmpty(microKernelVersion))
            {
                return microKernelVersion;
            }
            return Framework.Utility.MicroKernelVersion.AssemblyVersionAsString;
        }

        public static void CheckIfPlugInNameValid(string plugInName, object sender)
        {
            if (String.IsNullOrEmpty(plugInName))
            {
                CdbErrorInvalidPlugInName err = new CdbErrorInvalidPlugInName(sender);
                throw new ConfigException(err);
            }
        }

        #endregion Helper Methods
    }
}
