namespace Torderel.Framework.SettingsModel
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Collections.Concurrent;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using Torderel.Framework.Collections;
  using Torderel.Framework.ConfigurationModel;
  using Torderel.Framework.Diagnostics.RealTimeTracing;
  using Torderel.Framework.EventModel;
  using Torderel.Framework.Diagnostics;
  using Torderel.Framework.Diagnostics.Exceptions;
  using Torderel.Framework.ObjectBuilder;
  using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;
  using Torderel.Framework.ServiceModel;
  using Torderel.Framework.Utility;
  using Torderel.Framework.WorkItemModel;

  /// <summary>
  /// Implementation of interface <see cref="ISettingsManager" />.
  /// </summary>
  [DebuggerTypeProxy(typeof(SettingsManager.SettingsManagerDebuggerTypeProxy))]
  public sealed class SettingsManager : ISettingsManager, IDisposable
  {
    /// <summary>
    /// Shared with the work item's inner locator rather than a private object, so code that locks
    /// on SyncRoot or on the locator serializes with every operation here.
    /// </summary>
    private readonly object globalLockObject;
    private bool disposed;
    /// <summary>
    /// Cached settings keyed by NormalizeSettingsKey, so the same settings key may exist once per
    /// context and type.
    /// </summary>
    private IDictionary<string, SettingsInfo> loadedSettings;
    /// <summary>
    /// Settings contexts by their key; every public operation that takes a context key guards
    /// against a key missing from this map.
    /// </summary>
    private IDictionary<string, SettingsContextInfo> loadedSettingsContexts;
    /// <summary>
    /// Null until a context is first made active, and again after the active context is removed or
    /// this manager is disposed.
    /// </summary>
    [CanBeNull]
    private ISettingsContext activeSettingsContext;
    private WorkItem workItem;
    private ITypeCatalog typeCatalog;
    private readonly ITokenReplacer tokenReplacer;

    /// <summary>
    /// Gets a lock object that can be used to synchronize thread access to SettingsManager.
    /// </summary>
    public object SyncRoot
    {
      get { return globalLockObject; }
    }

    internal SettingsTokenProvider SettingsTokenProvider { get; private set; }

    /// <summary>
    /// Invoked whenever a configuration section of type SettingsManagerSetup is added, so contexts
    /// declared in later configuration are loaded as well.
    /// </summary>
    [OnSectionAddedFilteredByType(typeof(SettingsManagerSetup))]
    /// <summary>
    /// Checks the Context
    /// </summary>
    public void OnConfigurationContextAdded(object sender, SectionAddedEventArgs eventArgs)
    {
      IConfigurationManager configurationManagerService = sender as IConfigurationManager;
      // Events raised by anything other than a configuration manager are ignored without error.
      if (configurationManagerService == null)
      {
        return;
      }

      Guard.ArgumentNotNull(eventArgs, "eventArgs");

      SettingsManagerSetup setup;
      // LoadSetup runs only when the section could be read; a failed read leaves the current
      // contexts untouched.
      if (configurationManagerService.TryRead(out setup, eventArgs.ConfigurationContext))
      {
        lock (this.globalLockObject)
        {
          this.LoadSetup(setup);
        }
      }
    }

    [InjectionConstructor]
    public SettingsManager(
      [ServiceDependency] [NotNull] WorkItem workItem,
      [ServiceDependency] [NotNull] ITypeCatalog typeCatalog,
      [ServiceDependency] [NotNull] ITokenReplacer tokenReplacer)
    {
      Guard.ArgumentNotNull(workItem, "workItem");
      Guard.ArgumentNotNull(typeCatalog, "typeCatalog");
      Guard.ArgumentNotNull(tokenReplacer, "tokenReplacer");

      // Must be assigned first, because every later lock in this class depends on it.
      this.globalLockObject = workItem.InnerLocator;

      this.loadedSettings = new Dictionary<string, SettingsInfo>();
      this.loadedSettingsContexts = new Dictionary<string, SettingsContextInfo>();
      this.typeCatalog = typeCatalog;
      this.tokenReplacer = tokenReplacer;

      this.workItem = workItem;

      // Registers SettingsContext as the concrete type for ISettingsContext, so
      // AddNewSettingsContext with the interface type and no registration of its own still has a
      // type to build.
      typeCatalog.Add(typeof(ISettingsContext).FullName, typeof(SettingsContext));

      this.SettingsTokenProvider = new SettingsTokenProvider();
      // Registered under the provider's full type name, so tokens in the configured context keys
      // can resolve the active context's key and name.
      tokenReplacer.AddTokenProvider(typeof(SettingsTokenProvider).FullName, this.SettingsTokenProvider);
    }

    /// <summary>
    /// Walks the fallback chain from the given context and returns the furthest context holding the
    /// settings, or null when none along the chain holds them. The settings and metadata outputs
    /// are replaced each time a deeper context wins.
    /// </summary>
    [Torderel.Framework.Diagnostics.CanBeNull] private ReadFromSettingsContextInfo GetFallbackSettings(
      [Torderel.Framework.Diagnostics.NotNull] string settingsContextKey,
      [Torderel.Framework.Diagnostics.NotNull] string settingsKey,
      [Torderel.Framework.Diagnostics.NotNull] Type settingsType,
      out ISettings settings,
      out SettingsMetadata metadata)
    {
      // Only the first context is checked here; each recursive step checks its own key, and the
      // whole chain was already checked for cycles by ReadSettings.
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, settingsContextKey, "loadedSettingsContexts");
      Guard.ArgumentNotNull(settingsKey, "settingsKey");
      Guard.ArgumentNotNull(settingsType, "settingsType");

      Tracer.Information(
        Namespace.TraceCategory, 
        "(SM) Get fall back settings with key '{0}' of type '{1}' from settings context '{2}'", 
        settingsKey, 
        settingsType, 
        settingsContextKey);
        
      ReadFromSettingsContextInfo fallbackSettingsContextInfo = null;

      lock (this.globalLockObject)
      {
        ISettingsContext settingsContext = this.loadedSettingsContexts[settingsContextKey].SettingsContext;

        if (TryReadSettingsFromContext(settingsContext, settingsKey, settingsType, out settings, out metadata))
        {
          // Settings just read match storage, so they start out clean.
          settings.IsDirty = false;
          
          // Records which context and revision these settings came from, so the caller can compare
          // them with the fallback key and revision stored in its own metadata.
          fallbackSettingsContextInfo = new ReadFromSettingsContextInfo(settingsContextKey, metadata.Revision);
        }

        // Maybe there are also fallback settings available in the current fallback settings context.
        if (settingsContext.FallbackSettingsContextKey != null)
        {
          SettingsMetadata fallbackSettingsContextMetadata;
          ISettings fallbackSettingsContextSettings;
          ReadFromSettingsContextInfo fallbackSettingsContextReadSettingsContextInfo = this.GetFallbackSettings(settingsContext.FallbackSettingsContextKey, settingsKey, settingsType, out fallbackSettingsContextSettings, out fallbackSettingsContextMetadata);

          if (fallbackSettingsContextReadSettingsContextInfo != null)
          {
            // A deeper context's copy wins only when this context's metadata does not already name
            // that context and revision as its fallback; when it does, the local copy is
            // considered up to date.
            if (metadata.FallbackKey != fallbackSettingsContextReadSettingsContextInfo.SettingsContextKey || metadata.FallbackRevision != fallbackSettingsContextReadSettingsContextInfo.Revision)
            {
              settings = fallbackSettingsContextSettings;
              metadata = fallbackSettingsContextMetadata;
              
              fallbackSettingsContextInfo = fallbackSettingsContextReadSettingsContextInfo;
            }
          }
        }
      }

      return fallbackSettingsContextInfo;
    }

    /// <summary>
    /// Converts the raw metadata dictionary from the context into SettingsMetadata. The metadata
    /// output is built even when the read fails, so callers can always use it.
    /// </summary>
    private static bool TryReadSettingsFromContext(
      [Torderel.Framework.Diagnostics.NotNull] ISettingsContext settingsContext,
      [Torderel.Framework.Diagnostics.NotNull] string settingsKey,
      [Torderel.Framework.Diagnostics.NotNull] Type settingsType,
      out ISettings settings,
      [Torderel.Framework.Diagnostics.NotNull] out SettingsMetadata settingsMetadata)
    {
      IDictionary<string, string> localSettingsMetadata;
      bool result = settingsContext.TryReadSettings(settingsKey, settingsType, out settings, out localSettingsMetadata);
      settingsMetadata = new SettingsMetadata(localSettingsMetadata);
      return result;
    }

    /// <summary>
    /// Registers settings created by the caller without reading storage. They are cached with empty
    /// metadata and with fallback walking turned on.
    /// </summary>
    public void AddSettings(string settingsContextKey, ISettings settings, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNullOrEmptyString(settingsContextKey, "settingsContextKey");
      Guard.ArgumentNotNull(settings, "settings");
      Guard.ArgumentNotNullOrEmptyString(settingsKey, "settingsKey");

      lock (this.globalLockObject)
      {
        // The duplicate check uses the same context, type and key triple as the cache key, so the
        // same key is allowed under another type or another context.
        if (this.loadedSettings.ContainsKey(NormalizeSettingsKey(settings.GetType(), settingsKey, settingsContextKey)))
        {
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.SettingsModel_SettingsAlreadyExists, settings.GetType(), settingsKey));
        }

        this.loadedSettings.Add(NormalizeSettingsKey(settings.GetType(), settingsKey, settingsContextKey), new SettingsInfo(settings, settingsKey, settings.GetType(), notPresentBehavior, settingsContextKey, autoSave, new SettingsMetadata(), true));
      }
    }

    /// <summary>
    /// Core read path: reads from the context, may replace the result with a newer fallback copy,
    /// applies notPresentBehavior when nothing is found, and then adds or refreshes the cache
    /// entry.
    /// </summary>
    private void ReadSettings([Torderel.Framework.Diagnostics.NotNull] string settingsContextKey, [Torderel.Framework.Diagnostics.NotNull] string settingsKey, [Torderel.Framework.Diagnostics.NotNull] Type settingsType, out ISettings settings, NotPresentBehavior notPresentBehavior, bool autoSave, bool walkFallbackChain)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, settingsContextKey, "loadedSettingsContexts");
      Guard.ArgumentNotNull(settingsKey, "settingsKey");
      Guard.ArgumentNotNull(settingsType, "settingsType");

      lock (this.globalLockObject)
      {
        // Runs before any read, so a cyclic or broken fallback chain throws here instead of
        // recursing without end in GetFallbackSettings.
        this.CheckCircularDependencies(this.loadedSettingsContexts[settingsContextKey].SettingsContext);

        Tracer.Information(
          Namespace.TraceCategory,
          "(SM) ReadSettings with key '{0}' of type '{1}' from settings context '{2}'. (NotPresentBehavior: {3}, AutoSave: {4}, walkFallbackChain: {5})",
          settingsKey,
          settingsType,
          settingsContextKey,
          notPresentBehavior.ToString(),
          autoSave,
          walkFallbackChain);

        lock (this.globalLockObject)
        {
          var settingsContext = this.loadedSettingsContexts[settingsContextKey].SettingsContext;

          SettingsMetadata metadata;
          bool contextContainsSettings = TryReadSettingsFromContext(settingsContext, settingsKey, settingsType, out settings, out metadata);

          if (contextContainsSettings)
          {
            settings.IsDirty = false;
          }

          ReadFromSettingsContextInfo fallbackSettingsContextInfo = null;
        
          if (settingsContext.FallbackSettingsContextKey != null && walkFallbackChain)
          {
            ISettings fallbackSettings;
            SettingsMetadata fallbackMetadata;
            fallbackSettingsContextInfo = GetFallbackSettings(settingsContext.FallbackSettingsContextKey, settingsKey, settingsType, out fallbackSettings, out fallbackMetadata);

            if (fallbackSettingsContextInfo != null)
            {
              // Same staleness test as in GetFallbackSettings: handlers are asked only when the
              // stored fallback key or revision differs from what the chain now offers.
              if (metadata.FallbackKey != fallbackSettingsContextInfo.SettingsContextKey || metadata.FallbackRevision != fallbackSettingsContextInfo.Revision)
              {        
                var newFallbackSettingsFoundEventArgs = new NewFallbackSettingsFoundEventArgs(
                  settingsContextKey,
                  settingsKey,
                  settings,
                  fallbackSettingsContextInfo.SettingsContextKey,
                  fallbackSettings);

                // Subscribers choose how to proceed by setting NewFallbackSettingsFoundTreatment
                // on the event args; any other value keeps the settings read from this context.
                this.NewFallbackSettingsFound?.Invoke(this, newFallbackSettingsFoundEventArgs);

                switch (newFallbackSettingsFoundEventArgs.NewFallbackSettingsFoundTreatment)
                {
                  case NewFallbackSettingsFoundTreatment.UseNewFallbackSettings:

                    settings = fallbackSettings;
                    // If we want to use fallback settings with the old metadata we have to set the dirty flag to write
                    // the settings with the newly defined fallback
                    settings.IsDirty = true;
                    // Records the new fallback source in the metadata so the next read sees
                    // matching values and does not raise the event again.
                    metadata.FallbackKey = fallbackSettingsContextInfo.SettingsContextKey;
                    metadata.FallbackRevision = fallbackSettingsContextInfo.Revision;

                    // Marked as present so that notPresentBehavior is not applied to settings that
                    // came from the fallback.
                    contextContainsSettings = true;

                    break;
                  case NewFallbackSettingsFoundTreatment.UseModifiedSettings:
                  
                    // The handler can replace the settings on the args; those are used as they
                    // are.
                    settings = newFallbackSettingsFoundEventArgs.Settings;
                    // If we want to use modified settings that we define in the event we have to indicate
                    // this information in the meta data and set the dirty flag.
                    settings.IsDirty = true;
                    metadata.FallbackKey = fallbackSettingsContextInfo.SettingsContextKey;
                    metadata.FallbackRevision = fallbackSettingsContextInfo.Revision;

                    contextContainsSettings = true;

                    break;
                  default:
                    break;
                }
              }
            }
          }

          // Reached when neither this context nor an accepted fallback provided settings.
          if (!contextContainsSettings)
          {
            switch (notPresentBehavior)
            {
              case NotPresentBehavior.CreateNew:
                // Interface types are mapped to their registered concrete type before building,
                // and the cache entry below is stored under that concrete type.
                if (settingsType.IsInterface)
                {
                  settingsType = this.typeCatalog.GetRegisteredType(settingsType);
                }

                settings = this.workItem.InnerBuilder.BuildUp(this.workItem.InnerLocator, settingsType, settingsKey, null) as ISettings;
                {
                  // Building up the settings registers them in the work item under the type and
                  // key; they are unregistered again so the cache here holds the only reference.
                  this.workItem.Items.UnregisterDependency(new DependencyResolutionLocatorKey(settingsType, settingsKey));
                }

                Tracer.Information(Namespace.TraceCategory, "(SM) Create new instance of type '{0}'", settingsType);
                break;
              case NotPresentBehavior.SetNull:
                settings = null;
                Tracer.Information(Namespace.TraceCategory, "(SM) Return from ReadSettings with no settings found. (Returning null)");
                // Returns before the cache update, so a missing setting leaves any existing cache
                // entry unchanged.
                return;
              case NotPresentBehavior.Skip:
                Tracer.Information(Namespace.TraceCategory, "(SM) Return from ReadSettings with no settings found. (Skipping)");
                // Skip leaves the settings output exactly as the context read set it, and also
                // skips the cache update.
                return;
              case NotPresentBehavior.Throw:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.SettingsModel_CouldNotReadSettingsException, settingsType.Name, settingsKey, settingsContextKey));
              default:
                break;
            }
          }

          var normalizedSettingsKey = NormalizeSettingsKey(settingsType, settingsKey, settingsContextKey);

          SettingsInfo settingsInfo;

          if (!this.loadedSettings.TryGetValue(normalizedSettingsKey, out settingsInfo))
          {
            settingsInfo = new SettingsInfo(settings, settingsKey, settingsType, notPresentBehavior, settingsContextKey, autoSave, metadata, walkFallbackChain);
            this.loadedSettings.Add(normalizedSettingsKey, settingsInfo);
          }
          else
          {
            // An existing entry keeps its original notPresentBehavior, autoSave and
            // walkFallbackChain values; only the metadata, context and instance are refreshed.
            settingsInfo = this.loadedSettings[normalizedSettingsKey];
            settingsInfo.Metadata = metadata;
            settingsInfo.SettingsContextKey = settingsContextKey;
            settingsInfo.Settings = settings;

            this.loadedSettings[normalizedSettingsKey] = settingsInfo;
          }
        }
      }

      Tracer.Information(Namespace.TraceCategory, "(SM) Return from ReadSettings with settings found.");
    }

    public TSettings ReadSettings<TSettings>(string settingsKey) where TSettings : ISettings
    {
      ISettings settings;
      // Reads from the active context with CreateNew, autoSave and fallback walking. With no
      // active context the key is null and the guard rejects the call.
      this.ReadSettings(this.ActiveSettingsContextKey, settingsKey, typeof(TSettings), out settings, NotPresentBehavior.CreateNew, true, true);
      return (TSettings)settings;
    }

    public ISettings ReadSettings(string settingsKey, Type settingsType)
    {
      ISettings settings;
      this.ReadSettings(this.ActiveSettingsContextKey, settingsKey, settingsType, out settings, NotPresentBehavior.CreateNew, true, true);
      return settings;
    }

    public TSettings ReadSettings<TSettings>(string settingsContextKey, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior) where TSettings : ISettings
    {
      ISettings settings;
      this.ReadSettings(settingsContextKey, settingsKey, typeof(TSettings), out settings, notPresentBehavior, autoSave, true);
      return (TSettings)settings;
    }

    public TSettings ReadSettings<TSettings>(string settingsContextKey, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior, bool walkFallbackChain) where TSettings : ISettings
    {
      ISettings settings;
      this.ReadSettings(settingsContextKey, settingsKey, typeof(TSettings), out settings, notPresentBehavior, autoSave, walkFallbackChain);
      return (TSettings)settings;
    }

    public ISettings ReadSettings(string settingsContextKey, string settingsKey, Type settingsType, bool autoSave, NotPresentBehavior notPresentBehavior)
    {
      ISettings settings;
      this.ReadSettings(settingsContextKey, settingsKey, settingsType, out settings, notPresentBehavior, autoSave, true);
      return settings;
    }

    public ISettings ReadSettings(string settingsContextKey, string settingsKey, Type settingsType, bool autoSave, NotPresentBehavior notPresentBehavior, bool walkFallbackChain)
    {
      ISettings settings;
      this.ReadSettings(settingsContextKey, settingsKey, settingsType, out settings, notPresentBehavior, autoSave, walkFallbackChain);
      return settings;
    }

    /// <summary>
    /// Iterates every loaded context under the lock. Only autoSave entries that are dirty are
    /// written.
    /// </summary>
    public void WriteAllSettings()
    {
      TraceEvent.Trace(OPCode.General.Event, "Begin WriteAllSettings(): ");
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);

      Tracer.Information(Namespace.TraceCategory, "(SM) Start persisting all settings in all settings contexts.");

      lock (this.globalLockObject)
      {
        foreach (var settingsContextInfo in this.loadedSettingsContexts.Values)
        {
          this.WriteAllSettings(settingsContextInfo.SettingsContext.Key);
        }
      }

      Tracer.Information(Namespace.TraceCategory, "(SM) Finished persisting all settings in all settings contexts.");
      TraceEvent.Trace(OPCode.General.Event, "End WriteAllSettings(): ");
    }

    private void WriteAllSettings(string settingsContextKey)
    {
      Tracer.Information(Namespace.TraceCategory, "(SM) Start persisting all settings in settings context {0}.", settingsContextKey);

      // Entries cached with autoSave false, including those from WriteSettings with a new key, are
      // never written by this method.
      foreach (var settings in this.loadedSettings
        .Where(item => (item.Value.Settings != null) && item.Value.AutoSave && item.Value.SettingsContextKey == settingsContextKey))
      {
        this.WriteSettings(settings.Value);
      }

      Tracer.Information(Namespace.TraceCategory, "(SM) Finished persisting all settings in settings context {0}.", settingsContextKey); 
    }

    /// <summary>
    /// Removes cache entries whose settings are null, such as those created by
    /// NotPresentBehavior.SetNull reads. The keys are collected first because the dictionary cannot
    /// be changed while it is being enumerated.
    /// </summary>
    private void PurgeLoadedSettingsOrphans()
    {
      Tracer.Information(Namespace.TraceCategory, "(SM) Start purging orphans in loaded settings.");

      lock (this.globalLockObject)
      {
        List<string> purgeList = new List<string>();

        foreach (var item in this.loadedSettings.Where(item => item.Value.Settings == null))
        {
          Tracer.Information(Namespace.TraceCategory, "(SM) Purging settingsInfo (SettingsContextKey: '{0}', SettingsType: '{1}', SettingsKey: '{2}')", item.Value.SettingsContextKey, item.Value.Type, item.Value.SettingsKey);
          purgeList.Add(item.Key);
        }

        foreach (var item in purgeList)
        {
          this.loadedSettings.Remove(item);
        }
      }

      Tracer.Information(Namespace.TraceCategory, "(SM) Finished purging orphans in loaded settings.");
    }

    public void WriteSettings(ISettings settingsToWrite, string settingsKey)
    {
      // Try to write settings into current ActiveSettingsContext
      this.WriteSettings(this.ActiveSettingsContextKey, settingsToWrite, settingsKey);
    }

    /// <summary>
    /// Writes only when settingsToWrite.IsDirty is set. A key not yet cached is written through a
    /// temporary SettingsInfo that is not added to the cache.
    /// </summary>
    public void WriteSettings(string settingsContextKey, ISettings settingsToWrite, string settingsKey)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNull(settingsToWrite, "settingsToWrite");
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, settingsContextKey, "loadedSettingsContexts");
      Guard.ArgumentNotNullOrEmptyString(settingsKey, "settingsKey");

      TraceEvent.Trace(OPCode.General.Event, "Begin SettingsManger WriteSettings()! Type: " + settingsToWrite.GetType()?.ToString() + "  SettingsKey: " + settingsKey + " SettingContextKey: " + settingsContextKey);

      lock (this.globalLockObject)
      {
        // The type in the cache key is the runtime type of settingsToWrite, so an entry cached
        // under a different type or interface type is not found here.
        var key = NormalizeSettingsKey(settingsToWrite.GetType(), settingsKey, settingsContextKey);

        SettingsInfo settingsInfo;

        if (this.loadedSettings.ContainsKey(key))
        {
          settingsInfo = this.loadedSettings[key];
          settingsInfo.SettingsContextKey = settingsContextKey;
          settingsInfo.Settings = settingsToWrite;
        }
        else
        {
          settingsInfo = new SettingsInfo(
            settingsToWrite,
            settingsKey,
            settingsToWrite.GetType(),
            NotPresentBehavior.SetNull,
            settingsContextKey,
            false,
            new SettingsMetadata(),
            true);
        }

        this.WriteSettings(settingsInfo);
      }
    }

    public void AddSettingsContext(ISettingsContext settingsContext)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNull(settingsContext, "settingsContext");
      Guard.KeyAlreadyExistsInDictionary(this.loadedSettingsContexts, settingsContext.Key, "loadedSettingsContexts");

      // A context added this way has no custom parameters. Its type name is stored in place of a
      // type key reference.
      this.loadedSettingsContexts.Add(settingsContext.Key, new SettingsContextInfo(this, settingsContext, null, settingsContext.GetType().ToString()));

      if (this.SettingsContextAdded != null)
      {
        this.SettingsContextAdded(this, new SettingsContextAddedEventArgs(settingsContext.Key));
      }
    }

    public ISettingsContext AddNewSettingsContext(string key, string name, string description, string fallbackSettingsContextKey, IDictionary<string, string> customParameters)
    {
      return this.AddNewSettingsContext(key, typeof(ISettingsContext), typeof(ISettingsContext).ToString(), name, description, fallbackSettingsContextKey, customParameters);
    }

    public ISettingsContext AddNewSettingsContext(string key, string typeKeyRef, string name, string description, string fallbackSettingsContextKey, IDictionary<string, string> customParameters)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNull(typeKeyRef, "typeKeyRef");
      return this.AddNewSettingsContext(key, this.typeCatalog.GetRegisteredType(typeKeyRef), typeKeyRef, name, description, fallbackSettingsContextKey, customParameters);
    }

    public ISettingsContext AddNewSettingsContext(string key, Type type, string name, string description, string fallbackSettingsContextKey, IDictionary<string, string> customParameters)
    {
      Guard.ArgumentNotNull(type, "type");
      return this.AddNewSettingsContext(key, type, type.ToString(), name, description, fallbackSettingsContextKey, customParameters);
    }

    /// <summary>
    /// Returns the existing context when the key is already loaded, after merging the custom
    /// parameters into it. Otherwise it builds a new one, and the result is null when the built
    /// object is not an ISettingsContext.
    /// </summary>
    [Torderel.Framework.Diagnostics.CanBeNull] private ISettingsContext AddNewSettingsContext([Torderel.Framework.Diagnostics.NotNull] string key, [Torderel.Framework.Diagnostics.NotNull] Type type, string typeKeyRef, string name, string description, string fallbackSettingsContextKey, [Torderel.Framework.Diagnostics.CanBeNull] IDictionary<string, string> customParameters)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNullOrEmptyString(key, "key");
      Guard.ArgumentNotNull(type, "type");

      if (Tracer.IsTracingEnabled())
      {
        StringBuilder sb = new StringBuilder();
        bool firstParameter = true;
        if (customParameters != null)
        {
          foreach (var customParameter in customParameters)
          {
            sb.Append(string.Format(CultureInfo.InvariantCulture, "{0}key='{1}' value='{2}'", firstParameter ? string.Empty : "; ", customParameter.Key, customParameter.Value));
            firstParameter = false;
          }
        }

        Tracer.Information(Namespace.TraceCategory, "(SM) AddNewSettingsContext(key:'{0}', typeKeyRef:'{1}', name:'{2}', description:'{3}', fallbackSettingsContextKey:'{4}', customParameters:({5})", key, typeKeyRef, name, description, fallbackSettingsContextKey, sb);
      }

      lock (this.globalLockObject)
      {
        ISettingsContext settingsContext;
        if (this.loadedSettingsContexts.ContainsKey(key))
        {
          settingsContext = this.loadedSettingsContexts[key].SettingsContext;
          (settingsContext as SettingsContext)?.AddConfigurationContext(customParameters);
        }
        else
        {
          if (type.IsInterface)
          {
            type = this.typeCatalog.GetRegisteredType(type);
          }

          DependencyResolutionLocatorKey dependencyResolutionLocatorKey = null;
          if (customParameters != null)
          {
            // Custom parameters are exposed as a dependency named "customParameters" only while
            // the context is being built, so a context constructor can receive them.
            dependencyResolutionLocatorKey = this.workItem.Items.RegisterDependency(typeof(IDictionary<string, string>), "customParameters", customParameters);
          }

          try
          {
            settingsContext = this.workItem.InnerBuilder.BuildUp(this.workItem.InnerLocator, type, key, null) as ISettingsContext;
          }
          finally
          {
            // Unregistered in finally, so a failed build does not leave the parameters registered
            // for later builds.
            if (dependencyResolutionLocatorKey != null)
            {
              this.workItem.Items.UnregisterDependency(dependencyResolutionLocatorKey);
            }
          }

          if (settingsContext != null)
          {
            settingsContext.Name = name;
            settingsContext.Description = description;
            settingsContext.FallbackSettingsContextKey = fallbackSettingsContextKey;
            
            this.loadedSettingsContexts.Add(key, new SettingsContextInfo(this, settingsContext, customParameters, typeKeyRef));
          }

          // Raised even when the build produced no ISettingsContext and nothing was added.
          if (this.SettingsContextAdded != null)
          {
            this.SettingsContextAdded(this, new SettingsContextAddedEventArgs(key));
          }
        }

        return settingsContext;
      }
    }

    /// <summary>
    /// Pending autoSave changes are flushed before the context's cache entries are dropped, and
    /// before the work item item stored under this key is removed and disposed.
    /// </summary>
    public void RemoveSettingsContext(string key)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, key, "loadedSettingsContexts");

      lock (this.globalLockObject)
      {
        this.WriteAllSettings(key);

        foreach (var loadedSettingKey in this.loadedSettings.Where(item => item.Value.SettingsContextKey == key).Select(item => item.Key).ToList())
        {
          this.loadedSettings.Remove(loadedSettingKey);
        }

        object settingsContextItem = this.workItem.Items.Get(key);
        if (settingsContextItem != null)
        {
          this.workItem.Items.Remove(settingsContextItem);
          (settingsContextItem as IDisposable)?.Dispose();
        }

        if (this.activeSettingsContext != null && this.activeSettingsContext.Key == key)
        {
          // The active context is cleared without raising any change events;
          // ActiveSettingsContextKey then returns null.
          this.activeSettingsContext = null;
        }

        this.loadedSettingsContexts.Remove(key);
        this.RaiseSettingsContextRemoved(key);
      }
    }

    private void RaiseSettingsContextRemoved(string key)
    {
      this.SettingsContextRemoved?.Invoke(this, new SettingsContextRemovedEventArgs(key));
    }

    [EventPublication("topic://ISettingsManager/ActiveSettingsContextChanging")]
    public event EventHandler<ActiveSettingsContextChangingEventArgs> ActiveSettingsContextChanging;

    [EventPublication("topic://ISettingsManager/ActiveSettingsContextChanged")]
    public event EventHandler<ActiveSettingsContextChangedEventArgs> ActiveSettingsContextChanged;

    [EventPublication("topic://ISettingsManager/ActiveSettingsContextChangeCanceled")]
    public event EventHandler ActiveSettingsContextChangeCanceled;

    [EventPublication("topic://ISettingsManager/SettingsContextAdded")]
    public event EventHandler<SettingsContextAddedEventArgs> SettingsContextAdded;

    [EventPublication("topic://ISettingsManager/SettingsContextRemoved")]
    public event EventHandler<SettingsContextRemovedEventArgs> SettingsContextRemoved;

    [EventPublication("topic://ISettingsManager/NewFallbackSettingsFound")]
    public event EventHandler<NewFallbackSettingsFoundEventArgs> NewFallbackSettingsFound;

    [EventPublication("topic://ISettingsManager/AllSettingsRemovedInSettingsContext")]
    public event EventHandler<AllSettingsRemovedInSettingsContextEventArgs> AllSettingsRemovedInSettingsContext;

    /// <summary>
    /// Rereads every cached entry of the context from storage, using each entry's stored read
    /// options, and discards unsaved changes. ToList is needed because ReadSettings replaces
    /// entries in the dictionary during the loop.
    /// </summary>
    public void ResetSettings(string settingsContextKey)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, settingsContextKey, "loadedSettingsContexts");

      lock (this.globalLockObject)
      {
        foreach (var loadedSetting in this.loadedSettings.Where(item => item.Value.SettingsContextKey == settingsContextKey).ToList())
        {
          ISettings settings;
          this.ReadSettings(settingsContextKey, loadedSetting.Value.SettingsKey, loadedSetting.Value.Type, out settings, loadedSetting.Value.NotPresentBehavior, loadedSetting.Value.AutoSave, loadedSetting.Value.WalkFallbackChain);
        }
      }
    }

    /// <summary>
    /// The cache is always cleared for the context; storage is cleared only when removeFromStorage
    /// is true. The event is raised in both cases.
    /// </summary>
    public void RemoveAllSettings(string settingsContextKey, bool removeFromStorage)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNullOrEmptyString(settingsContextKey, "settingsContextKey");
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, settingsContextKey, "loadedSettingsContexts");

      List<string> loadedSettingsToRemove = new List<string>();

      lock (this.globalLockObject)
      {
        loadedSettingsToRemove.AddRange(this.loadedSettings.Where(item => item.Value.SettingsContextKey == settingsContextKey).Select(item => item.Key));

        foreach (var loadedSetting in loadedSettingsToRemove)
        {
          this.loadedSettings.Remove(loadedSetting);
        }

        if (removeFromStorage)
        {
          this.loadedSettingsContexts[settingsContextKey].SettingsContext.RemoveAllSettings();
        }

        this.RaiseAllSettingsRemovedInSettingsContext(settingsContextKey);
      }
    }

    private void RaiseAllSettingsRemovedInSettingsContext(string settingsContextKey)
    {
      this.AllSettingsRemovedInSettingsContext?.Invoke(this, new AllSettingsRemovedInSettingsContextEventArgs(settingsContextKey));
    }

    public void RemoveSettings(string settingsContextKey, string settingsKey, Type settingsType)
    {
      this.RemoveSettings(settingsContextKey, settingsKey, settingsType, false);
    }

    /// <summary>
    /// The match is by reference. If several entries hold the same instance, the last one found
    /// supplies the key. The context key used for removal is the one passed in, not the entry's
    /// own.
    /// </summary>
    public void RemoveSettings(string settingsContextKey, ISettings settingsToRemove)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNull(settingsToRemove, "settingsToRemove");

      string settingsKey = string.Empty;
      lock (this.globalLockObject)
      {
        foreach (var loadedSetting in this.loadedSettings.Values.Where(item => item.Settings == settingsToRemove))
        {
          settingsKey = loadedSetting.SettingsKey;
        }
      }

      if (!string.IsNullOrEmpty(settingsKey))
      {
        this.RemoveSettings(settingsContextKey, settingsKey, settingsToRemove.GetType());
      }
    }
    
    public void RemoveSettings(string settingsContextKey, string settingsKey, Type settingsType, bool removeFromStorage)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.ArgumentNotNull(settingsType, "settingsType");

      Tracer.Information(Namespace.TraceCategory, "(SM) RemoveSettings");

      lock (this.globalLockObject)
      {
        if (removeFromStorage)
        {
          Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, settingsContextKey, "loadedSettingsContexts");
          this.loadedSettingsContexts[settingsContextKey].SettingsContext.RemoveSettings(settingsKey, settingsType);
        }

        // A missing cache entry is ignored. Storage removal above, when requested, runs even when
        // the settings were never loaded.
        if (this.loadedSettings.ContainsKey(NormalizeSettingsKey(settingsType, settingsKey, settingsContextKey)))
        {
          this.loadedSettings.Remove(NormalizeSettingsKey(settingsType, settingsKey, settingsContextKey));
        }
      }
    }

    public ISettingsContext GetSettingsContext(string key)
    {
      Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, key, "loadedSettingsContexts");
      lock (this.globalLockObject)
      {
        return this.loadedSettingsContexts[key].SettingsContext;
      }
    }

    public string ActiveSettingsContextKey
    {
      get
      {
        return this.activeSettingsContext?.Key;
      }

      set
      {
        lock (this.globalLockObject)
        {
          this.SetActiveSettingsContext(value);
        }
      }
    }

    /// <summary>
    /// The first activation raises no events and writes nothing. A later switch asks the Changing
    /// handlers, writes the old context's dirty autoSave settings, switches, raises Changed and
    /// then purges orphaned entries.
    /// </summary>
    private void SetActiveSettingsContext([Torderel.Framework.Diagnostics.NotNull] string key)
    {
      Guard.KeyNotFoundInDictionary(this.loadedSettingsContexts, key, "loadedSettingsContexts");
      
      lock (this.globalLockObject)
      {
        if(this.activeSettingsContext == null)
        {
          Tracer.Information(Namespace.TraceCategory, "(SM) ActiveSettingsContext '{0}' set. There was no ActiveSettingsContext set before", key);

          this.activeSettingsContext = this.loadedSettingsContexts[key].SettingsContext;
          this.SettingsTokenProvider.ActiveSettingsContextKey = this.activeSettingsContext.Key;
          this.SettingsTokenProvider.ActiveSettingsContextName = this.activeSettingsContext.Name;

          return;
        }
        
        if (key == this.activeSettingsContext.Key)
        {
          Tracer.Information(Namespace.TraceCategory, "(SM) ActiveSettingsContext '{0}' set. Was already active before!", key);
          return;
        }

        Tracer.Information(
          Namespace.TraceCategory, 
          "(SM) Start setting ActiveSettingsContext to '{0}'. Current ActiveSettingsContext is '{1}'.",
          key,
          this.activeSettingsContext.Key);

        string oldKey = this.activeSettingsContext.Key;

        // Handlers can cancel the switch. In that case nothing is written, and the token provider
        // keeps the old context.
        var args = this.RaiseActiveSettingsContextChanging(key, oldKey);
        if (args.Cancel)
        {
          this.RaiseActiveSettingsContextChangeCanceled();
          Tracer.Information(Namespace.TraceCategory, "(SM) Changing ActiveSettingsContext canceled by someone.");
          return;
        }

        // Flushed before switching, so changes made under the old context are saved to it.
        this.WriteAllSettings(oldKey);

        // Switch at new settings contextProvider
        this.activeSettingsContext = this.loadedSettingsContexts[key].SettingsContext;
        this.SettingsTokenProvider.ActiveSettingsContextKey = this.activeSettingsContext.Key;
        this.SettingsTokenProvider.ActiveSettingsContextName = this.activeSettingsContext.Name;

        this.RaiseActiveSettingsContextChanged(key, oldKey);

        // Now we can purge all orphan entries
        this.PurgeLoadedSettingsOrphans();
      }
    }

    private void RaiseActiveSettingsContextChanged(string key, string oldKey)
    {
      Tracer.Information(Namespace.TraceCategory, "(SM) Start notifying ActiveSettingsContextChanged.");

      if (this.ActiveSettingsContextChanged != null)
      {
        this.ActiveSettingsContextChanged(this, new ActiveSettingsContextChangedEventArgs(oldKey, key));
      }

      Tracer.Information(Namespace.TraceCategory, "(SM) Finished notifying ActiveSettingsContextChanged.");
    }

    private void RaiseActiveSettingsContextChangeCanceled()
    {
      if (this.ActiveSettingsContextChangeCanceled != null)
      {
        this.ActiveSettingsContextChangeCanceled(this, EventArgs.Empty);
      }
    }

    [NotNull]
    private ActiveSettingsContextChangingEventArgs RaiseActiveSettingsContextChanging(string key, string oldKey)
    {
      var args = new ActiveSettingsContextChangingEventArgs(oldKey, key);
      if (this.ActiveSettingsContextChanging != null)
      {
        this.ActiveSettingsContextChanging(this, args);
      }

      return args;
    }

    public ReadOnlyCollection<ISettingsContext> SettingsContexts
    {
      get
      {
        Guard.ObjectAlreadyDisposed(this.disposed, this.GetType(), string.Empty);
        
        lock (this.globalLockObject)
        {
          List<ISettingsContext> tempList = new List<ISettingsContext>(this.loadedSettingsContexts.Count);
          
          tempList.AddRange(this.loadedSettingsContexts.Values.Select(item => item.SettingsContext));
          
          return tempList.AsReadOnly();
        }
      }
    }

    /// <summary>
    /// Checks for circular dependencies in fallback configuration of <see cref="ISettingsContext"/>
    /// </summary>
    /// <param name="settingsContext">Beginning <see cref="ISettingsContext"/>.</param>
    /// <exception cref="KeyNotFoundException"> One or more fallback <see cref="SettingsContext"/> keys could not be reached.</exception>
    /// <exception cref="ArgumentException"> There is a circular dependency.</exception>
    private void CheckCircularDependencies(ISettingsContext settingsContext)
    {
      // Only the keys are used; the values duplicate them. Dictionary enumeration order in .NET
      // Framework follows insertion order for a dictionary that only has entries added, so the
      // exception's Data numbers the chain from the start, e.g. A→B→A gives 1:A, 2:B.
      Dictionary<string, string> keys = new Dictionary<string, string>();
      lock (this.globalLockObject)
      {
        keys.Add(settingsContext.Key, settingsContext.Key);
        while (settingsContext.FallbackSettingsContextKey != null)
        {
          if (keys.ContainsKey(settingsContext.FallbackSettingsContextKey))
          {
            ArgumentException ex = new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.SettingsModel_CircularDependency, settingsContext.Key));
            int count = 0;
            foreach (string key in keys.Keys)
            {
              ex.Data.Add(++count, key);
            }

            throw ex;
          }

          keys.Add(settingsContext.FallbackSettingsContextKey, settingsContext.FallbackSettingsContextKey);

          // A fallback key that names no loaded context is an error when reading, but when writing
          // it only ends the search for a handling context.
          if (!this.loadedSettingsContexts.ContainsKey(settingsContext.FallbackSettingsContextKey))
          {
            throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.SettingsModel_SettingsContextKeyNotFound, settingsContext.FallbackSettingsContextKey));
          }

          settingsContext = this.loadedSettingsContexts[settingsContext.FallbackSettingsContextKey].SettingsContext;
        }
      }
    }

    [NotNull] private static string NormalizeSettingsKey([Torderel.Framework.Diagnostics.NotNull] Type settingsType, string settingsKey, string settingsContextKey)
    {
      // Example: context "User", type Acme.GridSettings, key "Main" give
      // "User::Acme.GridSettings::Main". Keys that themselves contain "::" could build the same
      // string from different parts.
      return settingsContextKey + "::" + settingsType.FullName + "::" + settingsKey;
    }

    private void WriteSettings([Torderel.Framework.Diagnostics.NotNull] SettingsInfo settingsInfo)
    {
      lock (this.globalLockObject)
      {
        var localSettings = settingsInfo.Settings;
        if (localSettings != null)
        {
          try
          {
            if (localSettings.IsDirty)
            {
              Tracer.Information(Namespace.TraceCategory, "(SM) Writing dirty settings (key: '{0}' type: '{1}')", settingsInfo.SettingsKey, localSettings.GetType());
              localSettings.PrepareSaving();

              // A null context key falls back to the active context. If no context is active
              // either, the dictionary lookup throws, and the catch below logs that error.
              var settingsContextKey = settingsInfo.SettingsContextKey ?? this.ActiveSettingsContextKey;
              var settingsContext = this.loadedSettingsContexts[settingsContextKey].SettingsContext;

              // Walks the fallback chain until a context accepts this settings type. The chain was
              // cycle-checked only on read, so the write path relies on that check.
              while (!settingsContext.IsTypeHandled(settingsInfo.Type) && settingsContext.FallbackSettingsContextKey != null)
              {
                if (!this.loadedSettingsContexts.ContainsKey(settingsContext.FallbackSettingsContextKey))
                {
                  break;
                }

                settingsContext = this.loadedSettingsContexts[settingsContext.FallbackSettingsContextKey].SettingsContext;
              }

              if (!settingsContext.IsTypeHandled(settingsInfo.Type))
              {
                Tracer.Information(Namespace.TraceCategory, "(SM) Settings type {0} is not handled by settings context '{1}'", settingsInfo.Type.FullName, settingsContext.Name);
              }
              else
              {
                // The revision is raised before the write, so a failed write still leaves it
                // raised. Fallback readers compare against this number to detect newer copies.
                settingsInfo.Metadata.Revision++;

                settingsContext.WriteSettings(settingsInfo.SettingsKey, localSettings, settingsInfo.Metadata.ToIDictionary());
                // Cleared only after a successful write, so a failed write stays dirty and is
                // tried again on the next save.
                localSettings.IsDirty = false;

                Tracer.Information(Namespace.TraceCategory, "(SM) Settings (key: {0} type: {1}) written to settings context {2} and dirty flag is reseted.", settingsInfo.SettingsKey, localSettings.GetType(), settingsContextKey);
              }
            }
            else
            {
              Tracer.Information(Namespace.TraceCategory, "(SM) Settings not dirty (key: '{0}' type: '{1}')", settingsInfo.SettingsKey, localSettings.GetType());
            }
          }
          catch (Exception exception)
          {
            Tracer.Error(Namespace.TraceCategory, exception, "(SM) Error while checking IsDirty flag from settings '{0}' of type '{1}'", settingsInfo.SettingsKey, settingsInfo.Type);
            Tracer.ForceDefaultExceptionTraceAndSend(new ExceptionTraceAndSendInformation { Exception = exception });
          }
        }
        else
        {
          // settings item was prior purged by garbage collector
          Tracer.Information(Namespace.TraceCategory, "(SM) Settings (key: {0}) NOT persisted because settings item was prior purged by garbage collector.", settingsInfo.SettingsKey);
        }
      }
    }

    [ConfigurationDependency(NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior.CreateNew)]
    public SettingsManagerSetup Setup
    {
      // Write-only in practice: the configuration system injects the setup through the setter, and
      // the getter always returns null.
      get { return null; }

      set
      {
        this.LoadSetup(value);
      }
    }

    private void LoadSetup([Torderel.Framework.Diagnostics.NotNull] SettingsManagerSetup setup)
    {
      Guard.ArgumentNotNull(setup, "setup");

      foreach (var element in setup.SettingsContextSetups)
      {
        string key;
        // Tokens are replaced in the context key and fallback key, but not in the configured
        // active key, which is looked up as written.
        this.tokenReplacer.TryReplaceTokens(element.Key, null, out key);

        string fallbackSettingsContextKey;
        this.tokenReplacer.TryReplaceTokens(element.FallbackSettingsContextKey, null, out fallbackSettingsContextKey);

        this.AddNewSettingsContext(key, element.TypeKeyRef, element.Name, element.Description, fallbackSettingsContextKey, element.CustomParameters);
      }

      if (setup.ActiveSettingsContextKey == null)
      {
        return;
      }

      // The active key is checked after all contexts are added, so it may name any context in the
      // same setup.
      if (!this.loadedSettingsContexts.ContainsKey(setup.ActiveSettingsContextKey))
      {
        throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.SettingsModel_ConfiguredActiveSettingsContextNotFound, setup.ActiveSettingsContextKey));
      }

      this.SetActiveSettingsContext(setup.ActiveSettingsContextKey);
    }

    /// <summary>
    /// Contexts are disposed without writing pending settings first; call WriteAllSettings
    /// beforehand to keep changes. After this call every guarded member throws
    /// ObjectDisposedException.
    /// </summary>
    public void Dispose()
    {
      if (this.disposed)
      {
        return;
      }

      this.activeSettingsContext = null;

      foreach (var settingsContextInfo in this.loadedSettingsContexts.Values)
      {
        (settingsContextInfo.SettingsContext as IDisposable)?.Dispose();
      }

      this.loadedSettingsContexts.Clear();
      this.loadedSettingsContexts = null;

      this.loadedSettings.Clear();
      this.loadedSettings = null;

      this.typeCatalog = null;
      this.workItem = null;

      this.SettingsTokenProvider = null;

      this.disposed = true;
    }

    internal class SettingsManagerDebuggerTypeProxy
    {
      private readonly SettingsManager settingsManager;

      public SettingsManagerDebuggerTypeProxy(SettingsManager settingsManager)
      {
        this.settingsManager = settingsManager;
      }

      public SettingsContextInfo ActiveSettingsContext
      {
        // Throws in the debugger view when no context is active, because the key is null.
        get { return this.settingsManager.loadedSettingsContexts[this.settingsManager.ActiveSettingsContextKey]; }
      }

      [DebuggerDisplay("Count={settingsManager.loadedSettingsContexts.Count}")]
      public ICollection<SettingsContextInfo> LoadedSettingsContexts
      {
        get { return this.settingsManager.loadedSettingsContexts.Values; }
      }
    }
  }
}
