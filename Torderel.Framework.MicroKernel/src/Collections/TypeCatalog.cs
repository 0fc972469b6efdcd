namespace Torderel.Framework.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using EventModel;
    using ServiceModel;
    using Utility;
    using WorkItemModel;
    using Diagnostics;
    using Diagnostics.Exceptions;
    using ConfigurationModel;
    using PlugInModel;

    /// <summary>
    /// Defines an in-process catalog of key-type mappings that can be used for 
    /// registering and resolving shared types.
    /// </summary>
    /// <seealso cref="ITypeCatalog"/>
    /// <seealso cref="WorkItem"/>
    /// <example>
    /// The following code example adds a key-type pair to the 
    /// <see cref="ITypeCatalog"/> in the global <see cref="WorkItem"/>.
    /// <code>
    /// workItem.Services.RegisterTypeForKey(keyType, typeof(Controllers.CarControllerA));
    /// </code>
    /// </example>
    [DebuggerDisplay("TypeCatalog: {catalog.Count} entries")]
    public sealed class TypeCatalog : ITypeCatalog, IDisposable
    {
        /// <summary>
        /// The global lock object to synchronize static reflection methods.
        /// </summary>
        /// <remarks>
        /// We need a process global lock object to synchronize access
        /// to static reflection methods on .NET CLR level. Sharing one lock object 
        /// across application boundaries might result in poor performance if
        /// more than one module loads other modules but works well in most cases.
        /// </remarks>
        [NotNullAttribute]
        private readonly object globalLockObject;

        /// <summary>
        /// Weak ref to the owning work item, because this service may
        /// outlive its owner.
        /// </summary>
        [NotNullAttribute]
        private readonly DisposableReference<WorkItem> workItemRef;

        /// <summary>
        /// The catalog of key-type mappings.
        /// </summary>
        [NotNullAttribute]
        private readonly Dictionary<string, TypeCatalogEntry> catalog = new Dictionary<string, TypeCatalogEntry>();

        /// <summary>
        /// The lock object to synchronize access to this catalog instance.
        /// </summary>
        [NotNullAttribute]
        private readonly object lockObject = new object();

        /// <summary>
        /// Cached ref to config manager.
        /// </summary>
        [CanBeNull]
        private IConfigurationManager configManager = null;

        /// <summary>
        /// Cached ref to plug-in manager.
        /// </summary>
        [CanBeNull]
        private IPlugInManager plugInManager = null;

        /// <summary>
        /// <see langword="true"/>, if this type catalog was already disposed.
        /// </summary>
        private bool disposed = false;
        #region ctor 

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCatalog"/> class.
        /// </summary>
        /// <param name="workItem">The work item that is the owner of this service instance.</param>
        /// <exception cref="ArgumentNullException"><paramref name="workItem"/> is <see langword="null"/>.</exception>
        public TypeCatalog([ServiceDependency][NotNull] WorkItem workItem)
        {
            // The owner must exist before its services are used for the shared lock and the config
            // manager lookup.
            Guard.ArgumentNotNull(workItem, "workItem");
            // Only a disposable reference to the work item is kept, so this service does not keep
            // its owner alive; every later use checks or relies on it not being disposed.
            this.workItemRef = workItem.AsDisposableReference("workItem");
            // Plug-in loading and type resolution lock on the services' SyncRoot, shared by
            // everything using that container, and not on this instance's lock.
            this.globalLockObject = workItem.ServicesOrFail.SyncRoot;

            // The getter caches the manager when it is found; if it is missing the handler waits
            // for it and reads the app configuration once it is added. Otherwise the app
            // configuration is read here.
            if (this.ConfigManager == null)
            {
                // Config manager not yet instantiated, so wait until is was added.
                workItemRef.Value.ServicesOrFail.Added += this.OnServiceAdded;
            }
            else
            {
                this.TryReadAppConfiguration();
            }
        }
        #endregion

        #region ITypeCatalog Members
        /// <summary>
        /// Adds an entry to the catalog that locates instances of a type 
        /// registered for that key locally.
        /// </summary>
        /// <param name="key">The lookup key.</param>
        /// <param name="reflectedType">The locally available type to register.</param>
        /// <returns>
        /// <see langword="true"/>, if an new entry was added, 
        /// <see langword="false"/>, if an existing entry was replaced.</returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is an empty string or
        /// <paramref name="reflectedType"/> is no class.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> or
        /// <paramref name="reflectedType"/> is <see langword="null"/>.</exception>
        public bool Add(string key, Type reflectedType)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");
            Guard.ArgumentNotNull(reflectedType, "reflectedType");
            // A local registration stores the type's full name and the resolved type, so lookups
            // never load a plug-in for it.
            return this.AddEntry(key, reflectedType.FullName, null, null, reflectedType, InstanceLocation.None);
        }

        /// <summary>
        /// Adds an entry to the catalog that locates instances of a type 
        /// registered for that key locally.
        /// </summary>
        /// <param name="keyType">The lookup type as key.</param>
        /// <param name="reflectedType">The locally available type to register.</param>
        /// <returns>
        /// <see langword="true"/>, if an new entry was added, 
        /// <see langword="false"/>, if an existing entry was replaced.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// <paramref name="reflectedType"/> is no class.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="keyType"/> or <paramref name="reflectedType"/> is <see langword="null"/>.
        /// </exception>
        public bool Add(Type keyType, Type reflectedType)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            Guard.ArgumentNotNull(reflectedType, "reflectedType");
            // The key is the full name of the key type, so for example a key type Ns.ICar and the
            // string key "Ns.ICar" address the same entry.
            return this.AddEntry(keyType.FullName, reflectedType.FullName, null, null, reflectedType, InstanceLocation.None);
        }

        /// <summary>
        /// Registers the type named <paramref name="typeName"/> (assembly-qualified) under the key;
        /// it is resolved on the first lookup.
        /// </summary>
        public bool Add(string key, string typeName)
        {
            return this.Add(key, typeName, null, InstanceLocation.None);
        }

        /// <summary>
        /// Adds an entry to the catalog that locates instances of a 
        /// registered type for the key at the specified location.
        /// </summary>
        /// <param name="key">The lookup key.</param>
        /// <param name="typeName">Name of the registered type.</param>
        /// <param name="plugInRef">Name of the PlugIn to load for lookup.</param>
        /// <param name="remoteType">The remote type.</param>
        /// <returns><see langword="true"/>, if an new entry was added, 
        /// <see langword="false"/>, if an existing entry was replaced.</returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is an empty string.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public bool Add(string key, string typeName, string plugInRef, InstanceLocation remoteType)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");
            // No type is resolved here; the name and plug-in are kept and resolution waits until
            // the first lookup that is not lookup only.
            return this.AddEntry(key, typeName, null, plugInRef, null, remoteType);
        }

        /// <summary>
        /// Adds an entry to the catalog that locates instances of a 
        /// registered type for the key at the specified location.
        /// </summary>
        /// <param name="keyType">The lookup type as key.</param>
        /// <param name="typeName">Name of the registered type.</param>
        /// <param name="plugInRef">Name of the PlugIn to load for lookup.</param>
        /// <param name="remoteType">The remote type.</param>
        /// <returns><see langword="true"/>, if an new entry was added, 
        /// <see langword="false"/>, if an existing entry was replaced.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="keyType"/> is <see langword="null"/>.
        /// </exception>
        public bool Add(Type keyType, string typeName, string plugInRef, InstanceLocation remoteType)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            return this.AddEntry(keyType.FullName, typeName, null, plugInRef, null, remoteType);
        }

        /// <summary>
        /// Removes the entry for the specified key from the catalog.
        /// </summary>
        /// <remarks>
        /// If an entry for <paramref name="key"/> is not present, nothing happens.
        /// </remarks>
        /// <param name="key">The lookup key.</param>
        /// <exception cref="ArgumentException"><paramref name="key"/> is an empty string.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public void Remove(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            lock (this.lockObject)
            {
                // Removing a missing key does nothing and writes no trace.
                if (this.catalog.ContainsKey(key))
                {
                    this.catalog.Remove(key);
                    Tracer.Verbose(Namespace.TraceCategory, "Removed type catalog entry {0}.", key);
                }
            }
        }

        /// <summary>
        /// Removes the entry for the specified key type from the catalog.
        /// </summary>
        /// <remarks>
        /// If an entry for <paramref name="keyType"/> is not present, nothing happens.
        /// </remarks>
        /// <param name="keyType">The lookup type as key.</param>
        /// <exception cref="ArgumentNullException"><paramref name="keyType"/> is <see langword="null"/>.</exception>
        public void Remove(Type keyType)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            this.Remove(keyType.FullName);
        }

        /// <summary>
        /// Retrieves all elements that match the conditions defined by 
        /// the specific searching predicate.
        /// </summary>
        /// <param name="match">The predicate that defines the conditions of 
        /// the elements to search for.</param>
        /// <returns>List of resulting types.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="match"/>
        /// is <see langword="null"/>.</exception>
        public ReadOnlyCollection<Type> FindAll(TypeCatalogPredicate match)
        {
            Guard.ArgumentNotNull(match, "match");
            var foundTypes = new List<Type>();

            lock (this.lockObject)
            {
                // The predicate runs while the catalog lock is held, so it must not call back into
                // this catalog from another thread, and a slow predicate blocks all catalog
                // access.
                foreach (var entry in this.catalog)
                {
                    // The predicate also sees entries whose type is not yet resolved, with a null
                    // type, and those matches add null to the result.
                    if (entry.Value != null && match(entry.Key, entry.Value.ReflectedType))
                    {
                        foundTypes.Add(entry.Value.ReflectedType);
                    }
                }
            }

            return foundTypes.AsReadOnly();
        }

        /// <summary>
        /// Searches for an element that matches the conditions defined 
        /// by the specified predicate, and returns the first occurrence 
        /// within the entire TypeCatalog.
        /// </summary>
        /// <param name="match">The <see cref="TypeCatalogPredicate"/> delegate that defines
        /// the conditions of the element to search for.</param>
        /// <returns>The matching element, or a <see langword="null"/> reference, 
        /// if no such element is found.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="match"/>
        /// is <see langword="null"/>.</exception>
        /// <seealso cref="FindAll(TypeCatalogPredicate)"/>
        public Type Find(TypeCatalogPredicate match)
        {
            Guard.ArgumentNotNull(match, "match");

            lock (this.lockObject)
            {
                // Dictionary order is not defined, so with several matches which one is "first" is
                // not fixed.
                foreach (var entry in this.catalog)
                {
                    if (entry.Value != null && match(entry.Key, entry.Value.ReflectedType))
                    {
                        return entry.Value.ReflectedType;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the type that is registered for a key.
        /// </summary>
        /// <note>
        /// If <paramref name="lookupOnly"/> is <see langword="false"/> and the reflected type is 
        /// not already resolved, the return value won't be caught in 
        /// <see cref="Find(TypeCatalogPredicate)"/> any more.
        /// It is therefore recommended to set <paramref name="lookupOnly"/> to
        /// <see langword="false"/>, if you don't need to preload all available types
        /// into memory.
        /// </note>
        /// <param name="key">The lookup key.</param>
        /// <param name="lookupOnly">Specifies whether the type should
        /// only be lookup-ed and not loaded into memory, if it was not added via
        /// <see cref="Add(string, Type)"/>.</param>
        /// <returns>The mapped type or <see langword="null"/> if <paramref name="key"/> is not
        /// mapped to any type.</returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is an empty string.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public Type GetRegisteredType(string key, bool lookupOnly)
        {
            // Both overloads without an explicit behavior throw when the plug-in for the type
            // cannot be loaded.
            return this.GetRegisteredType(key, lookupOnly, TypePlugInNotLoadableBehavior.Throw);
        }

        /// <summary>
        /// Returns the type that is registered for a key.
        /// </summary>
        /// <param name="key">The lookup key.</param>
        /// <returns>The mapped type or <see langword="null"/> if <paramref name="key"/> is not
        /// mapped to any type.</returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is an empty string.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public Type GetRegisteredType(string key)
        {
            return this.GetRegisteredType(key, false, TypePlugInNotLoadableBehavior.Throw);
        }

        /// <summary>
        /// Returns the type that is registered for a key.
        /// </summary>
        /// <param name="key">The lookup key.</param>
        /// <param name="behavior">Specifies the behavior, when a PlugIn for 
        /// the requested type cannot be loaded.</param>
        /// <returns>The mapped type or <see langword="null"/> if <paramref name="key"/> is not
        /// mapped to any type.</returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is an empty string.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public Type GetRegisteredType(string key, TypePlugInNotLoadableBehavior behavior)
        {
            return this.GetRegisteredType(key, false, behavior);
        }

        /// <summary>
        /// Returns the type that is registered for a key.
        /// </summary>
        /// <note>
        /// If <paramref name="lookupOnly"/> is <see langword="false"/> and the reflected type is 
        /// not already resolved, the return value won't be caught in 
        /// <see cref="Find(TypeCatalogPredicate)"/> any more.
        /// It is therefore recommended to set <paramref name="lookupOnly"/> to
        /// <see langword="false"/>, if you don't need to preload all available types
        /// into memory.
        /// </note>
        /// <param name="keyType">The lookup type as key.</param>
        /// <param name="lookupOnly">Specifies whether the type should
        /// only be lookup-ed and not loaded into memory, if it was not added via
        /// <see cref="Add(Type, Type)"/>.</param>
        /// <returns>The mapped type or <see langword="null"/> if <paramref name="keyType"/> 
        /// is not mapped to any type.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="keyType"/> is <see langword="null"/>.
        /// </exception>
        public Type GetRegisteredType(Type keyType, bool lookupOnly)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            return this.GetRegisteredType(keyType.FullName, lookupOnly, TypePlugInNotLoadableBehavior.Throw);
        }

        /// <summary>
        /// Returns the type that is registered for a key.
        /// </summary>
        /// <param name="keyType">The lookup type as key.</param>
        /// <returns>The mapped type or <see langword="null"/> if <paramref name="keyType"/> 
        /// is not mapped to any type.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="keyType"/> is <see langword="null"/>.
        /// </exception>
        public Type GetRegisteredType(Type keyType)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            return this.GetRegisteredType(keyType.FullName, false, TypePlugInNotLoadableBehavior.Throw);
        }

        /// <summary>
        /// Returns the type that is registered for a key.
        /// </summary>
        /// <param name="keyType">The lookup type as key.</param>
        /// <param name="behavior">Specifies the behavior, when a PlugIn for 
        /// the requested type cannot be loaded.</param>
        /// <returns>
        /// The mapped type or <see langword="null"/> if <paramref name="keyType"/> 
        /// is not mapped to any type.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="keyType"/> is <see langword="null"/>.
        /// </exception>
        public Type GetRegisteredType(Type keyType, TypePlugInNotLoadableBehavior behavior)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            return this.GetRegisteredType(keyType.FullName, false, behavior);
        }

        /// <summary>
        /// Returns all reflected types that are currently registered.
        /// </summary>
        /// <returns>The mapped types or an empty collection if there are no registered
        /// types mapped.</returns>
        public ReadOnlyCollection<Type> GetRegisteredTypes()
        {
            // Only entries with a resolved type count; entries that still wait for lazy loading
            // are left out.
            return this.FindAll(FindRegisteredTypes);
        }

        /// <summary>
        /// Gets where instances of <paramref name="keyType"/> are constructed.
        /// </summary>
        /// <param name="keyType">The lookup type as key.</param>
        /// <returns>
        /// The <see cref="InstanceLocation"/> where instances of <paramref name="keyType"/> are
        /// constructed or <see cref="InstanceLocation.None"/>, if the
        /// <paramref name="keyType"/> is not contained in the catalog.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="keyType"/> is <see langword="null"/>.
        /// </exception>
        public InstanceLocation GetInstanceLocation(Type keyType)
        {
            Guard.ArgumentNotNull(keyType, "keyType");
            lock (this.lockObject)
            {
                // Unknown keys give None, the same value a locally added entry stores, so None
                // does not on its own mean "not registered".
                if (!this.catalog.ContainsKey(keyType.FullName))
                {
                    return InstanceLocation.None;
                }
                else
                {
                    return this.catalog[keyType.FullName].InstanceLocation;
                }
            }
        }

        /// <summary>
        /// Determines whether the catalog contains the specified key.
        /// </summary>
        /// <param name="key">The key to locate in the catalog.</param>
        /// <returns>
        /// <see langword="true"/> if the catalog contains an element with the
        /// specified key; otherwise, <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public bool Contains(string key)
        {
            lock (this.lockObject)
            {
                // A null key is passed through to the dictionary, which throws
                // ArgumentNullException.
                return this.catalog.ContainsKey(key);
            }
        }
        #endregion

        #region Properties
        [CanBeNull]
        private IConfigurationManager ConfigManager
        {
            get
            {
                // A null result is not cached, so each access looks the service up again until it
                // exists.
                return this.configManager ?? (this.configManager = this.workItemRef.Value.ServicesOrFail.Get<IConfigurationManager>(false));
            }
        }

        [CanBeNull]
        private IPlugInManager PlugInManager
        {
            get
            {
                if (this.plugInManager == null)
                {
                    this.plugInManager = this.workItemRef.Value.ServicesOrFail.Get<IPlugInManager>(false);
                }

                return this.plugInManager;
            }
        }
        #endregion

        #region Private Helper Methods
        /// <summary>
        /// Adds an entry to the catalog.
        /// </summary>
        /// <param name="key">The lookup key.</param>
        /// <param name="plugInRef">Name of the PlugIn to load for lookup.</param>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="confContextRef">Context in which the entry is registered.</param>
        /// <param name="reflectedType">The reflected type.</param>
        /// <param name="remoteType">The remote type.</param>
        /// <returns><see langword="true"/>, if an new entry was added, 
        /// <see langword="false"/>, if an existing entry was replaced.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="reflectedType"/> is no class.</exception>
        private bool AddEntry([NotNull] string key, [NotNull] string typeName, [CanBeNull] string confContextRef, [CanBeNull] string plugInRef, [CanBeNull] Type reflectedType, InstanceLocation remoteType)
        {
            // The type check runs inside the lock, so an invalid type throws before any entry is
            // replaced.
            lock (this.lockObject)
            {
                if (reflectedType != null)
                {
                    // Interfaces, value types and abstract classes are rejected, since the catalog
                    // only maps to types that can be instantiated.
                    if (!reflectedType.IsClass || reflectedType.IsAbstract)
                    {
                        throw new ArgumentException(
                            string.Format(CultureInfo.InvariantCulture, Properties.Resources.TypeIsNoClassType, reflectedType));
                    }
                }

                bool isOverridingEntry = this.catalog.ContainsKey(key);
                // Remote entries always use the key as their type name, whatever name was passed
                // in.
                if (remoteType == InstanceLocation.Remote)
                {
                    typeName = key;
                }

                var entry = new TypeCatalogEntry(typeName, confContextRef, plugInRef, reflectedType, remoteType);
                if (isOverridingEntry)
                {
                    // Replacing also drops any type that was already resolved for the key, so the
                    // next lookup resolves it again.
                    this.catalog[key] = entry;
                    Tracer.Verbose(Namespace.TraceCategory, "Replaced type catalog entry {0}.", key);
                }
                else
                {
                    this.catalog.Add(key, entry);
                    Tracer.Verbose(Namespace.TraceCategory, "Added type catalog entry {0}.", key);
                }

                // True means a new key; false means an existing entry was overwritten.
                return !isOverridingEntry;
            }
        }

        /// <summary>
        /// Called when a service was added, e.g. the configuration manager.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data.</param>
        private void OnServiceAdded(object sender, [NotNull] DataEventArgs<object> e)
        {
            // Every added service raises this event; everything that is not a configuration
            // manager is ignored and the subscription stays.
            var configManager = e.Data as IConfigurationManager;
            if (configManager != null)
            {
                this.configManager = configManager;
                // The manager is cached before the read, because the read goes through the
                // ConfigManager property.
                this.TryReadAppConfiguration();
                // The handler unsubscribes after the first configuration manager, so the app
                // configuration is read at most once through this path.
                workItemRef.Value.ServicesOrFail.Added -= this.OnServiceAdded;
            }
        }

        /// <summary>
        /// Gets or sets the setup data.
        /// </summary>
        /// <value>The setup data.</value>
        /// <remarks>
        /// This property will be evaluated by the <see cref="IConfigurationManager"/>. 
        /// Make sure, that this property does not return <see langword="null"/> on 
        /// a get, as it will only be saved to the config file, if it is not empty.
        /// </remarks>
        [ConfigurationDependency(typeof(TypeCatalogSetup), NotPresentBehavior = NotPresentBehavior.CreateNew)]
        [NotNull]
        public TypeCatalogSetup Setup
        {
            // Each get builds a new snapshot, so editing the returned object does not change the
            // catalog.
            get { return this.SaveSetup(); }
            // Entries set here have no configuration context, so they are saved again with the app
            // setup.
            set { this.LoadSetup(value, null); }
        }

        /// <summary>
        /// Tries to read the app configuration.
        /// </summary>
        private void TryReadAppConfiguration()
        {
            TypeCatalogSetup appConfiguration;
            // Either the constructor or OnServiceAdded sets ConfigManager before this call, so it
            // is not null here.
            if (this.ConfigManager.TryRead(out appConfiguration))
            {
                this.LoadSetup(appConfiguration, null);
            }
        }

        /// <summary>
        /// Saves this instance to a persistable setup.
        /// </summary>
        /// <returns>The persistable setup.</returns>
        [NotNull]
        private TypeCatalogSetup SaveSetup()
        {
            var setup = new TypeCatalogSetup();
            lock (this.lockObject)
            {
                foreach (var pair in this.catalog)
                {
                    // Skip persisting of registrations that were 
                    // deserialized from a configuration context.
                    if (pair.Value.ConfigurationContextRef == null)
                    {
                        var setupEntry = new TypeCatalogEntrySetup
                                             {
                                                 InstanceLocation = pair.Value.InstanceLocation, 
                                                 Key = pair.Key, 
                                                 TypeName = pair.Value.TypeName, 
                                                 PlugInRef = pair.Value.PlugInRef
                                             };

                        setup.Entries.Add(setupEntry); 
                    }
                }
            }

            return setup;
        }

        /// <summary>
        /// Loads the setup.
        /// </summary>
        /// <param name="setup">The setup to load.</param>
        /// <param name="confContextRef">Name of the configuration context.</param>
        private void LoadSetup([NotNull] TypeCatalogSetup setup, string confContextRef)
        {
            Guard.ArgumentNotNull(setup, "setup");
            foreach (TypeCatalogEntrySetup entry in setup.Entries)
            {
                // Entries from configuration never carry a resolved type; a key that already
                // exists is overwritten, so the last setup loaded wins.
                this.AddEntry(entry.Key, entry.TypeName, confContextRef, entry.PlugInRef, null, entry.InstanceLocation);
            }
        }
        #endregion

        #region Configuration Event Handlers
        /// <summary>
        /// Called when a new configuration context was added.
        /// </summary>
        /// <param name="sender">The <see cref="IConfigurationManager"/>.</param>
        /// <param name="eventArgs">
        /// The <see cref="SectionAddedEventArgs"/> instance containing the 
        /// event data.
        /// </param>
        [OnSectionAddedFilteredByType(typeof(TypeCatalogSetup))]
        public void OnConfigurationContextAdded(object sender, [NotNull] SectionAddedEventArgs eventArgs)
        {
            Guard.ArgumentNotNull(eventArgs, "eventArgs");

            Tracer.Verbose(
                Namespace.TraceCategory,
                "New configuration context '{0}' activated.",
                eventArgs.ConfigurationContext.Key);

            var configManager = sender as IConfigurationManager;
            TypeCatalogSetup contextSetup;
            // Only a configuration manager as sender is used, and only a context that really
            // contains a type catalog section changes the catalog.
            if (configManager != null
                && configManager.TryRead(out contextSetup, eventArgs.ConfigurationContext))
            {
                Tracer.Verbose(
                    Namespace.TraceCategory,
                    "Type catalog setup found for configuration context '{0}'.",
                    eventArgs.ConfigurationContext.Key);
                // The context key is stored on each entry, so these entries are not saved to the
                // app setup and their plug-ins load within that context.
                this.LoadSetup(contextSetup, eventArgs.ConfigurationContext.Key);
            }
        }
        #endregion

        #region Reflection
        /// <summary>
        /// Gets the type of the reflected in the current app domain or in a PlugInModel DLL.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="lookupOnly">Specifies whether the type should
        /// only be lookup-ed and not loaded into memory, if it was not added via
        /// <see cref="Add(string, Type)"/>.</param>
        /// <param name="behavior">Specifies the behavior, when a PlugIn for 
        /// the requested type cannot be loaded.</param>
        /// <returns>The reflected type or <see langword="null"/>, if the key is unknown in the catalog.</returns>
        /// <exception cref="TypeLoadException">The type could not be found in any loaded PlugInModel DLL.</exception>
        [CanBeNull]
        private Type GetRegisteredType([NotNull] string key, bool lookupOnly, TypePlugInNotLoadableBehavior behavior)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");
            TypeCatalogEntry entry;

            lock (this.lockObject)
            {
                // Only the lookup is done under the catalog lock; resolving the type can load
                // plug-ins and runs outside it.
                if (!this.catalog.TryGetValue(key, out entry))
                {
                    return null;
                }
            }

            // Nothing is resolved once the owner is disposed, because plug-in loading needs its
            // services; the stored value, possibly null, is returned.
            if (entry.ReflectedType == null && !lookupOnly && !workItemRef.IsDisposed)
            {
                // Two threads can both get here for the same entry; the shared lock makes them
                // resolve one after the other, and the second one assigns again.
                lock (this.globalLockObject)
                {
                    // A failed resolve stores null, so a later lookup tries again.
                    entry.ReflectedType = this.GetReflectedTypeFromAssembly(key, entry, behavior == TypePlugInNotLoadableBehavior.Throw);
                }
            }

            return entry.ReflectedType;
        }

        /// <summary>
        /// Gets the reflected type of the given type name from an assembly.
        /// </summary>
        /// <param name="key">The catalog key.</param>
        /// <param name="entry">The catalog entry describing the type.</param>
        /// <param name="throwExceptions">Specifies whether exceptions should be thrown.</param>
        /// <returns>The reflected type.</returns>
        /// <exception cref="TypeLoadException">The type could not be found in any PlugInModel DLL.</exception>
        [CanBeNull]
        private Type GetReflectedTypeFromAssembly([NotNull] string key, [NotNull] TypeCatalogEntry entry, bool throwExceptions)
        {
            // Type.GetType returns null, without throwing, for a name it cannot find; only then is
            // the plug-in used.
            Type reflectedType = Type.GetType(entry.TypeName);

            if (reflectedType == null && !string.IsNullOrEmpty(entry.PlugInRef))
            {
                Tracer.Verbose(
                    Namespace.TraceCategory,
                    "Loading type registered as '{0}' from plug-in '{1}'.",
                    key,
                    entry.PlugInRef);

                // Without a plug-in manager the result stays null even with Throw behavior; only a
                // warning is traced.
                if (this.PlugInManager == null)
                {
                    Tracer.Warning(Namespace.TraceCategory, "No plug-in manager available.");
                }
                else
                {
                    try
                    {
                        reflectedType = this.GetReflectedTypeFromPlugIn(key, entry);
                    }
                    catch (Exception ex) when (ex.IsCatchingAllowed())
                    {
                        // An exception that asks for a restart is always rethrown, whatever the
                        // caller's behavior setting.
                        if (ex.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
                        {
                            throw;
                        }

                        // With the non-throwing behavior the error is dropped and null is
                        // returned.
                        if (throwExceptions)
                        {
                            throw new TypeLoadException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.TypeResolveError, entry.TypeName), ex);
                        }                      
                    }
                }
            }

            return reflectedType;
        }

        /// <summary>
        /// Gets the reflected type of the given type name from a PlugInModel.
        /// </summary>
        /// <param name="catalogKey">The catalog key.</param>
        /// <param name="entry">The catalog entry describing the type.</param>
        /// <returns>The reflected type.</returns>
        /// <exception cref="TypeLoadException">The type could not be found in any PlugInModel DLL.</exception>
        [CanBeNull]
        private Type GetReflectedTypeFromPlugIn([NotNull] string catalogKey, [NotNull] TypeCatalogEntry entry)
        {
            Type reflectedType = null;
            // Loading a plug-in can register new catalog entries, so if the plug-in count changed
            // the lookup is run again through the public path.
            if (this.LoadPlugInIfNecessary(entry.PlugInRef, entry.ConfigurationContextRef))
            {
                Tracer.Verbose(
                    Namespace.TraceCategory,
                    "Type catalog modified while loading plug-in '{0}', so retry type resolution.",
                    entry.PlugInRef);
                // This call throws on failure and can recurse into plug-in loading; the plug-in is
                // active by then, so the inner call does not load it again.
                reflectedType = this.GetRegisteredType(catalogKey, false);
            }

            if (reflectedType == null)
            {
                // Only the part before the first comma is kept, for example "Ns.Car, CarLib"
                // becomes "Ns.Car", because plug-ins are searched by type name without the
                // assembly.
                string typeNameOnly = entry.TypeName.Split(',')[0];
                reflectedType = this.GetTypeBySearchingPlugIns(typeNameOnly, entry.PlugInRef);
            }

            return reflectedType;
        }

        /// <summary>
        /// Loads the plug in, if necessary.
        /// </summary>
        /// <param name="plugInName">Name of the plug in.</param>
        /// <param name="configurationContextRef">The name of the configuration context.</param>
        /// <returns><see langword="true"/>, if the number of plug-ins changed while loading,
        /// <see langword="false"/> otherwise.</returns>
        private bool LoadPlugInIfNecessary([NotNull] string plugInName, [CanBeNull] string configurationContextRef)
        {
            // This reads the cached field, not the property; the caller checked the property just
            // before, which fills the field.
            if (plugInManager.PlugIns.Get(plugInName) == null
                || !plugInManager.IsPlugInActive(plugInName))
            {
                // The count is taken before loading so the caller can tell whether the plug-in set
                // changed.
                int plugInCount = plugInManager.PlugIns.Count;
                Tracer.Verbose(
                    Namespace.TraceCategory,
                    "Loading plug-in '{0}' (configuration context = '{1}')",
                    plugInName,
                    configurationContextRef);

                IConfigurationContext configurationContext = null;
                if (configurationContextRef != null)
                {
                    // A context entry loads its plug-in within the same configuration context it
                    // came from; app entries pass null.
                    configurationContext = this.ConfigManager.GetConfigurationContext(configurationContextRef);
                }

                plugInManager.LoadPlugIn(configurationContext, plugInName);
                plugInManager.ActivatePlugIns();               
                // Loading a plug-in that was present but inactive leaves the count unchanged, so
                // no retry happens in that case.
                return plugInCount != plugInManager.PlugIns.Count;
            }

            return false;
        }

        /// <summary>
        /// Gets the type by searching in plug-ins.
        /// </summary>
        /// <param name="typeNameOnly">The type name without the assembly designation.</param>
        /// <param name="plugInName">Name of the plug-in.</param>
        /// <returns>The reflected type or <see langword="null"/>.</returns>
        [CanBeNull]
        private Type GetTypeBySearchingPlugIns([NotNull] string typeNameOnly, [NotNull] string plugInName)
        {
            Tracer.Verbose(Namespace.TraceCategory, "Scan plug-in '{0}' for type '{1}'.", plugInName, typeNameOnly);
            Type reflectedType = plugInManager.PlugIns.Get(plugInName).GetType(typeNameOnly);
            // The named plug-in is searched first; when it does not have the type, every loaded
            // plug-in is searched, and the first that has it wins.
            return reflectedType ?? this.GetTypeBySearchingAllPlugIns(typeNameOnly);
        }

        /// <summary>
        /// Gets the type by searching in all loaded plug-ins.
        /// </summary>
        /// <param name="typeNameOnly">The type name without the assembly designation.</param>
        /// <returns>The reflected type or <see langword="null"/>.</returns>
        [CanBeNull]
        private Type GetTypeBySearchingAllPlugIns([NotNull] string typeNameOnly)
        {
            Tracer.Verbose(Namespace.TraceCategory, "Scan all loaded plug-ins for type '{0}'.", typeNameOnly);
            foreach (IPlugInInfo plugInInfo in this.plugInManager.PlugIns)
            {
                Type reflectedType = plugInInfo.GetType(typeNameOnly);
                if (reflectedType != null)
                {
                    Tracer.Verbose(Namespace.TraceCategory, "Type '{0}' found in plug-in '{1}'.", typeNameOnly, plugInInfo.PlugInName);
                    return reflectedType;
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Determines whether this entry contains a resolved CLR type.
        /// </summary>
        /// <param name="key">The key referencing the entry.</param>
        /// <param name="reflectedType">The reflected type.</param>
        /// <returns><see langword="true"/> if the entry contains a resolved CLR type; 
        /// <see langword="false"/> otherwise.</returns>
        [Pure]
        private static bool FindRegisteredTypes(string key, [CanBeNull] Type reflectedType)
        {
            // Used by GetRegisteredTypes to pick only resolved entries.
            return reflectedType != null;
        }

        #region IDisposable Members
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> to release both managed and unmanaged resources; 
        /// <see langword="false"/> to release only unmanaged resources.
        /// </param>
        private void Dispose(bool disposing)
        {
            // A second Dispose does nothing.
            if (disposing && !disposed)
            {
                disposed = true;
                if (!workItemRef.IsDisposed && workItemRef.Value.Services != null)
                {
                    // Unsubscribing also covers the case where no configuration manager was ever
                    // added and the handler is still attached.
                    workItemRef.Value.Services.Added -= this.OnServiceAdded;                    
                }

                // The reference is released before the cached managers are cleared; any later
                // lookup sees it disposed and skips resolution.
                workItemRef.Dispose();
                this.plugInManager = null;
                this.configManager = null;
            }
        }

        /// <summary>
        /// See <see cref="IDisposable"/> for reference.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
        #endregion
    }
}
