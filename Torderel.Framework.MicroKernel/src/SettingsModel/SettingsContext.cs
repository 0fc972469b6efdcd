using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using WorkItem = Torderel.Framework.WorkItemModel.WorkItem;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.Properties;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// One settings context: reads, writes and removes settings across its configuration contexts,
    /// caching reads when enabled and batching writes behind storage locks.
    /// </summary>
    internal sealed class SettingsContext : ISettingsContext, IKeyedObject, IBuilderAware, IDisposable
    {
        /// <summary>
        /// Gets the token replacer.
        /// </summary>
        /// <value>
        /// The token replacer.
        /// </value>
        [ServiceDependency(Required = false)]
        public ITokenReplacer TokenReplacer
        {
            get
            {
                return tokenReplacer;
            }
            set
            {
                tokenReplacer = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the settings context.
        /// </summary>
        /// <value>The name of the settings context.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the settings context.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// A set of additional properties provided in the property file creation process
        /// Can be used to put user defined data in the context
        /// paramers need to be set with name = "customParameters" type = "dictionary"
        /// </summary>
        [Dependency(Name = "customParameters")]
        public IDictionary<string, string> CustomParameters
        {
            get
            {
                return customParameters;
            }
            set
            {
                // A null dictionary throws here; the read cache turns on only for the exact string
                // "true".
                customParameters = value;
                if (customParameters.ContainsKey("cache"))
                {
                    readCacheEnabled = customParameters["cache"] == "true";
                }
                else
                {
                    readCacheEnabled = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the fallback settings context key.
        /// </summary>
        /// <value>The fallback settings context key.</value>
        public string FallbackSettingsContextKey { get; set; }

        /// <summary>
        /// Tries to read settings of type <paramref name="settingsType"/> and
        /// identified by <paramref name="settingsKey"/>. The metadata (<paramref name="metadata"/>) can be null.
        /// </summary>
        /// <param name="settingsKey">The key used to identify the settings.</param>
        /// <param name="settingsType">The type of the settings to read.</param>
        /// <param name="settings">The settings read.</param>
        /// <param name="metadata">Metadata associated to the settings.</param>
        /// <returns>Settings found or not.</returns>
        public bool TryReadSettings( string settingsKey, Type settingsType, out ISettings settings, out IDictionary<string, string> metadata )
        {
            Guard.ObjectAlreadyDisposed( disposed, GetType(), Key, disposeCallStack );
            Guard.ArgumentNotNullOrEmptyString( settingsKey, "settingsKey" );
            Guard.ArgumentNotNull( settingsType, "settingsType" );

            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') --> Try read settings '{1}' of type '{2}'.", Key, settingsKey, settingsType);

            object settingsObject = null;
            bool settingsFound = false;

            // All state below, including both caches, is guarded by the work item's locator lock.
            lock ( workItem.InnerLocator )
            {
                metadata = null;
                settings = null;
                var cacheKey = BuildCacheKey(settingsKey, settingsType);
                if (readCache.ContainsKey(cacheKey))
                {
                    var readCacheElement = readCache[cacheKey];
                    // Entries marked not cacheable are skipped and read again from the
                    // configuration files.
                    if (readCacheElement.Cacheable)
                    {
                        readCacheHitCount++;
                        metadata = readCacheElement.Metadata;
                        settings = readCacheElement.GetSettingsCopy();
                        // Returns the cached found-flag, so a cached miss is answered without
                        // touching the files.
                        return readCacheElement.SettingsFound;
                    }
                }
                // Must be set before reading, so tokens in paths resolve to this context.
                SetSettingsTokenProviderValues();
                foreach (var configurationContext in configurationContexts)
                {
                    try
                    {
                        // The first configuration context that returns a non-null object wins.
                        settingsFound = configurationManager.TryRead( settingsType, out settingsObject, settingsKey, null, configurationContext, out metadata) && settingsObject != null;
                    }
                    catch ( OutOfMemoryException )
                    {
                        throw;
                    }
                    catch ( AccessViolationException )
                    {
                        throw;
                    }
                    catch ( SEHException )
                    {
                        throw;
                    }
                    catch ( Exception exception )
                    {
                        Tracer.Error(Namespace.TraceCategory, exception, string.Format("(SC '{0}')Error reading settings", Key));
                        // A failing context aborts the whole read and caches nothing, even if
                        // later contexts could serve it.
                        return false;
                    }

                    if ( settingsFound )
                    {
                        // Settings found, break here
                        break;
                    }
                }
                settings = settingsObject as ISettings;
                UpdateReadCache(settingsKey, settingsType, settingsFound, settings, metadata);
            }

            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') <-- Try read settings '{1}' of type '{2}': {3}found.", Key, settingsKey, settingsType, settingsFound ? string.Empty :"NOT ");

            return settingsFound;
        }

        private void UpdateReadCache(string settingsKey, Type settingsType, bool settingsFound, ISettings settings, IDictionary<string, string> metadata)
        {
            // The disabled check sits here, so entries are added only while caching is enabled,
            // yet lookups in TryReadSettings run regardless.
            if (!readCacheEnabled)
                return;
            var cacheKey = BuildCacheKey(settingsKey, settingsType);
            if (readCache.ContainsKey(cacheKey))
            {
                var cacheElement = readCache[cacheKey];
                cacheElement.Settings = settings;
                cacheElement.Metadata = metadata;
                cacheElement.SettingsFound = settingsFound;
            }
            else
            {
                // The miss is counted only when a new entry is created, not when an existing entry
                // is refreshed.
                readCacheMissCount++;
                readCache.Add(cacheKey, new SettingsCacheElement(settings, settingsKey, settingsType, metadata, settingsFound));
            }
        }

        /// <summary>
        /// Tries to write settings of type <paramref name="settingsType"/> and
        /// identified by <paramref name="settingsKey"/> with the specified <paramref name="metadata"/>.
        /// </summary>
        /// <param name="settingsKey">The key used to identify the settings.</param>
        /// <param name="settings">The settings to be written.</param>
        /// <param name="metadata">Metadata associated to the settings.</param>
        /// <returns>Write settings result.</returns>
        public bool WriteSettings( string settingsKey, ISettings settings, IDictionary<string, string> metadata )
        {
            Guard.ObjectAlreadyDisposed( disposed, GetType(), Key, disposeCallStack );
            Guard.ArgumentNotNull( settings, "settings" );

            lock ( workItem.InnerLocator )
            {
                // Locks the storages and pushes back the flush deadline before anything is
                // written.
                OpenWriteCache();
                SetSettingsTokenProviderValues();
                // The cache is updated before the write; if no context takes the type, the cache
                // still holds the new value.
                UpdateReadCache(settingsKey, settings.GetType(), true, settings, metadata);
                // Only the first context that defines a section for the type receives the write;
                // the loop returns after one pass.
                foreach (var configurationContext in configurationContexts.Where(item => configurationManager.IsSectionDefined(item, settings.GetType().FullName)))
                {
                    Tracer.Information(Namespace.TraceCategory, "(SC '{0}') Writing settings '{1}' of type '{2}' in configuration context '{3}'",
                        Key, settingsKey, settings.GetType(), configurationContext.Key);
                    configurationManager.Write(settings.GetType(), settings, settingsKey, null, configurationContext, metadata);
                    return true;
                }
            }

            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') No configuration context supports writing settings '{1}' of type '{2}'",
                        Key, settingsKey, settings.GetType());

            return false;
        }

        /// <summary>
        /// Deletes the settings identified by <paramref name="settingsKey"/> 
        /// and <paramref name="settingsType"/>
        /// </summary>
        /// <param name="settingsKey">The key used to identify the settings.</param>
        /// <param name="settingsType">Type of the settings to remove.</param>
        /// <returns>True if settings were removed successfully.</returns>
        public bool RemoveSettings( string settingsKey, Type settingsType )
        {
            Guard.ObjectAlreadyDisposed( disposed, GetType(), Key, disposeCallStack );
            Guard.ArgumentNotNullOrEmptyString( settingsKey, "settingsKey" );
            Guard.ArgumentNotNull( settingsType, "settingsType" );

            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') Removing settings '{1}' of type '{2}'", Key, settingsKey, settingsType );

           var returnValue = false;

            lock ( workItem.InnerLocator )
            {
                OpenWriteCache();
                SetSettingsTokenProviderValues();
                foreach (var configurationContext in configurationContexts.Where(item => configurationManager.IsSectionDefined(item, settingsType.FullName)))
                {
                    // Writing null removes the entry in every context that defines the type, not
                    // just the first.
                    configurationManager.Write(settingsType, null, settingsKey, configurationContext);
                    returnValue = true;
                }
                // The cache entry is dropped, so the next read goes back to the files.
                if (readCacheEnabled && readCache.ContainsKey(BuildCacheKey(settingsKey, settingsType)))
                {
                    if (Tracer.IsTracingEnabled())
                    {
                        var element = readCache[BuildCacheKey(settingsKey, settingsType)];
                        Tracer.Information(Namespace.TraceCategory, "(SC '{0}') {3} Hit(s) and {4} ReWritten(s) of settings '{1}', type: '{2}'",
                                                                    Key, element.SettingsKey, element.SettingsType, element.HitCount, element.RewrittenCount);
                    }
                    readCache.Remove(BuildCacheKey(settingsKey, settingsType));
                }
            }

           return returnValue;
        }

        /// <summary>
        /// Removes all settings in the settings context
        /// </summary>
        /// <returns>Settings flush result.</returns>
        public bool RemoveAllSettings()
        {
            Guard.ObjectAlreadyDisposed( disposed, GetType(), Key, disposeCallStack );

            lock ( workItem.InnerLocator )
            {
                Tracer.Information(Namespace.TraceCategory, "SettingsContext '{0}': Removing all settings.", Key);
                TraceReadCacheStatistics();
                // Pending writes are flushed and storages unlocked before clearing them.
                FlushWriteCache();
                SetSettingsTokenProviderValues();
                foreach (var configurationContext in configurationContexts)
                {
                    configurationStorageManager.ClearConfigurationContextStorages(configurationContext);
                }
                if (readCacheEnabled)
                {
                    readCache.Clear();
                    readCache = new Dictionary<string, SettingsCacheElement>();
                }
            }

            return true;
        }

        public bool IsTypeHandled(Type settingsType)
        {
            Guard.ObjectAlreadyDisposed( disposed, GetType(), Key, disposeCallStack );
            Guard.ArgumentNotNull( settingsType, "settingsType" );

            if (configurationContexts.Any(item => configurationManager.IsSectionDefined(item, settingsType.FullName)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the key of the settings context.
        /// </summary>
        /// <value>
        /// The settings context key.
        /// </value>
        public string Key { get; private set; }

        /// <summary>
        /// Resolved lazily from the manager; it stays null if the service is not a SettingsManager,
        /// and SetSettingsTokenProviderValues then throws.
        /// </summary>
        private SettingsTokenProvider SettingsTokenProvider
        {
            get
            {
                if (settingsTokenProvider == null)
                {
                    var settingsManager = workItem.Services.Get<ISettingsManager>() as SettingsManager;
                    if (settingsManager != null)
                    {
                        settingsTokenProvider = settingsManager.SettingsTokenProvider;
                    }
                }
                return settingsTokenProvider;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContext"/> class.
        /// </summary>
        /// <param name="configurationManager">The configuration manager.</param>
        /// <param name="configurationStorageManager">The configuration storage manager.</param>
        /// <param name="workItem">The work item.</param>
        [InjectionConstructor]
        public SettingsContext(
            [ServiceDependency] IConfigurationManager configurationManager, 
            [ServiceDependency] IConfigurationStorageManager configurationStorageManager, 
            [ServiceDependency] WorkItem workItem )
        {
            this.configurationManager = configurationManager;
            this.configurationStorageManager = configurationStorageManager;
            this.workItem = workItem;
        }

        /// <summary>
        /// Fires when <see cref="FlushWriteCache"/> has completed.
        /// </summary>
        public event EventHandler<SettingsContextFlushedEventArgs> Flushed;

        /// <summary>
        /// Called once built up to inform the actual type about it's key, so that
        /// it can keep track also without having the key as a dependency
        /// </summary>
        /// <param name="id">The key the settings context was built up with.</param>
        public void OnBuiltUp( string id )
        {
            // The key must be set first, because the configuration context key is built from it.
            Key = id;
            AddConfigurationContext(customParameters);
        }

        /// <summary>
        /// Called just before the object is destroyed.
        /// </summary>
        public void OnTearingDown()
        {
        }

        /// <summary>
        /// If the write cache was not open before, opens the write cache by locking all configuration context
        /// storages. Restarts the cache art timer.
        /// </summary>
        private void OpenWriteCache()
        {
            // Every write pushes the deadline 500 ms past now, so the flush happens only after 500
            // ms with no writes.
            writeCacheFlushTime = DateTime.UtcNow.AddMilliseconds( DelayedFlushCacheInterval );
            if ( writeCacheFlushed )
            {
                Tracer.Information(Namespace.TraceCategory, "(SC '{0}') Opening write cache.", Key);
                if ( !writeCacheFlushObserverThreadActive )
                {
                    writeCacheFlushObserverThreadActive = true;
                    // If queuing fails, storages stay unlocked and writes go straight through.
                    if (!ThreadPool.QueueUserWorkItem( WriteCacheObserverThreadFunction, this ))
                    {
                        writeCacheFlushObserverThreadActive = false;
                    }
                }

                if (writeCacheFlushObserverThreadActive)
                {
                    Tracer.Information(Namespace.TraceCategory, "(SC '{0}') WriteCacheObserverThread started.", Key);
                    foreach (var configurationContext in configurationContexts)
                    {
                        // Locking keeps writes in memory until FlushWriteCache unlocks the
                        // storages.
                        configurationStorageManager.LockConfigurationContextStorages(configurationContext);
                    }
                    writeCacheFlushed = false;
                }
                else
                {
                    Tracer.Information(Namespace.TraceCategory, "(SC '{0}') WriteCacheObserverThread could not be started. Writing settings with no caching enabled.", Key);
                }
            }
            else
            {
                Tracer.Information(Namespace.TraceCategory, "(SC '{0}') Opening write cache. (Cache was already active)", Key);
            }
        }

        private void FlushWriteCacheSuppressingExceptions()
        {
            try
            {
                FlushWriteCache();
            }
            catch ( Exception exception )
            {
                // Runs on the observer thread or during dispose, where an exception would go
                // unobserved or escape.
                Tracer.ForceDefaultExceptionTraceAndSend( new ExceptionTraceAndSendInformation{Exception = exception} );
                Tracer.ErrorException( Namespace.TraceCategory, exception );
            }
        }

        /// <summary>
        /// If the write cache is open, write cache is flushed and closed by releasing locks on the configuration 
        /// context storages.
        /// </summary>
        private void FlushWriteCache()
        {
            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') --> Flushing write cache (Thread: {1}, waiting for lock)", Key, Thread.CurrentThread.ManagedThreadId);
            // An unlocked fast check; the check is repeated inside the lock.
            if (writeCacheFlushed)
            {
                Tracer.Information(Namespace.TraceCategory, "(SC '{0}') --> Cache already flushed (Thread: {1})", Key, Thread.CurrentThread.ManagedThreadId);
                return;
            }
            lock ( workItem.InnerLocator )
            {
                if (!writeCacheFlushed)
                {
                    Tracer.Information(Namespace.TraceCategory, "(SC '{0}') Flushing write cache. (Thread: {1})", Key, Thread.CurrentThread.ManagedThreadId);
                    SetSettingsTokenProviderValues();
                    foreach (var configurationContext in configurationContexts)
                    {
                        // Unlocking the storages writes the batched changes out.
                        configurationStorageManager.UnlockConfigurationContextStorages(configurationContext);
                    }
                    writeCacheFlushed = true;
                    RaiseSettingsContextFlushed();
                    Tracer.Information(Namespace.TraceCategory, "(SC '{0}') <-- Flushing write cache finished. (Thread: {1})", Key, Thread.CurrentThread.ManagedThreadId);
                }
                else
                {
                    Tracer.Information(Namespace.TraceCategory, "(SC '{0}') <-- Flushing write cache not necessary. (Thread: {1})", Key, Thread.CurrentThread.ManagedThreadId);
                }
            }
        }

        private void SetSettingsTokenProviderValues()
        {
            SettingsTokenProvider.CurrentSettingsContextKey = Key;
            SettingsTokenProvider.CurrentSettingsContextName = Name;
        }

        private void RaiseSettingsContextFlushed()
        {
            var handler = Flushed;
            if (handler != null)
            {
                handler(this, new SettingsContextFlushedEventArgs(Key));
            }
        }

        private static string BuildCacheKey(string settingsKey, Type settingsType)
        {
            // Example: type "A.B" and key "x" give "A.B_x". Different pairs can give the same key
            // when their type name and key contain underscores.
            return settingsType.FullName + "_" + settingsKey;
        }

        private static void WriteCacheObserverThreadFunction( object observedSettingsContext )
        {
            var settingsContext = observedSettingsContext as SettingsContext;
            if ( settingsContext == null )
            {
                return;
            }
            // To avoid that changes get lost, don't mark the thread as "background thread"
            Thread.CurrentThread.IsBackground = false;
            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') WriteCacheObserverThreadStarted. ThreadID: {1}. BackgroundThread: {2}", settingsContext.Key, Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.IsBackground);
            while ( settingsContext.writeCacheFlushObserverThreadActive )
            {
                // The deadline is checked every 500 ms, so a flush comes between 500 and about
                // 1000 ms after the last write.
                Thread.Sleep(DelayedFlushCacheInterval);
                if ( settingsContext.disposed )
                {
                    return;
                }
                if ( settingsContext.writeCacheFlushObserverThreadActive )
                {
                    var flushTime = settingsContext.writeCacheFlushTime;
                    if ( flushTime < DateTime.UtcNow )
                    {
                        Tracer.Information(Namespace.TraceCategory, "(SC '{0}') WriteCacheObserverThread: Delayed write time expired.", settingsContext.Key);
                        settingsContext.FlushWriteCacheSuppressingExceptions();
                        // Cleared under the lock, unless a write reopened the cache after the
                        // flush, so the next OpenWriteCache queues a new observer.
                        var observedWorkItem = settingsContext.workItem;
                        if (observedWorkItem != null)
                        {
                            lock (observedWorkItem.InnerLocator)
                            {
                                if (settingsContext.writeCacheFlushed || settingsContext.writeCacheFlushTime == flushTime)
                                {
                                    settingsContext.writeCacheFlushObserverThreadActive = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        Tracer.Information(Namespace.TraceCategory, "(SC '{0}') WriteCacheObserverThread: Another round. Now: {2}, Flush: {1} ", settingsContext.Key, settingsContext.writeCacheFlushTime, DateTime.UtcNow.Ticks);
                    }
                }
            }
        }

        internal void AddConfigurationContext(IDictionary<string, string> configurationContextCustomParameters)
        {
            string location;
            if (!configurationContextCustomParameters.TryGetValue("location", out location))
            {
                // A "location" parameter is required for each configuration context.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.SettingsModel_DefaultSettingsContextLocationMissing));
            }
            
            lock (workItem.InnerLocator)
            {
                if (tokenReplacer != null)
                {
                    location = tokenReplacer.ReplaceTokens(location, null);
                }

                // A GUID suffix keeps configuration context keys unique when one context adds
                // several locations.
                var configurationContext = new ConfigurationContext(Key + "_" + Guid.NewGuid().ToString(), new XmlConfigProfile(location), null);
                configurationContext.NeverBeObsolete = true;
                configurationContexts.Add(configurationContext);
                Tracer.Information(Namespace.TraceCategory, "(SC '{0}') Added ConfigurationContext '{1}' from location '{2}'",Key, configurationContext.Key, location);
            }
        }

        private void TraceReadCacheStatistics()
        {
            if (!readCacheEnabled)
                return;

            if (!Tracer.IsTracingEnabled())
                return;

            Tracer.Information(Namespace.TraceCategory, "(SC '{0}') ReadCacheStatistics: {1} Hit(s) and {2} Miss(es).", Key, readCacheHitCount, readCacheMissCount);
            foreach (var element in readCache.Values)
            {
                Tracer.Information(Namespace.TraceCategory, "(SC '{0}') {3} Hit(s) and {4} ReWritten(s) of {5}settings '{1}', type: '{2}'",
                    Key, element.SettingsKey, element.SettingsType, element.HitCount, element.RewrittenCount, element.SettingsFound ? string.Empty : "not found ");
            }
        }

        // Flush the write cache on dispose
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Captured so that later calls through the Guard report where the object was disposed.
            disposeCallStack = new StackTraceSnapshot(true);

            TraceReadCacheStatistics();
            // Stops the observer before the final flush, so it does not flush a second time.
            writeCacheFlushObserverThreadActive = false;
            // Flush all cached settings
            FlushWriteCacheSuppressingExceptions();
            readCache = null;

            disposed = true;

            workItem = null;
            configurationManager = null;
            configurationContexts = null;
            configurationStorageManager = null;
            settingsTokenProvider = null;
            tokenReplacer = null;

            GC.SuppressFinalize( this );
        }

        private List<IConfigurationContext> configurationContexts = new List<IConfigurationContext>();
        private bool disposed = false;
        private bool writeCacheFlushed = true;
        private Dictionary<string, SettingsCacheElement> readCache = new Dictionary<string, SettingsCacheElement>();

        private IConfigurationManager configurationManager;
        private IConfigurationStorageManager configurationStorageManager;

        private IDictionary<string, string> customParameters;
        private ITokenReplacer tokenReplacer;
        private WorkItem workItem;

        // Used internally to resolve the settingsTokens
        private SettingsTokenProvider settingsTokenProvider;

        // Simply used for debugging
        private StackTraceSnapshot disposeCallStack;

        private DateTime writeCacheFlushTime;

        /// <summary>
        /// Milliseconds; used both as the idle delay and as the observer's poll period.
        /// </summary>
        private const int DelayedFlushCacheInterval = 500;
        /// <summary>
        /// Volatile, because the observer thread reads it while other threads write it.
        /// </summary>
        private volatile bool writeCacheFlushObserverThreadActive;
        private bool readCacheEnabled;
        private long readCacheHitCount;
        private long readCacheMissCount;
    }
}
