namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Collections;
    using Diagnostics;
    using Diagnostics.Exceptions;
    using ObjectBuilder;
    using Properties;
    using ServiceModel;
    using Utility;
    using WorkItemModel;

    /// <summary>
    /// Represents a container for all sections read from or written to config stores with the ConfigurationManager. The cache consists of sections containing the database for <see cref="Section"/> objects,
    /// container for <see cref="ISectionHandler"/> objects, container for <see cref="IStorageProvider"/> objects,
    /// container to all <see cref="IStorageManagement"/> objects, sets of <see cref="ConfigurationContextSetupObserver"/> objects
    /// and the reader write lock for synchronization.
    /// </summary>
    internal sealed class ConfigurationManagerCache : IDisposable
    {
        /// <summary>
        /// The background observer wakes every 20 seconds; with a 40 second lease, an unused
        /// section is released between 40 and about 60 seconds after its last access.
        /// </summary>
        private const int CacheObserverSleepTimeInSeconds = 20; // Seconds
        /// <summary>
        /// A section counts as obsolete once its CreationTime is more than this many seconds before
        /// the observer's check; GetSection refreshes that time on every hit.
        /// </summary>
        private const int SectionLeaseTimeInSeconds = 40; // Seconds
        /// <summary>
        /// The observer only starts, and only keeps running, while more than this many sections are
        /// cached; at exactly 10 it stops or never starts.
        /// </summary>
        private const int NumberOfSectionsInCacheToStartOberserver = 10;
        private readonly ManagedObjectCollection<object> container;
        [NotNull]
        private readonly ConcurrentDictionary<string, Section> sectionCache = new ConcurrentDictionary<string, Section>();
        private readonly List<ConfigurationContextSetupObserver> configurationContextSetupObserverCache = new List<ConfigurationContextSetupObserver>();
        private bool cleanupCache;
        private WorkItem workItem;
        /// <summary>
        /// Set from the result of ThreadPool.QueueUserWorkItem and cleared when ObserveCache exits,
        /// so at most one observer is queued from StartCacheObserver at a time.
        /// </summary>
        private bool leaseTimeThreadIsRunning;
        private bool disposed;
        private XmlDocumentRepository documentRepository;

        // Newer environments like Windows 10 using Remote Desktop are not able to cope with the write-lock holding of 'XmlFileStorageProvider.LoadConfigurationSection()' which this could be used to work-around
        private readonly bool writerLockWithUpgrade = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationManagerCache"/> class.
        /// </summary>
        /// <param name="workItem">The owner work item for this <see cref="ConfigurationManager"/>.</param>
        [InjectionConstructor]
        public ConfigurationManagerCache
        (
            [ServiceDependency] WorkItem workItem
        )
        {
            this.workItem = workItem;
            // Dependencies registered here go into a locator layered over the work item's locator,
            // so they stay local to this cache's container and do not leak into the work item.
            IReadWriteLocator extLocatorForThreadSafeLocatorContainer = new Locator(workItem.InnerLocator);
            ILifetimeContainer extLifetimeForThreadSafeManagedObjectCollection = new LifetimeContainer();
            extLocatorForThreadSafeLocatorContainer.Add(typeof(ILifetimeContainer), extLifetimeForThreadSafeManagedObjectCollection);
            this.container = new ManagedObjectCollection<object>(extLifetimeForThreadSafeManagedObjectCollection, extLocatorForThreadSafeLocatorContainer, workItem.InnerBuilder, SearchMode.Local, null, null, workItem.Items);
            // Registers this cache so that objects built by the container, such as storage
            // providers, can have it injected; Dispose unregisters the same key from
            // workItem.Items.
            this.container.RegisterDependency(typeof(ConfigurationManagerCache), "configurationManagerCache", this);

            // GetEntryAssembly returns null when the process was not started from a managed
            // executable, so the marker-file check is skipped and upgradable writer locks stay on.
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            if (entryAssembly != null && !string.IsNullOrEmpty(entryAssembly.Location) 
                && File.Exists(Path.GetDirectoryName(entryAssembly.Location) + "\\writerLockWithUpgrade-disabled.txt"))
            {
                // A file next to the entry assembly switches DisposeSection from the upgradable
                // writer lock to a plain writer lock; only the file's existence matters, not its
                // content.
                this.writerLockWithUpgrade = false;
            }
        }

        /// <summary>
        /// Gets the exclusive reader writer lock object for synchronization. This is used for configuration synchronization and for section handler cache synchronization.
        /// </summary>
        [NotNull]
        public ReaderWriterLock Lock { get; } = new ReaderWriterLock();

        /// <summary>
        /// Gets/sets a value indicating whether to cleanup section cache by its lease timeout and last access time.
        /// </summary>
        public bool CleanupCache
        {
            [DebuggerStepThrough]
            get { return this.cleanupCache; }

            // The observer is started only on the transition from false to true; setting true
            // again leaves the already running observer alone.
            set
            {
                if (!this.cleanupCache && value)
                {
                    // StartCacheObserver does nothing while 10 or fewer sections are cached;
                    // AddSection retries it each time a section is added while cleanup is on.
                    this.StartCacheObserver();
                }

                this.cleanupCache = value;
            }
        }

        public XmlDocumentRepository DocumentRepository
        {
            // Created lazily on first use and shared by every XML-based provider and manager built
            // here, so they all work against one repository; Dispose releases it.
            get { return this.documentRepository ?? (this.documentRepository = new XmlDocumentRepository()); }
        }

        /// <summary> 
        /// Adds a <see cref="ConfigurationContextSetupObserver"/> handler to the cache.
        /// </summary>
        /// <param name="observer">
        /// The <see cref="ConfigurationContextSetupObserver"/> handler to add.
        /// </param>
        public void AddContextSetupObserver
        (
            ConfigurationContextSetupObserver observer
        )
        {
            lock (this.configurationContextSetupObserverCache)
            {
                this.configurationContextSetupObserverCache.Add(observer);
            }
        }

        /// <summary> 
        /// Returns all currently registered <see cref="ConfigurationContextSetupObserver"/> handlers.
        /// </summary>
        /// <returns>
        /// All currently registred <see cref="ConfigurationContextSetupObserver"/> handlers.
        /// </returns>
        public ICollection<ConfigurationContextSetupObserver> GetContextSetupObservers()
        {
            // The caller receives the live list rather than a copy, so enumerating it outside this
            // lock can race with AddContextSetupObserver.
            lock (this.configurationContextSetupObserverCache)
            {
                return this.configurationContextSetupObserverCache;
            }
        }

        /// <summary>
        /// Tries to find the <see cref="Section"/> object with the unique section key in this instance.
        /// </summary>
        /// <param name="sectionKey">The unique section key.</param>
        /// <returns>
        /// The found <see cref="Section"/> object or null.
        /// </returns>
        [CanBeNull]
        public Section GetSection
        (
            [NotNull] string sectionKey
        )
        {
            Section section;
            if (this.sectionCache.TryGetValue(sectionKey, out section))
            {
                // A cache hit renews the section's lease: CreationTime is used as the last-access
                // time by FindObsoleteSections.
                section.CreationTime = DateTime.UtcNow;
            }
            return section;
        }

        /// <summary>
        /// Adds a <see cref="Section"/> object with its unique section key to this instance.
        /// </summary>
        /// <param name="sectionKey">The unique section key to the <see cref="Section"/> object.</param>
        /// <param name="section">The <see cref="Section"/> object to add.</param>
        public void AddSection
        (
            [NotNull] string sectionKey,
            [NotNull] Section section
        )
        {
            section.CreationTime = DateTime.UtcNow;
            // When the key already exists, TryAdd leaves the existing section in place and
            // silently drops the new one, although the new one's CreationTime was already set.
            this.sectionCache.TryAdd(sectionKey, section);
            if (this.CleanupCache)
            {
                this.StartCacheObserver();
            }
        }

        /// <summary>
        /// Removes a <see cref="Section"/> object from this instance.
        /// </summary>
        /// <param name="section">The <see cref="Section"/> object to remove.</param>
        public void RemoveSection
        (
            [NotNull] Section section
        )
        {
            // The cache is keyed by string, so the section has to be found by a linear search on
            // reference identity; an unknown section is ignored.
            string sectionKey = null;
            foreach (KeyValuePair<string, Section> kvp in this.sectionCache)
            {
                if (kvp.Value == section)
                {
                    sectionKey = kvp.Key;
                    break;
                }
            }

            if (sectionKey != null)
            {
                Section sectionDupe;
                this.sectionCache.TryRemove(sectionKey, out sectionDupe);
            }
        }

        /// <summary>
        /// Adds a new <see cref="ISectionHandler"/> object of the specified type registering the component context to passed parameter ConfigurationContext
        /// and finally putting it in the object cache.
        /// </summary>
        /// <param name="handlerType">The type of the section handler to add.</param>
        /// <param name="componentContext">The component context all requests to this section handler will be made.</param>
        /// <returns>Returns a new <see cref="ISectionHandler"/> object.</returns>
        public ISectionHandler AddNewSectionHandler
        (
            Type handlerType,
            IConfigurationContext componentContext
        )
        {
            ISectionHandler sectionHandler;

            // The built-in handler types are created directly and never placed in the container,
            // which is why RemoveSectionHandler skips them.
            if (handlerType == typeof(XmlSectionHandler))
            {
                sectionHandler = new XmlSectionHandler(this.workItem);
            }
            else if (handlerType == typeof(BinarySectionHandler))
            {
                sectionHandler = new BinarySectionHandler();
            }
            else
            {
                // lock on a root of the work item tree to avoid deadlocks
                lock (this.workItem.InnerLocator)
                {
                    DependencyResolutionLocatorKey injectionConfigurationContextParameter = this.container.RegisterDependency(typeof(IConfigurationContext), "configurationContext", componentContext);
                    // A type that does not implement ISectionHandler yields null here, and the
                    // object it built remains in the container.
                    sectionHandler = this.container.AddNew(handlerType) as ISectionHandler;
                    this.container.UnregisterDependency(injectionConfigurationContextParameter);
                }
            }

            return sectionHandler;
        }

        /// <summary>
        /// Removes <see cref="ISectionHandler"/> from object cache.
        /// </summary>
        /// <param name="sectionHandler">The section handler to remove.</param>
        public void RemoveSectionHandler
        (
            ISectionHandler sectionHandler
        )
        {
            // Only container-built handlers are removed; instances of the two built-in types were
            // never added to the container.
            if (sectionHandler != null && sectionHandler.GetType() != typeof(XmlSectionHandler) && sectionHandler.GetType() != typeof(BinarySectionHandler))
            {
                this.container.Remove(sectionHandler);
            }
        }

        /// <summary>
        /// Adds a new <see cref="IStorageProvider"/> object of the specified Type, registering the component context to parameter ConfigurationContext
        /// and finaly putting it in the object cache.
        /// </summary>
        /// <param name="providerType">The type of the storage provider to add.</param>
        /// <param name="componentContext">The component context all requests to this storage provider will be made.</param>
        /// <returns>Returns a new <see cref="IStorageProvider"/> object.</returns>
        [SuppressMessage("Microsoft.Mobility", "CA1305", Justification = "int.ToString - use of jit variables will ensure correct causality.")]
        public IStorageProvider AddNewStorageProvider
        (
            Type providerType,
            IConfigurationContext componentContext
        )
        {
            string extTypeName = providerType.FullName;
            Tracer.Verbose(Namespace.TraceCategory, "Adding new StorageProvider: {0}", extTypeName);

            // Built-in providers are constructed directly and never enter the container; the list
            // of types exempted in RemoveStorageProvider must stay in step with this list.
            if (providerType == typeof(XmlFileStorageProvider))
            {
                return new XmlFileStorageProvider
                       {
                           DocumentRepository = this.DocumentRepository,
                           ConfigurationContext = componentContext
                       };
            }

            if (providerType == typeof(LargeXmlFileStorageProvider))
            {
                return new LargeXmlFileStorageProvider(componentContext, this.DocumentRepository);
            }

            if (providerType == typeof(AppConfigStorageProvider))
            {
                return new AppConfigStorageProvider();
            }

            if (providerType == typeof(SequenceStorageProvider))
            {
                return new SequenceStorageProvider(this)
                       {
                           ConfigurationContext = componentContext,
                           ConfigManager = this.workItem.Services.Get<IConfigurationManager>(),
                           TokenReplacer = this.workItem.Services.Get<Utility.ITokenReplacer>(),
                           TypeCatalog = this.workItem.Services.Get<ITypeCatalog>()
                       };
            }

            if (providerType == typeof(ResourceStreamStorageProvider))
            {
                return new ResourceStreamStorageProvider(this.workItem, this.DocumentRepository);
            }

            if (providerType == typeof(ContextBoundXmlFileStorageProvider))
            {
                return new ContextBoundXmlFileStorageProvider
                       {
                           DocumentRepository = this.DocumentRepository,
                           ConfigurationContext = componentContext
                       };
            }

            if (providerType == typeof(BinaryFileStorageProvider))
            {
                return new BinaryFileStorageProvider
                       {
                           ConfigurationContext = componentContext,
                           WorkItem = this.workItem
                       };
            }

            // These two providers are matched by full type name rather than by typeof, so this
            // assembly compiles without referencing their types.
            if ("Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider".Equals(extTypeName, StringComparison.Ordinal))
            {
                return (IStorageProvider)Activator.CreateInstance(providerType);
            }

            if ("Torderel.Framework.ConfigurationModel.XmlDBStorageProvider".Equals(extTypeName, StringComparison.Ordinal))
            {
                return (IStorageProvider)Activator.CreateInstance(providerType, new object[] { this.workItem });
            }

            // lock on a root of the work item tree to avoid deadlocks
            lock (this.workItem.InnerLocator)
            {
                DependencyResolutionLocatorKey injectionConfigurationContextParameter = this.container.RegisterDependency(typeof(IConfigurationContext), "configurationContext", componentContext);
                IStorageProvider storageProvider = this.container.AddNew(providerType) as IStorageProvider;
                this.container.UnregisterDependency(injectionConfigurationContextParameter);

                return storageProvider;
            }
        }

        /// <summary>
        /// Removes <see cref="IStorageProvider "/> from object cache.
        /// </summary>
        /// <param name="storageProvider">The storage provider to remove.</param>
        public void RemoveStorageProvider
        (
            IStorageProvider storageProvider
        )
        {
            if (storageProvider == null)
            {
                return;
            }

            Type storageProviderType = storageProvider.GetType();
            string fullName = storageProviderType.FullName;
            Debug.Assert(null != fullName, "fullName should not be null");

            // Providers built directly in AddNewStorageProvider are excluded here because they
            // were never added to the container.
            if (storageProviderType != typeof(XmlFileStorageProvider)
                && storageProviderType != typeof(AppConfigStorageProvider)
                && storageProviderType != typeof(LargeXmlFileStorageProvider)
                && storageProviderType != typeof(SequenceStorageProvider)
                && storageProviderType != typeof(ResourceStreamStorageProvider)
                && storageProviderType != typeof(ContextBoundXmlFileStorageProvider)
                && storageProviderType != typeof(BinaryFileStorageProvider)
                && !"Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider".Equals(fullName, StringComparison.Ordinal)
                && !"Torderel.Framework.ConfigurationModel.XmlDBStorageProvider".Equals(fullName, StringComparison.Ordinal))
            {
                this.container.Remove(storageProvider);
            }
        }

        /// <summary>
        /// Adds a new <see cref="IStorageManagement"/> object of the specified Type to object cache.
        /// </summary>
        /// <param name="managerType">The type of the storage manager to add.</param>
        /// <returns>Returns a new <see cref="IStorageManagement"/> object.</returns>
        public IStorageManagement AddNewStorageManagement
        (
            Type managerType
        )
        {
            IStorageManagement storageManagement;
            if (managerType == typeof(XmlFileStorageManager))
            {
                storageManagement = new XmlFileStorageManager(this.DocumentRepository);
            }
            else if ("Torderel.Framework.ConfigurationModel.XmlDBStorageManager".Equals(managerType.FullName, StringComparison.Ordinal))
            {
                storageManagement = (IStorageManagement)Activator.CreateInstance(managerType, new object[] { this.workItem });
            }
            else
            {
                // Unlike providers and handlers, no configuration context is injected here, and
                // the root lock is not taken.
                storageManagement = this.container.AddNew(managerType) as IStorageManagement;
            }
            return storageManagement;
        }

        /// <summary>
        /// Removes <see cref="IStorageManagement"/> from object cache.
        /// </summary>
        /// <param name="manager">The storage manager to remove.</param>
        public void RemoveStorageManagement
        (
            IStorageManagement manager
        )
        {
            // Mirrors AddNewStorageManagement: only container-built managers are removed.
            if (manager != null
                && manager.GetType() != typeof(XmlFileStorageManager)
                && !"Torderel.Framework.ConfigurationModel.XmlDBStorageManager".Equals(manager.GetType().FullName, StringComparison.Ordinal))
            {
                this.container.Remove(manager);
            }
        }

        private void StartCacheObserver()
        {
            // The check and the flag update are not atomic, so concurrent callers may both queue
            // an observer.
            if (!this.leaseTimeThreadIsRunning && this.sectionCache.Count > NumberOfSectionsInCacheToStartOberserver)
            {
                this.leaseTimeThreadIsRunning = ThreadPool.QueueUserWorkItem(this.ObserveCache);
            }
        }

        // this method is run in a separate thread(!), therefore an exception will terminate the whole process
        private void ObserveCache
        (
            object state
        )
        {
            Tracer.Verbose(Namespace.TraceCategory, "Cache observer started");

            try
            {
                // Lowest priority keeps cache cleanup from competing with request work.
                Thread.CurrentThread.Priority = ThreadPriority.Lowest;

                while (!this.disposed)
                {
                    Thread.Sleep(CacheObserverSleepTimeInSeconds * 1000);

                    // Checked again after the 20 second sleep, because Dispose may have happened
                    // while the thread slept.
                    if (this.disposed)
                    {
                        break;
                    }

                    // Ends the loop once the cache has shrunk to the threshold or below; the next
                    // AddSection made while cleanup is on starts a new observer.
                    if (this.sectionCache.Count <= NumberOfSectionsInCacheToStartOberserver)
                    {
                        Tracer.Verbose(Namespace.TraceCategory, "Cache not filled to the measuring line");
                        break; // observer exit
                    }

                    foreach (string sectionKey in this.FindObsoleteSections())
                    {
                        // Each section takes its own writer lock in DisposeSection, so the reader
                        // lock held in FindObsoleteSections has already been released.
                        this.DisposeSection(sectionKey);
                    }
                }
            }
            catch (ThreadAbortException extException)
            {
                Tracer.Warning(Namespace.TraceCategory, extException);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (SEHException)
            {
                // This exception might include exceptions from native code e.g. System.Data.SqlClient.
                throw;
            }
            catch (Exception ex)
            {
                // Intercepts undeclared exceptions and send auto-trace from inside this kernel back to the TRSM and/or local configured send-methods
                Tracer.ForceDefaultExceptionTraceAndSend(new ExceptionTraceAndSendInformation { Exception = ex });

                // This thread is running separatly, other exception would be unable to tracked otherwise.
                Tracer.Warning(Namespace.TraceCategory, ex);
            }

            // Reached on every non-fatal exit, so a later AddSection or CleanupCache set can start
            // a new observer.
            this.leaseTimeThreadIsRunning = false;
            Tracer.Verbose(Namespace.TraceCategory, "Cache observer stopped");
        }

        [NotNull]
        private IEnumerable<string> FindObsoleteSections()
        {
            List<string> sectionCacheKeysToBeDisposed = new List<string>();
            // A reader lock is enough here, since this method only collects keys; the disposing
            // happens afterwards under writer locks.
            using (ReaderLock timedReaderLock = ReaderLock.Create(this.Lock, "FindObsoleteSections", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 460))
            {
                // This is the cutoff time: with a 40 second lease, a section last touched at
                // 12:00:00 is obsolete at a check made after 12:00:40.
                DateTime utcNow = DateTime.UtcNow.Subtract(TimeSpan.FromSeconds(SectionLeaseTimeInSeconds));
                int index = 0;
                // A snapshot of the keys; an entry may vanish before it is indexed, which is why
                // KeyNotFoundException is caught and the key skipped.
                List<string> keys = new List<string>(this.sectionCache.Keys);
                while (index < keys.Count)
                {
                    Section section;
                    try
                    {
                        section = this.sectionCache[keys[index]];
                    }
                    catch (KeyNotFoundException extException)
                    {
                        Tracer.Write(
                                     Level.Error,
                                     Namespace.TraceCategory,
                                     extException,
                                     "KeyNotFoundException Error in FindObsoleteSections() in class ConfigurationManagerCache");
                        index++;
                        continue;
                    }

                    var context = section.Context as ConfigurationContext;
                    // Sections whose context is flagged NeverBeObsolete are never released by age.
                    if (context != null && context.NeverBeObsolete)
                    {
                        index++;
                        continue;
                    }

                    if (utcNow.CompareTo(section.CreationTime) > 0)
                    {
                        IControlCaching caching = section.StorageProvider as IControlCaching;
                        // A provider that reports IsLocked keeps its section in the cache even
                        // after the lease has expired.
                        if (!((caching != null) && caching.IsLocked))
                        {
                            sectionCacheKeysToBeDisposed.Add(keys[index]);
                        }
                    }

                    index++;
                }
            }

            Tracer.Verbose(Namespace.TraceCategory, "Obsolete sections found: {0}", sectionCacheKeysToBeDisposed.Count);
            return sectionCacheKeysToBeDisposed;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The repository is released only once, but the remaining steps run on every call
                // to Dispose.
                if (!this.disposed)
                {
                    if (this.documentRepository != null)
                    {
                        this.documentRepository.Dispose();
                        this.documentRepository = null;
                    }

                    this.disposed = true;
                }

                // A terminated work item has already torn down its items, so unregistering is
                // skipped then.
                if (this.workItem != null && this.workItem.Status != WorkItemStatus.Terminated)
                {
                    this.workItem.Items.UnregisterDependency(new DependencyResolutionLocatorKey(typeof(ConfigurationManagerCache), "configurationManagerCache"));
                }

                // Passing null matches only sections whose Context.Equals(null) holds; afterwards
                // every section is cleared regardless.
                this.DisposeAllSections(null);
                this.DisposeAllContainerItems();
                this.configurationContextSetupObserverCache.Clear();
                this.workItem = null;
            }
        }

        /// <summary>
        /// Removes <see cref="Section"/> from this cache.
        /// </summary>
        /// <param name="sectionKey">The unique section key to the item to remove. The item is disposed, if it is disposable.</param>
        public void DisposeSection
        (
            string sectionKey
        )
        {
            // Both branches perform identical cleanup and differ only in the kind of writer lock
            // taken.
            if (this.writerLockWithUpgrade)
            {
                using (WriterLock namedWriterUpgradeableLock = WriterLock.CreateWithUpgradableLock(this.Lock, "DisposeSection", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 574))
                {
                    // GetSection also renews CreationTime, which does not matter here because the
                    // section is removed below.
                    Section section = this.GetSection(sectionKey);
                    if (section != null)
                    {
                        if (section.SectionHandler != null)
                        {
                            // The handler is disposed before it is removed from the container and
                            // before the section's references to it are cleared.
                            CallDisposeIfDisposableItem(section.SectionHandler);
                            this.RemoveSectionHandler(section.SectionHandler);
                            section.SectionHandler = null;
                            section.SectionHandlerSetupKey = null;
                        }

                        if (section.StorageProvider != null)
                        {
                            CallDisposeIfDisposableItem(section.StorageProvider);
                            this.RemoveStorageProvider(section.StorageProvider);
                            section.StorageProvider = null;
                            section.StorageProviderSetupKey = null;
                        }

                        this.RemoveSection(section);
                    }
                }
            }
            else
            {
                using (WriterLock namedWriterUpgradeableLock = WriterLock.Create(this.Lock, "DisposeSection", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 605))
                {
                    Section section = this.GetSection(sectionKey);
                    if (section != null)
                    {
                        if (section.SectionHandler != null)
                        {
                            CallDisposeIfDisposableItem(section.SectionHandler);
                            this.RemoveSectionHandler(section.SectionHandler);
                            section.SectionHandler = null;
                            section.SectionHandlerSetupKey = null;
                        }

                        if (section.StorageProvider != null)
                        {
                            CallDisposeIfDisposableItem(section.StorageProvider);
                            this.RemoveStorageProvider(section.StorageProvider);
                            section.StorageProvider = null;
                            section.StorageProviderSetupKey = null;
                        }

                        this.RemoveSection(section);
                    }
                }
            }
        }

        /// <summary>
        /// Removes all this sections from this cache. Disposes each item in the section if it is disposable.
        /// </summary>
        /// <param name="componentContext">The component context for which all its sections are to delete.</param>
        public void DisposeAllSections
        (
            IConfigurationContext componentContext
        )
        {
            using (WriterLock.Create(this.Lock, "DisposeAllSections", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 645))
            {
                // Iterates over a copy because DisposeSection removes entries from the cache
                // during the loop.
                foreach (KeyValuePair<string, Section> kvp in new Dictionary<string, Section>(this.sectionCache))
                {
                    // Context.Equals is called on each section, so a section with a null Context
                    // throws here.
                    if (kvp.Value.Context.Equals(componentContext))
                    {
                        this.DisposeSection(kvp.Key);
                    }
                }

                // With a null context, as passed by Dispose, every section is dropped, but only
                // those that matched were disposed.
                if (componentContext == null)
                {
                    this.sectionCache.Clear();
                }
            }
        }

        /// <summary>
        /// Removes retrieved/buffered <see cref="ISectionHandler"/> from this cache.
        /// </summary>
        /// <param name="componentContext">The component context for which the section handler is to delete.</param>
        /// <param name="name">The name of the section handler to delete.</param>
        public void DisposeSectionHandler
        (
            IConfigurationContext componentContext,
            string name
        )
        {
            using (WriterLock.Create(this.Lock, "DisposeSectionHandler", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 668))
            {
                foreach (Section section in this.sectionCache.Values)
                {
                    // Matched by ordinal setup-key name; the section itself stays cached with no
                    // handler.
                    if (section.Context.Equals(componentContext) && name.Equals(section.SectionHandlerSetupKey, StringComparison.Ordinal))
                    {
                        CallDisposeIfDisposableItem(section.SectionHandler);
                        this.RemoveSectionHandler(section.SectionHandler);
                        section.SectionHandler = null;
                        section.SectionHandlerSetupKey = null;
                    }
                }
            }
        }

        /// <summary>
        /// Removes all retrieved/buffered <see cref="ISectionHandler"/>s from this cache.
        /// </summary>
        /// <param name="componentContext">The component context for which the section handlers are to delete.</param>
        public void DisposeAllSectionHandlers
        (
            IConfigurationContext componentContext
        )
        {
            using (WriterLock.Create(this.Lock, "DisposeAllSectionHandlers", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 697))
            {
                // Sections keep their entries; only handlers belonging to this context are
                // released.
                foreach (Section section in this.sectionCache.Values)
                {
                    if (section.Context.Equals(componentContext) && section.SectionHandler != null)
                    {
                        CallDisposeIfDisposableItem(section.SectionHandler);
                        this.RemoveSectionHandler(section.SectionHandler);
                        section.SectionHandler = null;
                        section.SectionHandlerSetupKey = null;
                    }
                }
            }
        }

        /// <summary>
        /// Removes retrieved/buffered <see cref="IStorageProvider"/> from this cache.
        /// </summary>
        /// <param name="componentContext">The component context for which the storage provider is to delete.</param>
        /// <param name="name">The name of the storage provider to delete.</param>
        public void DisposeStorageProvider
        (
            IConfigurationContext componentContext,
            string name
        )
        {
            using (WriterLock.Create(this.Lock, "DisposeStorageProvider", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 729))
            {
                foreach (Section section in this.sectionCache.Values)
                {
                    // The section stays cached with no provider, and its storage provider setup
                    // key is cleared.
                    if (section.Context.Equals(componentContext) && name.Equals(section.StorageProviderSetupKey, StringComparison.Ordinal))
                    {
                        CallDisposeIfDisposableItem(section.StorageProvider);
                        this.RemoveStorageProvider(section.StorageProvider);
                        section.StorageProvider = null;
                        section.StorageProviderSetupKey = null;
                    }
                }
            }
        }

        /// <summary>
        /// Removes all retrieved/buffered <see cref="IStorageProvider"/> from this cache.
        /// </summary>
        /// <param name="componentContext">The component context for which the storage providers are to delete.</param>
        public void DisposeAllStorageProviders
        (
            IConfigurationContext componentContext
        )
        {
            using (WriterLock.Create(this.Lock, "DisposeAllStorageProviders", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 758))
            {
                foreach (Section section in this.sectionCache.Values)
                {
                    if (section.Context.Equals(componentContext) && section.StorageProvider != null)
                    {
                        CallDisposeIfDisposableItem(section.StorageProvider);
                        this.RemoveStorageProvider(section.StorageProvider);
                        section.StorageProvider = null;
                        section.StorageProviderSetupKey = null;
                    }
                }
            }
        }

        private static void CallDisposeIfDisposableItem
        (
            object item
        )
        {
            IDisposable caller = item as IDisposable;
            if (caller != null)
            {
                caller.Dispose();
            }
        }

        /// <summary>
        /// Disposes everything the container built, except this cache itself, which is registered
        /// in the container; skipping it avoids re-entering Dispose.
        /// </summary>
        private void DisposeAllContainerItems()
        {
            using (WriterLock.Create(this.Lock, "DisposeAllContainerItems", "C:\\WKSP\\WORK\\SRC\\BASE\\SOLVERIA\\Core\\MicroKernel\\ConfigurationModel\\ConfigurationManagerCache.cs", 787))
            {
                // A copy, because Remove modifies the container during the loop.
                List<KeyValuePair<string, object>> keyValuePairs = new List<KeyValuePair<string, object>>(this.container);

                foreach (KeyValuePair<string, object> kvp in keyValuePairs)
                {
                    if (kvp.Value != this)
                    {
                        CallDisposeIfDisposableItem(kvp.Value);
                    }

                    this.container.Remove(kvp.Value);
                }
            }
        }
    }
}
