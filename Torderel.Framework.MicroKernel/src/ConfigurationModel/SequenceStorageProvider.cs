namespace Torderel.Framework.ConfigurationModel {
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using Torderel.Framework.Collections;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.Properties;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.Utility;

    /// <summary>
    ///     Uses a series of storage providers to read and write information.
    ///     Primary must be implemented.
    ///     Secondary can be used for saving.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "There are so many couplings since the provider delegates all tasks.")]
    public class SequenceStorageProvider : IStorageProvider, IControlCaching, IDisposable {
        /// <summary>
        ///     Primary storage provider key.
        /// </summary>
        protected const string PrimaryKey = "Primary";

        /// <summary>
        ///     Secondary storage provider key.
        /// </summary>
        protected const string SecondaryKey = "Secondary";

        /// <summary>
        /// Key of the section this provider serves, set by Init and used only in trace messages.
        /// </summary>
        string sectionName;

        string primaryStorageProviderName;

        [CanBeNull]
        IStorageProvider primaryStorageProvider;

        string secondaryStorageProviderName;

        IStorageProvider secondaryStorageProvider;

        IConfigurationManager configManager;

        ITypeCatalog typeCatalog;

        ITokenReplacer tokenReplacer;

        ConfigurationManagerCache configManagerCache;

        IConfigurationContext configurationContext;

        /// <summary>
        ///     Occurs when section data changed.
        /// </summary>
        protected event EventHandler<SectionDataChangedEventArgs> SectionDataChanged;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SequenceStorageProvider" /> class.
        /// </summary>
        /// <param name="configManagerCache">The configuration manager cache.</param>
        [InjectionConstructor]
        public SequenceStorageProvider([Dependency(Name = "configurationManagerCache", CreateType = typeof(ConfigurationManagerCache), NotPresentBehavior = ObjectBuilder.NotPresentBehavior.ReturnNull)] [NotNull] object configManagerCache) {
            // The argument is typed as object because the container may resolve it to null
            // (ReturnNull); the guard turns that into an early failure and the cast requires a
            // ConfigurationManagerCache.
            Guard.ArgumentNotNull(configManagerCache, nameof(configManagerCache));
            this.configManagerCache = (ConfigurationManagerCache)configManagerCache;
        }

        /// <summary>
        ///     Gets or sets the configuration manager.
        /// </summary>
        /// <value>The configuration manager.</value>
        [ServiceDependency]
        public IConfigurationManager ConfigManager { get => configManager; set => configManager = value; }

        /// <summary>
        ///     Gets the configuration context.
        /// </summary>
        /// <value>The configuration context.</value>
        [Dependency(Name = "configurationContext", NotPresentBehavior = ObjectBuilder.NotPresentBehavior.ReturnNull)]
        public IConfigurationContext ConfigurationContext { get => configurationContext; set => configurationContext = value; }

        /// <summary>
        ///     Gets or sets the type catalog.
        /// </summary>
        /// <value>The type catalog.</value>
        [ServiceDependency]
        public ITypeCatalog TypeCatalog { get => typeCatalog; set => typeCatalog = value; }

        /// <summary>
        ///     Gets or sets the token replacer.
        /// </summary>
        /// <value>The token replacer.</value>
        [ServiceDependency]
        public ITokenReplacer TokenReplacer { get => tokenReplacer; set => tokenReplacer = value; }

        /// <summary>
        ///     Gets an explicit view of the object as <see cref="IStorageProvider" />.
        /// </summary>
        [NotNull]
        public IStorageProvider AsStorageProvider => this;

        #region IStorageProvider Members

        /// <summary>
        ///     Occurs when section data changed.
        /// </summary>
        event EventHandler<SectionDataChangedEventArgs> IStorageProvider.SectionDataChanged {
            // Handlers are forwarded to whichever inner providers exist at the time of
            // subscription. Providers are created in Init, so a handler added before Init reaches
            // only this class's own event and never the inner providers.
            add {
                SectionDataChanged += value;
                if (primaryStorageProvider != null) {
                    primaryStorageProvider.SectionDataChanged += value;
                }

                if (secondaryStorageProvider != null) {
                    secondaryStorageProvider.SectionDataChanged += value;
                }
            }

            // Removal mirrors add, so a handler removed after Dispose has nulled the inner
            // providers stays attached to them.
            remove {
                SectionDataChanged -= value;

                if (primaryStorageProvider != null) {
                    primaryStorageProvider.SectionDataChanged -= value;
                }

                if (secondaryStorageProvider != null) {
                    secondaryStorageProvider.SectionDataChanged -= value;
                }
            }
        }

        void IStorageProvider.Init(ISectionSetup section, IStorageProviderSetup setup) {
            Init(section, setup);
        }

        bool IStorageProvider.Read(object protocol, object key) => Read(protocol, key);

        object[] IStorageProvider.ReadKeys() => ReadKeys();

        void IStorageProvider.Write(object protocol, object key) {
            Write(protocol, key);
        }

        #endregion

        /// <summary>
        ///     Initializes the specified section.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="setup">The setup.</param>
        protected virtual void Init(ISectionSetup section, IStorageProviderSetup setup) {
            Guard.ArgumentNotNull(setup, nameof(setup));
            Guard.ArgumentNotNull(section, nameof(section));

            // Primary storage provider is mandatory
            if (!setup.CustomParameters.ContainsKey(PrimaryKey)) {
                throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(
                    string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoDataSource, section.Key)));
            }
            else {
                // A non-string value under the key gives a null name here rather than an error;
                // the lookup by key then simply finds nothing.
                primaryStorageProviderName = setup.CustomParameters[PrimaryKey] as string;
            }

            // The secondary key is optional; without it no secondary provider is created.
            if (setup.CustomParameters.ContainsKey(SecondaryKey)) {
                secondaryStorageProviderName = setup.CustomParameters[SecondaryKey] as string;
            }

            sectionName = section.Key;

            // ensure the secondary storage provider first
            var secondarySetup = FindStorageProvider(secondaryStorageProviderName);
            // The secondary is built first so the primary's failure handling can tell whether a
            // fallback exists. A failing secondary is only logged and leaves the field null.
            try {
                var providerType = typeCatalog.GetRegisteredType(secondarySetup.ImplementerTypeRef);
                if (providerType != null) {
                    var storageProvider = configManagerCache.AddNewStorageProvider(providerType, configurationContext);
                    storageProvider.Init(section, secondarySetup);
                    secondaryStorageProvider = storageProvider;
                }
            }
            catch (OutOfMemoryException) {
                throw;
            }
            catch (AccessViolationException) {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException) {
                throw;
            }
            catch (Exception e) {
                Tracer.Warning(Namespace.TraceCategory, e);
                Tracer.Warning(Namespace.TraceCategory, "Can't create secondary storage provider '{0}' for section '{1}'", secondaryStorageProviderName, sectionName);
            }

            // ensure the primary storage provider 
            var primarySetup = FindStorageProvider(primaryStorageProviderName);
            // Creating the primary may fail as long as a secondary exists. Init throws only when
            // neither provider is usable.
            try {
                var providerType = typeCatalog.GetRegisteredType(primarySetup.ImplementerTypeRef);
                if (providerType != null) {
                    var storageProvider = configManagerCache.AddNewStorageProvider(providerType, configurationContext);
                    storageProvider.Init(section, primarySetup);
                    primaryStorageProvider = storageProvider;
                }
                else if (secondaryStorageProvider == null) {
                    throw new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.TypeNotRegistered, primarySetup.ImplementerTypeRef));
                }
            }
            catch (OutOfMemoryException) {
                throw;
            }
            catch (AccessViolationException) {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException) {
                throw;
            }
            catch (Exception e) {
                Tracer.Warning(Namespace.TraceCategory, e);
                Tracer.Warning(Namespace.TraceCategory, "Can't create primary storage provider '{0}' for section '{1}'", primaryStorageProviderName, sectionName);

                // With a secondary in place the section runs on it alone, and Read and Write fall
                // through to it.
                if (secondaryStorageProvider == null) {
                    Tracer.Error(Namespace.TraceCategory, e);
                    throw;
                }
            }
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Init done for section '{0}'", sectionName);
        }

        /// <summary>
        /// Returns null when no provider has the key; callers then fail on the null inside their
        /// try block, which counts as a creation failure.
        /// </summary>
        IStorageProviderSetup FindStorageProvider(string storageProviderKey) {
            var setup = configManager.FindStorageProvider(configurationContext,
                 (componentContext, provider) => provider.Key == storageProviderKey);
            if (setup != null) {
                // Setups with parameters are copied so tokens are replaced in the copy and the
                // shared setup keeps its raw values. Only string values go through the token
                // replacer; other values are copied as they are.
                if (setup.CustomParameters.Count > 0) {
                    var temp = new StorageProviderSetup(setup.Key, setup.ImplementerTypeRef, setup.ManagerProtocolTypeRef);
                    foreach (var pair in setup.CustomParameters) {
                        temp.CustomParameters.Add(pair.Key, pair.Value is string ? tokenReplacer.ReplaceTokens(pair.Value.ToString(), configurationContext) : pair.Value);
                    }
                    setup = temp;
                }
            }
            return setup;
        }

        /// <summary>
        ///     Reads the specified protocol.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="key">The key.</param>
        protected virtual bool Read(object protocol, object key) {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Reading section '{0}'", sectionName);

            // The secondary is asked only when the primary is absent or reports that it read
            // nothing, so primary data always takes precedence.
            var result = false;
            if (primaryStorageProvider != null) {
                result = primaryStorageProvider.Read(protocol, key);
            }
            if (!result && secondaryStorageProvider != null) {
                result = secondaryStorageProvider.Read(protocol, key);
            }
            return result;
        }

        protected virtual object[] ReadKeys() {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Reading section keys '{0}'", sectionName);

            // Keys are merged in primary order, then secondary keys not yet present. Example:
            // primary {a,b} and secondary {b,c} give {a,b,c}. Returns null when neither provider
            // returns keys.
            ArrayList arrayList = null;
            //Primary Provider
            if (primaryStorageProvider != null) {
                var keys = primaryStorageProvider.ReadKeys();
                if (keys != null) {
                    arrayList = new ArrayList(keys);
                }
            }
            //SecondaryProvider
            if (secondaryStorageProvider != null) {
                var keys = secondaryStorageProvider.ReadKeys();
                if (keys != null) {
                    if (arrayList == null) {
                        arrayList = new ArrayList(keys);
                    }
                    else {
                        foreach (var key in keys) {
                            if (!arrayList.Contains(key)) {
                                arrayList.Add(key);
                            }
                        }
                    }
                }
            }

            return arrayList?.ToArray();
        }

        /// <summary>
        ///     Writes the specified protocol.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="key">The key.</param>
        protected virtual void Write(object protocol, object key) {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Writing section '{0}'", sectionName);

            // Writes go to one store only: the primary if it exists, otherwise the secondary.
            // Nothing is ever written to both.
            if (primaryStorageProvider != null) {
                primaryStorageProvider.Write(protocol, key);
            }
            else if (secondaryStorageProvider != null) {
                secondaryStorageProvider.Write(protocol, key);
            }
        }

        /// <summary>
        ///     Gets if the data is locked from external changes. if the IsLocked property true,
        ///     the data can be read from the storage provider, but the data can't be changed.
        /// </summary>
        public bool IsLocked {
            get {
                IControlCaching primary = primaryStorageProvider as IControlCaching;
                IControlCaching secondary = secondaryStorageProvider as IControlCaching;
                // Unlocked only when both providers exist, implement IControlCaching and are
                // unlocked. A missing or non-caching provider makes the whole sequence report
                // locked.
                if (primary != null && !primary.IsLocked && secondary != null && !secondary.IsLocked) {
                    return false;
                }
                return true;
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // Inner providers are disposed and removed from the shared cache that created them
                // in Init. The cache reference is dropped so a second Dispose does nothing.
                SectionDataChanged = null;

                if (primaryStorageProvider != null) {
                    var d = primaryStorageProvider as IDisposable;
                    if (d != null) {
                        d.Dispose();
                    }
                    if (configManagerCache != null) {
                        configManagerCache.RemoveStorageProvider(primaryStorageProvider);
                    }
                    primaryStorageProvider = null;
                }
                if (secondaryStorageProvider != null) {
                    var d = secondaryStorageProvider as IDisposable;
                    if (d != null) {
                        d.Dispose();
                    }
                    if (configManagerCache != null) {
                        configManagerCache.RemoveStorageProvider(secondaryStorageProvider);
                    }
                    secondaryStorageProvider = null;
                }
                configManagerCache = null;
            }
        }

        #endregion
    }
}
