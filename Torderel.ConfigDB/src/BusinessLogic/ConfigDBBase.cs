using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;

using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorComp;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc1;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.Transaction;


namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Zentrale Klasse zur Verwaltung von Config-Installationsdaten.
    /// </summary>
    internal abstract class ConfigDBBase : TransactedCachableAutoLoadBusinessObjectBase, IConfigDBBase
    {
        #region Private Fields

        private readonly string machineName;
#pragma warning disable 169
#pragma warning disable 414
        private readonly ConfigDBBase context;
#pragma warning restore 169
#pragma warning restore 414

        #endregion

        internal ConfigDBBase()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                this.context = null;
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz eines Objekts der <see cref="ConfigDBBase"/>-Klasse
        /// </summary>
        /// <param name="machineName">Name des Rechners auf dem die Registry liegt oder <see langword="null"/></param>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Torderel.ConfigDB.Datatypes.DatatypeBaseCdbBinded.#ctor(Torderel.ConfigDB.Datatypes.DatatypeBaseCdbBinded,Torderel.ConfigDB.Error.IConfigDBError)",
            Justification = "Interner Konstruktor: doppelter Code in Webservice und Lib, vertretbar" )]
        internal ConfigDBBase(string machineName)
        {
            // Null or empty means the local machine; MachineName maps null to an empty string so
            // callers can test Length or IsNullOrEmpty.
            this.machineName = machineName;
        }

        #region IConfigDBBase Members

        public string MachineName
        {
            get { return this.machineName ?? string.Empty; }
        }

        public IConfigComponent AddComponent(string componentId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, componentId))
            {
                // create an id type, so that it is validated
                new DatatypeComponentId(componentId);
                IConfigComponent returnValue = ConfigComponent.CreateNewComponent(this, componentId);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigComponent AddComponent(string componentId, string mainVersion)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, componentId, mainVersion))
            {
                // create an id type, so that it is validated
                new DatatypeComponentId(componentId);
                IConfigComponent returnValue = ConfigComponent.CreateNewComponent(this, componentId, mainVersion);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigPackage AddPackage(string packageId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, packageId))
            {
                // create an id type, so that it is validated
                new DatatypeComponentId(packageId);
                IConfigPackage returnValue = ConfigPackage.CreateNewPackage(this, packageId);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigPackage AddPackage(string packageId, string mainVersion)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, packageId, mainVersion))
            {
                // create an id type, so that it is validated
                new DatatypeComponentId(packageId);
                IConfigPackage returnValue = ConfigPackage.CreateNewPackage(this, packageId, mainVersion);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigComponent GetComponent(string componentId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, componentId))
            {
                IConfigComponent returnValue = ConfigComponent.AttachToExistingComponent(this, componentId);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public ConfigComponent GetComponentAsConfigComponent(string componentId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, componentId))
            {
                ConfigComponent returnValue = ConfigComponent.AttachToExistingComponent(this, componentId);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigComponent GetComponent(string componentId, string mainVersion)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, componentId, mainVersion))
            {                
                // Ermittlung der Komponente mit vorAH Logik
                IConfigComponent returnValue = ConfigComponent.AttachToExistingComponent(this, componentId);

                // haben wir eine nicht gültige Komponente? Dann verwenden wir die vollständige AH Logik
                if(returnValue.MainVersion.Equals("00.00"))
                {
                    // Both ids are validated here, so an invalid componentId or mainVersion throws
                    // only on this fallback path, not when the first lookup succeeds.
                    DatatypeComponentId id = new DatatypeComponentId(componentId);
                    DatatypeVersionId version = new DatatypeVersionId(mainVersion);

                    returnValue = ConfigComponent.CreateNewComponentWithoutInstallType(this, id.Value, version.Value);
                    ConfigLog.SetMethodReturnValue(trace, returnValue);
                    return returnValue;
                }

                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigComponent[] GetComponents()
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
            {
                IConfigKey[] keys;

                // An empty machine name reads the local root; any other name reads that server's
                // root.
                if (this.MachineName.Length == 0) 
                {
                    ConfigDBIntern configDBIntern = new ConfigDBIntern();
                    keys = configDBIntern.GetRootLocal().GetKey("Components").GetKeys();
                }
                else 
                {
                    ConfigDBIntern configDBIntern = new ConfigDBIntern();
                    keys = configDBIntern.GetRootServer(this.machineName).GetKey("Components").GetKeys();
                }

                List<IConfigComponent> returnValue = new List<IConfigComponent>(keys.Length);
                string wrongKeysNames = string.Empty;

                foreach (IConfigKey key in keys)
                {
                    string id = key.Name;
                    // A non-null result means the key name is not a valid component id. Such keys
                    // are skipped and gathered for one warning rather than failing the whole
                    // listing.
                    if (DatatypeComponentId.TryValidateComponentId(id) != null)
                    {
                        // For example, keys "A!" and "B?" give "'A!'  'B?'  ".
                        wrongKeysNames += "'" + id + "'  ";
                    }
                    else
                    {
                        returnValue.Add(ConfigComponent.AttachToExistingComponent(this, id));
                    }
                }

                if (!String.IsNullOrEmpty(wrongKeysNames))
                {
                    // The warning object is only built with the collected names; nothing in this
                    // method throws it or reads it back.
                    CdbErrorWarning err = new CdbErrorWarning(null);
                    err.AddAdditionalInfo(string.Empty, "Folgende fehlerhafte Komponenten-Ids wurden gefunden: " + wrongKeysNames);
                }

                IConfigComponent[] safeReturnValue = returnValue.ToArray();
                ConfigLog.SetMethodReturnValue(trace, safeReturnValue);
                return safeReturnValue;
            }
        }

        public IConfigPackage GetPackage(string packageId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, packageId))
            {
                IConfigPackage returnValue = ConfigPackage.AttachToExistingPackage(this, packageId);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigPackage[] GetPackages()
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
            {
                IConfigKey[] keys;

                if (this.MachineName.Length == 0) 
                {
                    ConfigDBIntern configDBIntern = new ConfigDBIntern();
                    keys = configDBIntern.GetRootLocal().GetKey("Packages").GetKeys();
                }
                else 
                {
                    ConfigDBIntern configDBIntern = new ConfigDBIntern();
                    keys = configDBIntern.GetRootServer(this.machineName).GetKey("Packages").GetKeys();
                }
                
                // Sized for every key up front; invalid ids leave gaps at the end that the resize
                // below trims. For example, 5 keys with 2 invalid give a final length of 3.
                IConfigPackage[] returnValue = new IConfigPackage[keys.Length];
                string wrongKeysNames = string.Empty;

                int i = 0;
                foreach (IConfigKey key in keys)
                {
                    string id = key.Name;
                    if (DatatypeComponentId.TryValidateComponentId(id) != null)
                    {
                        wrongKeysNames += "'" + id + "'  ";
                    }
                    else
                    {
                        returnValue[i] = ConfigPackage.AttachToExistingPackage(this, id);
                        i++;
                    }
                }                
                if (!String.IsNullOrEmpty(wrongKeysNames))
                {
                    CdbErrorWarning err = new CdbErrorWarning(null);
                    err.AddAdditionalInfo(string.Empty, "Folgende fehlerhafte Paket-Ids wurden gefunden: " + wrongKeysNames);
                }

                // Trims the array to the i valid entries so callers never see trailing null slots.
                Array.Resize(ref returnValue, i);

                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigProduct[] GetProducts()
        {
            //  preset, because the array is filled, when a successfull loop round is completed.
            uint globalCounter = 0;
            uint packagesOnly = 0;
            var productNames = new List<string>();
            using (ConfigLog.StartMethodTracing(this))
            {
                ConfigKeyLocation l = String.IsNullOrEmpty(this.MachineName) ? ConfigKeyLocation.Local : ConfigKeyLocation.Remote;

                IConfigKey root = new ConfigKey(this.context, this.MachineName, l);
                IConfigProduct[] returnValue;
                using (ConfigTaScopeRead readTa = new ConfigTaScopeRead(this))
                {
                    IConfigKey packagesKey = root.GetKey("Packages");
                    IConfigKey[] packages = packagesKey.GetKeys();
                    foreach (IConfigKey package in packages)
                    {
                        ++globalCounter;
                        // Packages are added first, so the first packagesOnly entries of
                        // productNames are packages and all later entries are components. The
                        // second loop relies on this order.
                        ++packagesOnly;
                        productNames.Add(package.Name);
                    }                    

                    IConfigKey componentsKey = root.GetKey("Components");
                    IConfigKey[] components = componentsKey.GetKeys();

                    foreach (IConfigKey component in components)
                    {
                        // A component whose key layout or ProductKey entry cannot be read is
                        // traced and skipped, so one broken component does not stop the listing.
                        try
                        {
                            IConfigKey versionsKey = component.GetKey("Versions");
                            IConfigComponent kompo = ConfigComponent.AttachToExistingComponent(this, component.Name);
                            string mainVersion = kompo.MainVersion;
                            if (mainVersion != "00.00")
                            {
                                IConfigKey mainInfoKey = versionsKey.GetKey(mainVersion);
                                if (mainInfoKey.ExistsKey("InstallInfos\\Context"))
                                {
                                    IConfigKey contextKey = mainInfoKey.GetKey("InstallInfos\\Context");
                                    IConfigEntry entry = contextKey.GetEntry("ProductKey");
                                    // A component counts as a product only when its ProductKey
                                    // entry under the main version's InstallInfos\Context equals
                                    // its own id. If the entry is not a string, the cast throws
                                    // and the catch skips that component.
                                    if ((string)entry.Value == component.Name)
                                    {
                                        ++globalCounter;
                                        productNames.Add(component.Name);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            ConfigLog.Tracer.Write(ConfigTraceLevel.Critical, ConfigLog.DefaultTraceCategory, e);
                        }
                    }
                    readTa.Complete();
                }
                // For example, 3 packages and 2 qualifying components give a length of 5: indices
                // 0 to 2 are packages and 3 to 4 are components.
                returnValue = new IConfigProduct[globalCounter];
                // If any attach call throws, the loop stops and the remaining slots stay null. The
                // array is still returned with its full length.
                try
                {
                    for (int i = 0; i < globalCounter; i++)
                    {
                        if (i < packagesOnly)
                        {
                            returnValue[i] = ConfigPackage.AttachToExistingPackage(this, productNames[i]);
                        }
                        else
                        {
                            returnValue[i] = ConfigComponent.AttachToExistingComponent(this, productNames[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Critical, ConfigLog.DefaultTraceCategory, ex);
                }

                return returnValue;
            }
        }

        public virtual void RemoveComponent(string componentId)
        {
            using (ConfigLog.StartMethodTracing(this, componentId))
            {
                // create an id type, so that it is validated
                new DatatypeComponentId(componentId);

                // Die Root-Keys für Local- oder Remote-Installation
                ConfigKey rootKey = string.IsNullOrEmpty(this.MachineName)
                                        ? new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local)
                                        : new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Remote);

                using(ConfigTaScopeWrite writeTa = new ConfigTaScopeWrite(this))
                {
                    IConfigKey componentsNodeSup = rootKey.GetKey("Components");
                    IConfigKey componentsNodeSub = componentsNodeSup.GetKey(componentId);
                    // The whole Versions subtree is deleted first. If it is missing, DeleteSubTree
                    // raises a no-version error and the write transaction aborts without
                    // committing.
                    DeleteSubTree(componentsNodeSub, CoBaConsts.VersionsSubKeyName);
                    // Both checks run after Versions is removed but before the other subkeys are
                    // removed, so they see the data paths and additional infos that are still
                    // present.
                    bool dataPathAvailable = HasDataPath(componentsNodeSup, componentId);
                    bool additionalInfoAvailable = HasAdditionalInfosWithContents(componentsNodeSup, componentId);
                    foreach (IConfigKey item in componentsNodeSub.GetKeys())
                    {
                        // A non-empty AvailableDataDirectories or AdditionalInfos block is kept.
                        // Every other subkey is removed.
                        if (string.Compare(item.Name, CoBaConsts.AvailableDataDirectoriesSubKeyName, StringComparison.OrdinalIgnoreCase) == 0 &&
                            dataPathAvailable)
                        {
                            continue;
                        }
                        if (string.Compare(item.Name, "AdditionalInfos", StringComparison.OrdinalIgnoreCase) == 0 &&
                            additionalInfoAvailable)
                        {
                            continue;
                        }
                        componentsNodeSub.RemoveKey(item.Name);
                    }

                    // The component key itself is removed only when nothing was kept. Otherwise it
                    // stays, holding just the preserved blocks.
                    if (0 == componentsNodeSub.GetKeys().Length)
                    {
                        componentsNodeSup.RemoveKey(componentId);
                    }

                    // Complete is called only after every removal has succeeded. An exception
                    // before this point leaves the transaction uncompleted.
                    writeTa.Complete();
                }

                return;
            }
        }

        public void RemovePackage(string packageId)
        {
            using (ConfigLog.StartMethodTracing(this, packageId))
            {
                // create an id type, so that it is validated
                new DatatypeComponentId(packageId);

                // Die Root-Keys für Local- oder Remote-Installation
                ConfigKey rootKey = string.IsNullOrEmpty(this.MachineName)
                                        ? new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Local)
                                        : new ConfigKey(this.context, this.MachineName, ConfigKeyLocation.Remote);

                using (ConfigTaScopeWrite writeTa = new ConfigTaScopeWrite(this))
                {
                    IConfigKey packagesNode = rootKey.GetKey("Packages");
                    // Unlike components, a package is deleted as one subtree with no blocks
                    // preserved. A missing package raises the no-version error.
                    DeleteSubTree(packagesNode, packageId);

                    writeTa.Complete();
                }

                return;
            }
        }

        public IConfigResourceLanguageBlock GetResourceLanguageBlock(string extendedComponentId, int languageId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, extendedComponentId, languageId))
            {
                IConfigResourceLanguageBlock returnValue = new ConfigResourceLanguageBlock(this, extendedComponentId, languageId);
                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        public IConfigProduct GetComponentOrPackage(string productId)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, productId))
            {
                IConfigProduct returnValue = null;
                IConfigComponent component = GetComponent(productId);
                // Components take precedence: a package is checked only when no component with
                // this id is available.
                if (component.IsAvailable())
                {
                    returnValue = component;
                }

                if(returnValue == null)
                {
                    IConfigPackage package = GetPackage(productId);
                    if (package.IsAvailable())
                    {
                        returnValue = package;
                    }
                }

                if(returnValue == null)
                {
                    // When neither exists, a component attached with a null id is returned instead
                    // of null, so callers always get an object.
                    returnValue = ConfigComponent.AttachToExistingComponent(this, null);
                }

                ConfigLog.SetMethodReturnValue(trace, returnValue);
                return returnValue;
            }
        }

        #endregion

        #region ConfigDBBase Methods

        /// <summary>
        /// Nur für C++-Interop! Beim clearen aller delegieren Objekte in verschiedenen Threads die NCDB-ResourceGetModuleHandle
        /// aufrufen, um C++-seitige Abstürze zu vermeiden
        /// </summary>
        protected static void PerformDeepClearCache()
        {
            ScClearDataStorageCaches sc = new ScClearDataStorageCaches();
            // This clears only the current thread's in-memory storages. It neither commits pending
            // changes nor touches persistent caches.
            sc.ClearPersistentCaches = false;
            sc.CommitPendingChanges = false;
            sc.ClearCurrentThreadStoragesOnly = true;

            // Takes effect only through whatever subscribers handle the published command.
            sc.PublishThisCommand();
        }

        /// <summary>
        /// Prüft, ob AvailableDataPath vorhanden sind
        /// </summary>
        /// <param name="basisKey">Schlüssel Components bzw. Packages</param>
        /// <param name="componentNode">Der Teilknoten, der geprüft werden soll</param>
        /// <returns><see langword="true"/> wenn der Block gefüllt ist, <see langword="false"/> wenn der Block leer ist</returns>
        private bool HasDataPath(IConfigKey basisKey, string componentNode)
        {
            using(ConfigLog.StartMethodTracing(this, basisKey, componentNode))
            {
                IConfigKey versionNode = basisKey.GetKey(componentNode);
                IConfigKey telKeys = versionNode.GetKey("AvailableDataDirectories");

                IConfigKey[] subkeys = telKeys.GetKeys();
                foreach(IConfigKey key in subkeys)
                {
                    IConfigKey[] entries = key.GetKeys();
                    // A subdirectory key counts only when it has child keys itself, so empty
                    // subdirectory keys alone give false.
                    if(0 < entries.GetLength(0))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Prüft, ob AdditionalInfos vorhanden sind
        /// </summary>
        /// <param name="basisKey">Schlüssel Components bzw. Packages</param>
        /// <param name="componentNode">Der Teilknoten, der geprüft werden soll</param>
        /// <returns><see langword="true"/> wenn der Block gefüllt ist, <see langword="false"/> wenn der Block leer ist</returns>
        private bool HasAdditionalInfosWithContents(IConfigKey basisKey, string componentNode)
        {
            using (ConfigLog.StartMethodTracing(this, basisKey, componentNode))
            {
                IConfigKey versionNode = basisKey.GetKey(componentNode);
                IConfigKey telKeys = versionNode.GetKey("AdditionalInfos");

                IConfigKey[] subKeys = telKeys.GetKeys();
                IConfigEntry[] entries = telKeys.GetEntries();
                // Either a subkey or an entry directly under AdditionalInfos is enough to count
                // the block as having contents.
                if(0 != subKeys.Length || 0 != entries.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Löscht einen Teilbereich im Registrybaum
        /// </summary>
        /// <param name="basisKey">Schlüssel Components bzw. Packages</param>
        /// <param name="rootNode">Der Teilknoten, der gelöscht werden soll</param>
        private void DeleteSubTree(IConfigKey basisKey, string rootNode)
        {
            using(ConfigLog.StartMethodTracing(this, basisKey, rootNode))
            {
                try
                {
                    basisKey.RemoveKey(rootNode);
                }
                catch(Exception) 
                {
                    CdbErrorNoVersion errNoVersion = new CdbErrorNoVersion(this, rootNode, "Mainversion!");
                    throw new ConfigException(errNoVersion);
                }
            }
        }

        #endregion
        #region ConfigDBBase's Protected overrides

        public override IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty, object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError)
        {
            // This base implementation provides no base key and reports no error; it returns null.
            outConfigError = null;
            return null;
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
            return string.Format(CultureInfo.InvariantCulture, "{0}( maschine={1} )", GetType().Name, this.machineName);
        }

        #endregion

        #region ChainOfResponsability

        public static void RegisterServiceCallSubscriberForHighLevel(IServiceCallTarget subscriberForServiceCallSystem)
        {
            ServiceCallSubscriberList configDbSubscriberList = ServiceCallSubscriberList.GetOneAndOnlySubscriberList();
            configDbSubscriberList.AddServiceCallSubscriberForHighLevel(subscriberForServiceCallSystem);
        }

        #endregion

        #region Consts
        protected static class CoBaConsts
        {
            public const string PackagesSubKeyName = "Packages";
            public const string ComponentsSubKeyName = "Components";
            public const string VersionsSubKeyName = "Versions";
            public const string AvailableDataDirectoriesSubKeyName = "AvailableDataDirectories";
            public const string ContextSubPathPart = "InstallInfos\\Context";
            public const string ProductKeyEntryName = "ProductKey";
        }
        #endregion
    }
}
