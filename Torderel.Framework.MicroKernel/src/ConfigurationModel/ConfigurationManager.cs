using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ConfigurationModel
{
  /// <summary>
  /// Die Datenstruktur zur Steuerung der Konfigurationsverwaltung
  /// </summary>
  /// <threadsafety static="true" instance="true"/>
  public sealed class ConfigurationManager : IConfigurationStorageManager, IConfigurationManager, IConfigurationRepository, IConfigurationContextManager, IBuilderAware, IDisposable
  {
    #region Members

    /// <summary>
    /// Das <see cref="MethodInfo"/>-Element von <code>OnSectionDataChanged</code> wird einmalig bei der Typinitialisierung
    /// aufgelöst, statt bei jeder Verwendung erneut per Reflection gesucht zu werden.
    /// </summary>
    private static readonly MethodInfo SectionDataChangedMethodInfo =
      typeof(ConfigurationManager).GetMethod("OnSectionDataChanged", BindingFlags.Static | BindingFlags.NonPublic);

    /// <summary>
    /// Liste der vorhandenen Konfigurationskontexte.
    /// </summary>
    private readonly List<IConfigurationContext> configurationContexts = new List<IConfigurationContext>();

    private readonly List<Type> knownTypesForSectionFilter = new List<Type>();

    /// <summary>
    /// Mapt die Zuordnung eines Kontext-Keys zu den zugeordneten konkreten Kontexteinstellungen
    /// </summary>
    private readonly Dictionary<IConfigurationContext, IConfigurationManagerSetup>
      contextSetups = new Dictionary<IConfigurationContext, IConfigurationManagerSetup>();

    [NotNull]
    private readonly IConfigurationContext defaultContext;

    [NotNull]
    public const string ConfigurationManagerCacheLocatorKey = "configurationManagerCache";

    private const string SectionAddedFilteredByTypeEventTopicPrefix = "topic://ConfigurationModel/SectionAdded_";

    private ConfigurationManagerCache managerCache;

    private readonly WorkItem workItem;

    private readonly ITypeCatalog typeCatalog;
    private ITokenReplacer tokenReplacer;

    #endregion

    #region Configuration

    private sealed class SectionContext
    {
      public readonly ConfigurationManager Manager;
      public readonly Section AffectedSection;

      public SectionContext(ConfigurationManager manager, Section section)
      {
        Manager = manager;
        AffectedSection = section;
      }
    }
    #endregion

    #region Initialization
    /// <summary>
    /// Konstruiert das ConfigurationManager MicroKernel service.
    /// </summary>
    /// <param name="workItem"><see cref="WorkItem"/> dieses MicroKernel services.</param>
    /// <param name="profile">Das Profil mit dem die Konfigurationen bezogen werden.</param>
    [InjectionConstructor]
    public ConfigurationManager([NotNull][ServiceDependency] WorkItem workItem, [Dependency] IConfigurationManagerProfile profile)
    {
      Guard.ArgumentNotNull(workItem, "workItem");

      this.workItem = workItem;
      // The argument true presumably makes the type catalog a required service, and construction
      // fails if it is missing.
      typeCatalog = this.workItem.Services.Get<ITypeCatalog>(true);

      // initialize cache for manager setup
      managerCache = new ConfigurationManagerCache(workItem);

      // The default context is keyed by the name of the assembly that contains this class and uses
      // the injected profile.
      defaultContext = new ConfigurationContext(Assembly.GetExecutingAssembly().GetName().Name, profile);

      // make the wellknown types available for type resolution
      foreach (Type type in WellknownTypes.WellknownSectionHandlers)
      {
        // Registers the wellknown handler, provider and protocol types under themselves, so setups
        // can refer to them without registering them first.
        typeCatalog.Add(type, type);
      }

      foreach (Type type in WellknownTypes.WellknownStorageProviders)
      {
        typeCatalog.Add(type, type);
      }

      foreach (Type type in WellknownTypes.WellknownProtocols)
      {
        typeCatalog.Add(type, type);
      }
    }

    [ServiceDependency(Required = false)]
    public ITokenReplacer TokenReplacer
    {
      get { return tokenReplacer; }
      set { tokenReplacer = value; }
    }
    #endregion

    #region ConfigurationManager Implementation

    /// <summary>
    /// Liefert das Interface <see cref="IConfigurationManager"/> auf diese Instanz
    /// </summary>
    [NotNull]
    public IConfigurationManager AsConfigurationManager
    {
      get { return this; }
    }

    /// <summary>
    /// Liefert eine Kollektion der vorhandenen Sectionsetups
    /// </summary>
    IKeyedObjectCollection<ISectionSetup> IConfigurationManager.GetSections(IConfigurationContext componentContext)
    {
      // A null context stands for the default context. A context without a setup yields a new
      // empty collection, and changes to that collection are not kept.
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup == null) return new KeyedObjectCollection<ISectionSetup>();
      else return setup.Sections;
    }

    IKeyedObjectCollection<ISectionHandlerSetup> IConfigurationManager.GetSectionHandlers(IConfigurationContext componentContext)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup == null) return new KeyedObjectCollection<ISectionHandlerSetup>();
      else return setup.SectionHandlers;
    }

    IKeyedObjectCollection<IStorageProviderSetup> IConfigurationManager.GetStorageProviders(IConfigurationContext componentContext)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup == null) return new KeyedObjectCollection<IStorageProviderSetup>();
      else return setup.StorageProviders;
    }

    /// <summary>
    /// Returns the first setup the predicate accepts, in collection order, or null.
    /// </summary>
    ISectionSetup IConfigurationManager.FindSection(IConfigurationContext componentContext, ConfigurationContextPredicate<ISectionSetup> match)
    {
      Guard.ArgumentNotNull(match, "match");

      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup != null)
      {
        foreach (ISectionSetup section in setup.Sections)
        {
          if (match(componentContext, section))
          {
            return section;
          }
        }
      }
      return null;
    }

    ISectionHandlerSetup IConfigurationManager.FindSectionHandler(IConfigurationContext componentContext, ConfigurationContextPredicate<ISectionHandlerSetup> match)
    {
      Guard.ArgumentNotNull(match, "match");

      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup != null)
      {
        foreach (ISectionHandlerSetup sectionHandler in setup.SectionHandlers)
        {
          if (match(componentContext, sectionHandler))
          {
            return sectionHandler;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Unlike FindSection, a null match is not rejected here. It simply yields null.
    /// </summary>
    IStorageProviderSetup IConfigurationManager.FindStorageProvider(IConfigurationContext componentContext, ConfigurationContextPredicate<IStorageProviderSetup> match)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (match != null && setup != null)
      {
        foreach (IStorageProviderSetup storageProvider in setup.StorageProviders)
        {
          if (match(componentContext, storageProvider))
          {
            return storageProvider;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Searches only contexts whose setup has already been created. Contexts that were never
    /// accessed are not searched. A null match yields an empty list.
    /// </summary>
    ReadOnlyCollection<ISectionSetup> IConfigurationManager.FindAllSections(ConfigurationContextPredicate<ISectionSetup> match)
    {
      List<ISectionSetup> sections = new List<ISectionSetup>();
      if (match != null)
      {
        foreach (KeyValuePair<IConfigurationContext, IConfigurationManagerSetup> context in contextSetups)
        {
          foreach (ISectionSetup section in context.Value.Sections)
          {
            if (match(context.Key, section))
            {
              sections.Add(section);
            }
          }
        }
      }

      return sections.AsReadOnly();
    }

    ReadOnlyCollection<ISectionHandlerSetup> IConfigurationManager.FindAllSectionHandlers(ConfigurationContextPredicate<ISectionHandlerSetup> match)
    {
      List<ISectionHandlerSetup> handlers = new List<ISectionHandlerSetup>();
      if (match != null)
      {
        foreach (KeyValuePair<IConfigurationContext, IConfigurationManagerSetup> context in contextSetups)
        {
          foreach (ISectionHandlerSetup handler in context.Value.SectionHandlers)
          {
            if (match(context.Key, handler))
            {
              handlers.Add(handler);
            }
          }
        }
      }
      return handlers.AsReadOnly();
    }

    ReadOnlyCollection<IStorageProviderSetup> IConfigurationManager.FindAllStorageProviders(ConfigurationContextPredicate<IStorageProviderSetup> match)
    {
      List<IStorageProviderSetup> providers = new List<IStorageProviderSetup>();
      if (match != null)
      {
        foreach (KeyValuePair<IConfigurationContext, IConfigurationManagerSetup> context in contextSetups)
        {
          foreach (IStorageProviderSetup provider in context.Value.StorageProviders)
          {
            if (match(context.Key, provider))
            {
              providers.Add(provider);
            }
          }
        }
      }
      return providers.AsReadOnly();
    }

    bool IConfigurationManager.IsSectionDefined(IConfigurationContext componentContext, string sectionKey)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup == null) return false;
      // True also when only a template matches. No setup is created here, unlike GetSectionSetup.
      return setup.Sections.Contains(sectionKey) || SectionSetupFactory.CanCreate(sectionKey, setup.Sections);
    }

    bool IConfigurationManager.IsSectionDefined(IConfigurationContext componentContext, Type sectionType)
    {
      Guard.ArgumentNotNull(sectionType, "sectionType");
      // The key is the type's full name. A SectionAttribute on the type is not considered here,
      // unlike when sections are read.
      return AsConfigurationManager.IsSectionDefined(componentContext, sectionType.FullName);
    }

    ISectionSetup IConfigurationManager.AddSection(IConfigurationContext componentContext, string key, string version, string sectionHandler, string storageProvider, params KeyValuePair<string, object>[] customParameters)
    {
      ISectionSetup newSectionSetup = new SectionSetup(key, version, sectionHandler, storageProvider);
      if (customParameters != null)
      {
        foreach (KeyValuePair<string, object> customParameter in customParameters)
        {
          newSectionSetup.CustomParameters.Add(customParameter);
        }
      }
      return AddSection(componentContext, newSectionSetup);
    }

    ISectionSetup IConfigurationManager.AddSection(IConfigurationContext componentContext, Type sectionType, string version, string sectionHandler, string storageProvider, params KeyValuePair<string, object>[] customParameters)
    {
      Guard.ArgumentNotNull(sectionType, "sectionType");
      return AsConfigurationManager.AddSection(componentContext, sectionType.FullName, version, sectionHandler, storageProvider, customParameters);
    }
    
    void IConfigurationManager.RemoveSection(IConfigurationContext componentContext, string key)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup != null && setup.Sections.Contains(key))
      {
        // A missing key is ignored rather than reported.
        setup.Sections.Remove(setup.Sections[key]);
      }
    }

    ISectionSetup IConfigurationManager.AddSectionTemplate(IConfigurationContext componentContext, string sectionMatch, string version, string sectionHandler, string storageProvider, params KeyValuePair<string, object>[] customParameters)
    {
      // The template prefix marks this setup as a pattern, which SectionSetupFactory uses to
      // derive concrete sections.
      ISectionSetup newSectionSetup = new SectionSetup(SectionSetupFactory.TemplatePrefix + sectionMatch, version, sectionHandler, storageProvider);
      if (customParameters != null)
      {
        foreach (KeyValuePair<string, object> customParameter in customParameters)
        {
          newSectionSetup.CustomParameters.Add(customParameter);
        }
      }
      return AddSection(componentContext, newSectionSetup);
    }

    ISectionHandlerSetup IConfigurationManager.AddSectionHandler(IConfigurationContext componentContext, string key, string implementerTypeRef, string managerProtocolTypeRef, params KeyValuePair<string, object>[] customParameters)
    {
      ISectionHandlerSetup newHandlerSetup = new SectionHandlerSetup(key, implementerTypeRef, managerProtocolTypeRef);
      if (customParameters != null)
      {
        foreach (KeyValuePair<string, object> customParameter in customParameters)
        {
          newHandlerSetup.CustomParameters.Add(customParameter);
        }
      }
      return AddSectionHandler(componentContext, newHandlerSetup);
    }

    ISectionHandlerSetup IConfigurationManager.AddSectionHandler(IConfigurationContext componentContext, string key, string implementerTypeRef, params KeyValuePair<string, object>[] customParameters)
    {
      ISectionHandlerSetup newHandlerSetup = new SectionHandlerSetup(key, implementerTypeRef);
      if (customParameters != null)
      {
        foreach (KeyValuePair<string, object> customParameter in customParameters)
        {
          newHandlerSetup.CustomParameters.Add(customParameter);
        }
      }
      return AddSectionHandler(componentContext, newHandlerSetup);
    }

    void IConfigurationManager.RemoveSectionHandler(IConfigurationContext componentContext, string key)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup != null && setup.SectionHandlers.Contains(key))
      {
        setup.SectionHandlers.Remove(setup.SectionHandlers[key]);
      }
    }

    IStorageProviderSetup IConfigurationManager.AddStorageProvider(IConfigurationContext componentContext, string key, string implementerTypeRef, string managerProtocolTypeRef, params KeyValuePair<string, object>[] customParameters)
    {
      IStorageProviderSetup newProviderSetup = new StorageProviderSetup(key, implementerTypeRef, managerProtocolTypeRef);
      if (customParameters != null)
      {
        foreach (KeyValuePair<string, object> customParameter in customParameters)
        {
          newProviderSetup.CustomParameters.Add(customParameter);
        }
      }
      return AddStorageProvider(componentContext, newProviderSetup);
    }

    IStorageProviderSetup IConfigurationManager.AddStorageProvider(IConfigurationContext componentContext, string key, string implementerTypeRef, params KeyValuePair<string, object>[] customParameters)
    {
      IStorageProviderSetup newProviderSetup = new StorageProviderSetup(key, implementerTypeRef);
      if (customParameters != null)
      {
        foreach (KeyValuePair<string, object> customParameter in customParameters)
        {
          newProviderSetup.CustomParameters.Add(customParameter);
        }
      }
      return AddStorageProvider(componentContext, newProviderSetup);
    }

    void IConfigurationManager.RemoveStorageProvider(IConfigurationContext componentContext, string key)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);
      if (setup != null && setup.StorageProviders.Contains(key))
      {
        setup.StorageProviders.Remove(setup.StorageProviders[key]);
      }
    }

    /// <summary>
    /// Creates the context setup on demand. Adding a duplicate key is left to the sections
    /// collection to handle.
    /// </summary>
    private ISectionSetup AddSection(IConfigurationContext componentContext, ISectionSetup setup)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup managerSetup = GetContextSetup(componentContext);
      if (managerSetup == null)
      {
        managerSetup = CreateNewContextSetup(componentContext);
      }
      managerSetup.Sections.Add(setup);
      return setup;
    }

    private ISectionHandlerSetup AddSectionHandler(IConfigurationContext componentContext, ISectionHandlerSetup setup)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup managerSetup = GetContextSetup(componentContext);
      if (managerSetup == null)
      {
        managerSetup = CreateNewContextSetup(componentContext);
      }
      managerSetup.SectionHandlers.Add(setup);
      return setup;
    }

    private IStorageProviderSetup AddStorageProvider(IConfigurationContext componentContext, IStorageProviderSetup setup)
    {
      if (componentContext == null) componentContext = defaultContext;
      IConfigurationManagerSetup managerSetup = GetContextSetup(componentContext);
      if (managerSetup == null)
      {
        managerSetup = CreateNewContextSetup(componentContext);
      }
      managerSetup.StorageProviders.Add(setup);
      return setup;
    }
    #endregion

    #region IConfigurationStorageManager Implementation

    // this functionality cannot be added to the standard implementation of IConfigurationManager
    // functionality, because of security reasons the same programmer that consumes the 
    // IConfigurationManager interface shouldn’t be able to execute those deleting, locking
    // and clearing operations
    // this implementation is public, but registered as a WorkItem service.
    // when referencing the object the object can be casted to IConfigurationStorageManager
    // as it is registered as a workitem service.
    // using an explicit implementation of the interface this security hack can be
    // made more reliable, but it’s still relatively easy for other programmers
    // to acquire an IConfigurationStorageManager interface no matter if always
    // the use of Spring do make this possible.

    public void ClearConfigurationContextStorages(IConfigurationContext confContext)
    {
      // The parameter name passed to the guard is the method-qualified text, so it appears as-is
      // in the ArgumentNullException.
      Guard.ArgumentNotNull(confContext, "ClearConfigurationContextStorages(confContext)");

      Tracer.Information(Namespace.TraceCategory,
                         "Clearing storages of configuration context '{0}'.",
                         confContext.Key);

      HandleConfigurationContextStorages(confContext, delegate(IStorageManagement sm, IStorageProviderSetup storageSetup)
                                                      {
                                                        sm.ClearStorage(storageSetup, confContext);
                                                      });
    }

    public void LockConfigurationContextStorages(IConfigurationContext confContext)
    {
      Guard.ArgumentNotNull(confContext, "LockConfigurationContextStorages(confContext)");

      Tracer.Information(Namespace.TraceCategory,
                         "Locking storages of configuration context '{0}'.",
                         confContext.Key);

      HandleConfigurationContextStorages(confContext, delegate(IStorageManagement sm, IStorageProviderSetup storageSetup)
                                                      {
                                                        sm.LockStorage(storageSetup, confContext);
                                                      });
    }

    public void UnlockConfigurationContextStorages(IConfigurationContext confContext)
    {
      Guard.ArgumentNotNull(confContext, "UnlockConfigurationContextStorages(confContext)");

      Tracer.Information(Namespace.TraceCategory,
                         "Unlocking storages of configuration context '{0}'.",
                         confContext.Key);

      HandleConfigurationContextStorages(confContext, delegate(IStorageManagement sm, IStorageProviderSetup storageSetup)
                                                      {
                                                        sm.UnlockStorage(storageSetup, confContext);
                                                      });
    }

    #endregion

    #region ConfigurationManager private methods

    private delegate void StorageManagementAction(IStorageManagement sm, IStorageProviderSetup storageSetup);

    /// <summary>
    /// Storage managements are chosen by the StorageManagementAttribute on each provider type. One
    /// instance per management type is created for the whole pass and reused across providers that
    /// share it. All instances are released at the end. If an action or a type lookup throws, the
    /// instances created so far are not released, because there is no finally block.
    /// </summary>
    private void HandleConfigurationContextStorages(IConfigurationContext confContext, StorageManagementAction action)
    {
      Dictionary<Type, IStorageManagement> usedStorageManagements = new Dictionary<Type, IStorageManagement>();

      foreach (IStorageProviderSetup storageSetup in GetConfigurationContextStorages(confContext))
      {
        Type storageImplementer = typeCatalog.GetRegisteredType(storageSetup.ImplementerTypeRef);
        // An unregistered provider type aborts the whole pass. Storages already handled stay
        // cleared, locked or unlocked.
        if (storageImplementer == null)
        {
          throw Tracer.ErrorException(Namespace.TraceCategory,
                                      new ConfigurationException(String.Format(
                                                                   CultureInfo.CurrentCulture,
                                                                   Resources.TypeNotRegistered,
                                                                   storageSetup.ImplementerTypeRef)));
        }

        StorageManagementAttribute[] storageManagementAttributes =
          (StorageManagementAttribute[])storageImplementer.GetCustomAttributes(typeof(StorageManagementAttribute), true);
        // Providers without StorageManagementAttribute are silently skipped, so clear, lock and
        // unlock do not affect them.
        if (storageManagementAttributes.Length != 0)
        {
          IStorageManagement storageManagement;
          // Only the first attribute is used, even if inheritance yields more than one.
          Type storageManagementType = storageManagementAttributes[0].ManagerType;
          if (!usedStorageManagements.TryGetValue(storageManagementType, out storageManagement))
          {
            storageManagement = managerCache.AddNewStorageManagement(storageManagementType);
            usedStorageManagements.Add(storageManagementType, storageManagement);
          }
          action(storageManagement, storageSetup);
        }
      }

      // free the instances
      foreach (IStorageManagement storageManagement in usedStorageManagements.Values)
      {
        managerCache.RemoveStorageManagement(storageManagement);
      }
    }

    /// <summary>
    /// Collects the storage providers referred to by the sections of a context. The context's
    /// ConfigurationManagerSetup is read from storage, so only setups that have been persisted
    /// count, not profile-only ones. A provider shared by several sections appears once per
    /// section. A section whose provider key is undefined is skipped.
    /// </summary>
    private ICollection<IStorageProviderSetup> GetConfigurationContextStorages(IConfigurationContext confContext)
    {
      List<IStorageProviderSetup> storages = new List<IStorageProviderSetup>();

      ConfigurationManagerSetup managerSetup;
      if (AsConfigurationRepository.TryRead(out managerSetup, confContext))
      {
        // get all section setups defined for this configuration context
        foreach (ISectionSetup sectionSetup in managerSetup.Sections)
        {
          // The cast assumes every section setup in the stored setup is a SectionSetup. Any other
          // implementation throws InvalidCastException.
          string storageProviderRef = ((SectionSetup)sectionSetup).AsSectionSetup.StorageProviderRef;
          if (managerSetup.StorageProviders.Contains(storageProviderRef))
          {
            IStorageProviderSetup storageSetup = managerSetup.StorageProviders[storageProviderRef];
            // Same token-replacement rule as when sections are built. Parameters are copied with
            // string values replaced, so the stored setup keeps its raw tokens.
            if (tokenReplacer != null && storageSetup.CustomParameters.Count > 0)
            {
              IStorageProviderSetup newSetup = new StorageProviderSetup(storageSetup.Key,
                                                                        storageSetup.ImplementerTypeRef,
                                                                        storageSetup.ManagerProtocolTypeRef);
              foreach (KeyValuePair<string, object> kv in storageSetup.CustomParameters)
              {
                newSetup.CustomParameters.Add(kv.Key,
                                              (kv.Value is string ? tokenReplacer.ReplaceTokens(kv.Value.ToString(), confContext) : kv.Value));
              }
              storageSetup = newSetup;
            }
            storages.Add(storageSetup);
          }
        }
      }

      return storages;
    }
    #endregion

    #region Context manager event
    /// <summary>
    /// Ereignis wird ausgelöst, wenn ein neuer Konfigurationskontext dem ConfigurationManager zugeordnet wird.
    /// </summary>
    [EventPublication("topic://IConfigurationContextManager/ConfigurationContextAdded", PublicationScope.Global)]
    public event EventHandler<ConfigurationContextEventArgs> ConfigurationContextAdded;
    #endregion

    #region IConfigurationContextManager Members
    /// <summary>
    /// Ruft den Defaultkontext ab.
    /// Aus Erweiterbarkeit als Eigenschaft umgesetzt.
    /// </summary>
    IConfigurationContext IConfigurationContextManager.DefaultConfigurationContext
    {
      get { return defaultContext; }
    }

    /// <summary>
    /// Ruft die Liste der definierten Kontexte ab.
    /// </summary>
    ReadOnlyCollection<IConfigurationContext> IConfigurationContextManager.ConfigurationContexts
    {
      get
      {
        return configurationContexts.AsReadOnly();
      }
    }

    /// <summary>
    /// Delegiert die Suche nach einen Kontext entsprechend den übergebenen Kriterien an die Liste.
    /// </summary>
    /// <seealso cref="List{T}.Find"/>
    /// <param name="match"></param>
    IConfigurationContext IConfigurationContextManager.FindConfigurationContext(Predicate<IConfigurationContext> match)
    {
      // A null match throws ArgumentNullException from List.Find.
      return configurationContexts.Find(match);
    }

    /// <summary>
    /// Delegiert die Suche nach mehreren Kontexten entsprechend den übergebenen Kriterien an die Liste.
    /// </summary>
    /// <seealso cref="List{T}.FindAll"/>
    /// <param name="match"></param>
    ReadOnlyCollection<IConfigurationContext> IConfigurationContextManager.FindAllConfigurationContexts(Predicate<IConfigurationContext> match)
    {
      return configurationContexts.FindAll(match).AsReadOnly();
    }

    /// <summary>
    /// Einen neuen Konfigurationskontext einfügen.
    /// </summary>
    /// <param name="compContext"></param>
    void IConfigurationContextManager.AddConfigurationContext(IConfigurationContext compContext)
    {
      Guard.ArgumentNotNull(compContext, "compContext");

      // A context that is already present is ignored. It gets no second notification, and its
      // setup is not replaced.
      if (configurationContexts.Contains(compContext))
        return;

      configurationContexts.Add(compContext);

      Tracer.Write(Level.Information,
                   Namespace.TraceCategory,
                   "Activating new context '{0}'.",
                   compContext.Key);

      // Filtered subscribers are notified before the general ConfigurationContextAdded event is
      // raised.
      FilteredNotification(compContext);

      EventHandler<ConfigurationContextEventArgs> ev = ConfigurationContextAdded;
      if (ev != null)
      {
        ev(this, new ConfigurationContextEventArgs(compContext));
      }
    }

    /// <summary>
    /// Fires the type-filtered SectionAdded topic for every registered section type that the new
    /// context can resolve. ToArray takes a snapshot, so registrations made while handlers run do
    /// not disturb the loop.
    /// </summary>
    private void FilteredNotification(IConfigurationContext compContext)
    {
      foreach (Type eventType in knownTypesForSectionFilter.ToArray())
      {
        string typeName = eventType.FullName;

        // GetSectionSetup may create the context setup and persist template-derived section setups
        // as a side effect of this check.
        var section = GetSectionSetup(compContext, typeName);
        if (section != null)
        {
          //acquire and query

          SectionAddedEventArgs args = new SectionAddedEventArgs(eventType, compContext);
          string topic = SectionAddedFilteredByTypeEventTopicPrefix + typeName;

          // fire event
          workItem.EventTopics[topic].Fire(this, args, workItem, PublicationScope.Global);
        }
      }
    }


    [ContractAnnotation("subscriber:null => halt; methodInfo:null => halt")]
    public void RegisterSectionAddedEventHandler([NotNull] Object subscriber, [NotNull] MethodInfo methodInfo, Type sectionType, ThreadOption threadOption)
    {
      Guard.ArgumentNotNull(subscriber, "subscriber");
      Guard.ArgumentNotNull(methodInfo, "methodInfo");

      string sectionTypeName = sectionType.FullName;
      string topic = SectionAddedFilteredByTypeEventTopicPrefix + sectionTypeName;

      // A type is added to the filter once, however many subscribers register for it.
      if (!knownTypesForSectionFilter.Contains(sectionType))
      {
        knownTypesForSectionFilter.Add(sectionType);
      }

      // register
      workItem.EventTopics[topic].AddSubscription(subscriber, methodInfo, workItem, threadOption);
      
      // do fire for all known sections!
      var sections = configurationContexts
        .ToList()
        .Where(cc => GetSectionSetup(cc, sectionTypeName) != null);

      var newSectionEvents = sections.Select(it => new SectionAddedEventArgs(sectionType, it));

      foreach (var newSectionEvent in newSectionEvents)
      {
        // The handler must accept (sender, SectionAddedEventArgs). Exceptions are wrapped in
        // TargetInvocationException by MethodInfo.Invoke.
        methodInfo.Invoke(subscriber, new object[] {this, newSectionEvent});        
      }
    }

    [ContractAnnotation("subscriber:null => halt; methodInfo:null => halt;sectionType:null => halt")]
    public void UnregisterSectionAddedEventHandler([NotNull] Object subscriber, [NotNull] MemberInfo methodInfo, [NotNull] Type sectionType)
    {
      Guard.ArgumentNotNull(subscriber, "subscriber");
      Guard.ArgumentNotNull(methodInfo, "methodInfo");
      Guard.ArgumentNotNull(sectionType, "sectionType");

      string topic = SectionAddedFilteredByTypeEventTopicPrefix + sectionType.FullName;
      // The subscription is removed by subscriber and method name, so overloads with the same name
      // cannot be told apart.
      workItem.EventTopics[topic].RemoveSubscription(subscriber, methodInfo.Name);
      
      // remove type from the section filter
      if (workItem.EventTopics[topic].SubscriptionCount == 0 && knownTypesForSectionFilter.Contains(sectionType))
      {
        knownTypesForSectionFilter.Remove(sectionType);
      }
    }

    /// <summary>
    /// Gibt eine Übereinstimmung mit dem Suchschlüssel zurück.
    /// </summary>
    /// <param name="key"></param>
    IConfigurationContext IConfigurationContextManager.GetConfigurationContext(string key)
    {
      // Key comparison is ordinal and case-sensitive through string.Equals. A context with a null
      // key throws here.
      return configurationContexts.Find(delegate(IConfigurationContext cc) { return cc.Key.Equals(key); });
    }

    #endregion

    #region ConfigurationManager event
    /// <summary>
    /// Liefert das Interface <see cref="IConfigurationRepository"/> auf diese Instanz
    /// </summary>
    [NotNull]
    public IConfigurationRepository AsConfigurationRepository
    {
      get { return this; }
    }

    /// <summary>
    /// Ereignis auslösen, wenn sich Konfigurationen vom ConfigurationManager verändert haben.
    /// </summary>
    [EventPublication("topic://IConfigurationRepository/RepositoryChanged", PublicationScope.Global)]
    public event EventHandler<RepositoryChangedEventArgs> RepositoryChanged;

    #endregion

    #region IConfigurationProvider members

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="componentContext"></param>
    object IConfigurationRepository.Read(Type type, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.Read(type, null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="key"></param>
    /// <param name="componentContext"></param>
    object IConfigurationRepository.Read(Type type, object key, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.Read(type, key, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    object IConfigurationRepository.Read(Type type, object key, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      IDictionary<string, string> metadata;
      return AsConfigurationRepository.Read(type, key, attributeOverrides, componentContext, out metadata);
    }
    
    /// <summary>
    /// Liest ein Konfigurationsobjekt, welches zum Typ type, dem Key und dem Namensraum ns gehört.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    /// <param name="metadata"></param>
    object IConfigurationRepository.Read(Type type, object key, object[] attributeOverrides, IConfigurationContext componentContext, out IDictionary<string, string> metadata)
    {
      Guard.ArgumentNotNull(type, "type");

      // The trace text is built before the context guard, so a null context is reported as "null"
      // rather than failing while the text is built.
      using (TraceScope tracer =
        new TraceScope(
          RttConfigurationModelComponent.
            Read,
          type.FullName +
          ", context=" + (componentContext != null ? componentContext.Key : "null") +
          ", key=" + (key != null ? key.ToString() : "null")))
      {
        Guard.ArgumentNotNull(componentContext, "componentContext");

        try
        {
          // The gate covers only the section lookup. Reading storage happens under the reader lock
          // alone.
          using (GatedReaderLock gate = new GatedReaderLock(workItem.InnerLocator, managerCache.Lock))
          {
            Section section = GetSection(componentContext, type, attributeOverrides);
            gate.UnlockGate();
            if (section == null)
            {
              // Message arguments are the config type and the resolved section key, which may
              // differ because of a SectionAttribute.
              throw tracer.Error(new ConfigurationException(String.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoSectionInfo, type.FullName, GetSectionKey(type, attributeOverrides))));
            }

            object data;

            if (!ReadSection(section, out data, key, attributeOverrides, out metadata))
            {
              throw tracer.Error(new ConfigurationException(
                                 String.Format(CultureInfo.CurrentCulture,
                                               Torderel.Framework.Properties.Resources.Configuration_NoData,
                                               type.FullName)));
            }

            tracer.Done();
            return data;
          }
        }
        catch (OutOfMemoryException) //OOM handling -> re-throw
        {
          throw; //re-throw
        }
        catch (AccessViolationException) //AV handling -> re-throw
        {
          throw; //re-throw
        }
        catch (SEHException) // native code throws SEHException -> re-throw
        {
          throw; //re-throw
        }
        catch (Exception e)
        {
          tracer.Error(e);
          // Exceptions marked as recommending a restart are rethrown as they are, so their display
          // style survives. All others are wrapped in Configuration_IOFailure with the original as
          // inner exception.
          if (e.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
          {
            throw;
          }
          throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(String.Format(CultureInfo.CurrentCulture, Resources.Configuration_IOFailure, type), e));
        }
        
      }
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="componentContext"></param>
    T IConfigurationRepository.Read<T>(IConfigurationContext componentContext)
    {
      return (T) AsConfigurationRepository.Read(typeof (T), null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="componentContext"></param>
    T IConfigurationRepository.Read<T>(object key, IConfigurationContext componentContext)
    {
      return (T) AsConfigurationRepository.Read(typeof (T), key, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    T IConfigurationRepository.Read<T>(object key, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      return (T) AsConfigurationRepository.Read(typeof (T), key, attributeOverrides, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    /// <param name="metadata"></param>
    T IConfigurationRepository.Read<T>(object key, object[] attributeOverrides, IConfigurationContext componentContext, out IDictionary<string, string> metadata)
    {
      return (T) AsConfigurationRepository.Read(typeof (T), key, attributeOverrides, componentContext, out metadata);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="componentContext"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.TryRead(type, out data, null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="componentContext"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, object key, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.TryRead(type, out data, key, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, object key, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      IDictionary<string, string> metadata;
      return AsConfigurationRepository.TryRead(type, out data, key, attributeOverrides, componentContext, out metadata);
    }

    /// <summary>
    /// Liest ein Konfigurationsobjekt, welches zum Typ type, dem Key und dem Namensraum ns gehört.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    /// <param name="metadata"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, object key, object[] attributeOverrides, IConfigurationContext componentContext, out IDictionary<string, string> metadata)
    {
      Guard.ArgumentNotNull(type, "type");

      using (TraceScope tracer =
        new TraceScope(
          RttConfigurationModelComponent.
            TryRead,
          type.FullName +
          ", context=" + (componentContext != null ? componentContext.Key : "null") +
          ", key=" + (key != null ? key.ToString() : "null")))
      {
        Guard.ArgumentNotNull(componentContext, "componentContext");

        try
        {
          using (GatedReaderLock gate = new GatedReaderLock(workItem.InnerLocator, managerCache.Lock))
          {
            Section section = GetSection(componentContext, type, attributeOverrides);
            gate.UnlockGate();
            if (section == null)
            {
              metadata = null;
              data = null;
              tracer.SetText("No section defined");
              tracer.Done();
              return false;
            }

            bool result = ReadSection(section, out data, key, attributeOverrides, out metadata);
            tracer.Done();
            return result;
          }
        }
        catch (OutOfMemoryException) //OOM handling -> re-throw
        {
          throw; //re-throw
        }
        catch (AccessViolationException) //AV handling -> re-throw
        {
          throw; //re-throw
        }
        catch (SEHException) // native code throws SEHException -> re-throw
        {
          throw; //re-throw
        }
        catch (Exception e)
        {
          tracer.Error(e);
          if (e.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
          {
            throw;
          }
          throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(String.Format(CultureInfo.CurrentCulture, Resources.Configuration_IOFailure, type), e));
        }

      }
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="componentContext"></param>
    bool IConfigurationRepository.TryRead<T>(out T data, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.TryRead(out data, null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="componentContext"></param>
    bool IConfigurationRepository.TryRead<T>(out T data, object key, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.TryRead(out data, key, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    bool IConfigurationRepository.TryRead<T>(out T data, object key, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      IDictionary<string, string> metadata;
      return AsConfigurationRepository.TryRead(out data, key, attributeOverrides, componentContext, out metadata);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    /// <param name="metadata"></param>
    bool IConfigurationRepository.TryRead<T>(
      out T data,
      object key,
      object[] attributeOverrides,
      IConfigurationContext componentContext,
      out IDictionary<string, string> metadata)
    {
      object _data;
      bool result = AsConfigurationRepository.TryRead(typeof (T), out _data, key, attributeOverrides, componentContext, out metadata);
      // The cast runs even on failure. data is null then, so a value-type T throws
      // NullReferenceException.
      data = (T) _data;
      return result;
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type">Der Datentyp der Konfigurationsdaten.</param>
    /// <param name="componentContext"></param>
    ReadOnlyCollection<Object> IConfigurationRepository.ReadKeys(Type type, IConfigurationContext componentContext)
    {
      return AsConfigurationRepository.ReadKeys(type, null, componentContext);
    }

    /// <summary>
    /// Liest eine Liste von gespeicherten Schlüsseln zu einem Konfigurationstyp (type) aus.
    /// </summary>
    /// <param name="type">Der Datentyp der Konfigurationsdaten.</param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    ReadOnlyCollection<object> IConfigurationRepository.ReadKeys(Type type, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      Guard.ArgumentNotNull(type, "type");

      using (TraceScope tracer = new TraceScope(RttConfigurationModelComponent.ReadKeys, type.FullName + ", context=" + (componentContext != null ? componentContext.Key : "null")))
      {
        Guard.ArgumentNotNull(componentContext, "componentContext");

        try
        {
          using (GatedReaderLock gate = new GatedReaderLock(workItem.InnerLocator, managerCache.Lock))
          {
            Section section = GetSection(componentContext, type, attributeOverrides);
            gate.UnlockGate();
            List<Object> keyList = new List<Object>();

            if (section != null)
            {
              // A provider may return null keys. That is treated as an empty list.
              Object[] keyArray = section.StorageProvider.ReadKeys();
              if (keyArray != null)
              {
                keyList.AddRange(keyArray);
              }
            }

            tracer.Done();
            return keyList.AsReadOnly();
          }
        }
        catch (OutOfMemoryException) //OOM handling -> re-throw
        {
          throw; //re-throw
        }
        catch (AccessViolationException) //AV handling -> re-throw
        {
          throw; //re-throw
        }
        catch (SEHException) // native code throws SEHException -> re-throw
        {
          throw; //re-throw
        }
        catch (Exception e)
        {
          tracer.Error(e);
          if (e.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
          {
            throw;
          }
          throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(String.Format(CultureInfo.CurrentCulture, Resources.Configuration_IOFailure, type), e));
        }
      }
    }

    /// <summary>
    /// (De)serialisiert ein Konfigurationsobjekt, welches zum Typ type, dem Key und dem Namensraum 
    /// gehört und speichert dies im Konfigurationsspeicher ab.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write(Type type, object configItem, IConfigurationContext componentContext)
    {
      AsConfigurationRepository.Write(type, configItem, null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write(object configItem, IConfigurationContext componentContext)
    {
      Guard.ArgumentNotNull(configItem, "configItem");
      AsConfigurationRepository.Write(configItem.GetType(), configItem, null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write(Type type, object configItem, object key, IConfigurationContext componentContext)
    {
      AsConfigurationRepository.Write(type, configItem, key, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write(Type type, object configItem, object key, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      AsConfigurationRepository.Write(type, configItem, key, attributeOverrides, componentContext, null);
    }

    /// <summary>
    /// (De)serialisiert ein Konfigurationsobjekt, welches zum Typ type, dem Key und dem Namensraum ns
    /// gehört und speichert dies im Konfigurationsspeicher ab.
    /// </summary>
    /// <param name="type">Der Datentyp der Konfigurationsdaten.</param>
    /// <param name="configItem"></param>
    /// <param name="key">Der Suchschlüssel.</param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    /// <param name="metadata"></param>
    void IConfigurationRepository.Write(Type type, object configItem, object key, object[] attributeOverrides, IConfigurationContext componentContext, IDictionary<string, string> metadata)
    {
      Guard.ArgumentNotNull(type, "type");

      using (
        TraceScope tracer =
          new TraceScope(
            RttConfigurationModelComponent.Write,
            type.FullName + ", context=" + (componentContext != null ? componentContext.Key : "null") +
            ", key=" + (key != null ? key.ToString() : "null")))
      {
        Guard.ArgumentNotNull(componentContext, "componentContext");

        try
        {
          using (GatedReaderLock gate = new GatedReaderLock(workItem.InnerLocator, managerCache.Lock))
          {
            Section section = GetSection(componentContext, type, attributeOverrides);
            gate.UnlockGate();
            if (section == null)
            {
              throw new ConfigurationException(
                String.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoSectionInfo, type.FullName, GetSectionKey(type, attributeOverrides)));
            }

            Tracer.Write(Level.Information,
                         Namespace.TraceCategory,
                         "Writing section type '{0}'",
                         section.ReflectedSectionType);

            object protocol;
            // Creates a fresh protocol object on each write, chosen the same way as in
            // ReadSection.
            if (section.ManagerProtocolType == typeof(XmlProtocol))
              protocol = new XmlProtocol();
            else if (section.ManagerProtocolType == typeof(BinaryProtocol))
              protocol = new BinaryProtocol();
            else
              protocol = Activator.CreateInstance(section.ManagerProtocolType);

            // A serialisable wrapper writes its inner data, which matches how reads construct the
            // wrapper around deserialised data.
            IConfigurationSerializable dataPart = configItem as IConfigurationSerializable;
            if (dataPart != null)
            {
              configItem = dataPart.GetConfigurationData();
            }
            
            // The handler serialises into the protocol first, then the provider persists the
            // protocol. The order matters because the protocol carries the data between them.
            section.SectionHandler.Serialize(protocol, configItem, metadata);
            section.StorageProvider.Write(protocol, key);
          }

          tracer.Done();
        }
        catch (OutOfMemoryException) //OOM handling -> re-throw
        {
          throw; //re-throw
        }
        catch (AccessViolationException) //AV handling -> re-throw
        {
          throw; //re-throw
        }
        catch (SEHException) // native code throws SEHException -> re-throw
        {
          throw; //re-throw
        }
        catch (Exception e)
        {
          tracer.Error(e);
          if (e.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
          {
            throw;
          }
          // configItem may already be the unwrapped data part here, so the reported type can
          // differ from the caller's type.
          throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(String.Format(CultureInfo.CurrentCulture, Resources.Configuration_IOFailure, configItem != null ? configItem.GetType() : null), e));
        }
      }
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write<T>(object configItem, IConfigurationContext componentContext)
    {
      AsConfigurationRepository.Write(typeof (T), configItem, null, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write<T>(object configItem, object key, IConfigurationContext componentContext)
    {
      AsConfigurationRepository.Write(typeof (T), configItem, key, null, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    void IConfigurationRepository.Write<T>(object configItem, object key, object[] attributeOverrides, IConfigurationContext componentContext)
    {
      AsConfigurationRepository.Write(typeof (T), configItem, key, attributeOverrides, componentContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="componentContext"></param>
    /// <param name="metadata"></param>
    void IConfigurationRepository.Write<T>(object configItem, object key, object[] attributeOverrides, IConfigurationContext componentContext, IDictionary<string, string> metadata)
    {
      AsConfigurationRepository.Write(typeof (T), configItem, key, attributeOverrides, componentContext, metadata);
    }


    #region Defaultkontext

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    object IConfigurationRepository.Read(Type type)
    {
      return AsConfigurationRepository.Read(type, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="key"></param>
    object IConfigurationRepository.Read(Type type, object key)
    {
      return AsConfigurationRepository.Read(type, key, null, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    object IConfigurationRepository.Read(Type type, object key, object[] attributeOverrides)
    {
      return AsConfigurationRepository.Read(type, key, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    object IConfigurationRepository.Read(Type type, object key, object[] attributeOverrides, out IDictionary<string, string> metadata)
    {
      return AsConfigurationRepository.Read(type, key, attributeOverrides, defaultContext, out metadata);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    T IConfigurationRepository.Read<T>()
    {
      return AsConfigurationRepository.Read<T>(defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="key"></param>
    T IConfigurationRepository.Read<T>(object key)
    {
      return AsConfigurationRepository.Read<T>(key, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    T IConfigurationRepository.Read<T>(object key, object[] attributeOverrides)
    {
      return AsConfigurationRepository.Read<T>(key, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    T IConfigurationRepository.Read<T>(object key, object[] attributeOverrides, out IDictionary<string, string> metadata)
    {
      return AsConfigurationRepository.Read<T>(key, attributeOverrides, defaultContext, out metadata);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data)
    {
      return AsConfigurationRepository.TryRead(type, out data, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="key"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, object key)
    {
      return AsConfigurationRepository.TryRead(type, out data, key, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, object key, object[] attributeOverrides)
    {
      return AsConfigurationRepository.TryRead(type, out data, key, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    bool IConfigurationRepository.TryRead(Type type, out object data, object key, object[] attributeOverrides, out IDictionary<string, string> metadata)
    {
      return AsConfigurationRepository.TryRead(type, out data, key, attributeOverrides, defaultContext, out metadata);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    bool IConfigurationRepository.TryRead<T>(out T data)
    {
      return AsConfigurationRepository.TryRead(out data, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    bool IConfigurationRepository.TryRead<T>(out T data, object key)
    {
      return AsConfigurationRepository.TryRead(out data, key, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    bool IConfigurationRepository.TryRead<T>(out T data, object key, object[] attributeOverrides)
    {
      return AsConfigurationRepository.TryRead(out data, key, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    bool IConfigurationRepository.TryRead<T>(out T data, object key, object[] attributeOverrides, out IDictionary<string, string> metadata)
    {
      return AsConfigurationRepository.TryRead(out data, key, attributeOverrides, defaultContext, out metadata);
    }


    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type">Der Datentyp der Konfigurationsdaten.</param>
    ReadOnlyCollection<object> IConfigurationRepository.ReadKeys(Type type)
    {
      return AsConfigurationRepository.ReadKeys(type, null, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type">Der Datentyp der Konfigurationsdaten.</param>
    /// <param name="attributeOverrides"></param>
    ReadOnlyCollection<object> IConfigurationRepository.ReadKeys(Type type, object[] attributeOverrides)
    {
      return AsConfigurationRepository.ReadKeys(type, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    void IConfigurationRepository.Write(Type type, object configItem)
    {
      AsConfigurationRepository.Write(type, configItem, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    void IConfigurationRepository.Write(object configItem)
    {
      AsConfigurationRepository.Write(configItem, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    void IConfigurationRepository.Write(object configItem, object key)
    {
      Guard.ArgumentNotNull(configItem, "configItem");
      AsConfigurationRepository.Write(configItem.GetType(), configItem, key, defaultContext);
    }

    void IConfigurationRepository.Write(Type type, object configItem, object key)
    {
      AsConfigurationRepository.Write(type, configItem, key, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    void IConfigurationRepository.Write(Type type, object configItem, object key, object[] attributeOverrides)
    {
      AsConfigurationRepository.Write(type, configItem, key, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    void IConfigurationRepository.Write(Type type, object configItem, object key, object[] attributeOverrides, IDictionary<string, string> metadata)
    {
      AsConfigurationRepository.Write(type, configItem, key, attributeOverrides, defaultContext, metadata);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    void IConfigurationRepository.Write<T>(object configItem)
    {
      AsConfigurationRepository.Write<T>(configItem, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    void IConfigurationRepository.Write<T>(object configItem, object key)
    {
      AsConfigurationRepository.Write<T>(configItem, key, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    void IConfigurationRepository.Write<T>(object configItem, object key, object[] attributeOverrides)
    {
      AsConfigurationRepository.Write<T>(configItem, key, attributeOverrides, defaultContext);
    }

    /// <summary>
    /// Delegierende Methode.
    /// </summary>
    /// <param name="configItem"></param>
    /// <param name="key"></param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    void IConfigurationRepository.Write<T>(object configItem, object key, object[] attributeOverrides, IDictionary<string, string> metadata)
    {
      AsConfigurationRepository.Write<T>(configItem, key, attributeOverrides, defaultContext, metadata);
    }

    #endregion

    #endregion

    #region ConfigurationManager private methods

    /// <summary>
    /// Lesen einer Konfigurationsdefinition.
    /// </summary>
    /// <param name="section">Die enstprechende Datenstruktur aus dem <see cref="ConfigurationManager" />.</param>
    /// <param name="data"></param>
    /// <param name="key">Der Suchschlüssel.</param>
    /// <param name="attributeOverrides"></param>
    /// <param name="metadata"></param>
    private bool ReadSection(Section section, out object data, object key, object[] attributeOverrides, out IDictionary<string, string> metadata)
    {
      Tracer.Write(Level.Information,
                   Namespace.TraceCategory,
                   "Reading section type '{0}'",
                   section.ReflectedSectionType);

      bool result = false;
      metadata = null;
      data = null;

      // An inconsistent section is reported as a successful read with null data and null metadata.
      // Read therefore returns null instead of throwing, and TryRead returns true with a null
      // value.
      if (section.IsConsistent)
      {
        object protocol;
        // XmlProtocol and BinaryProtocol are created directly. Any other protocol type is created
        // through Activator and needs a public parameterless constructor.
        if (section.ManagerProtocolType == typeof(XmlProtocol))
          protocol = new XmlProtocol();
        else if (section.ManagerProtocolType == typeof(BinaryProtocol))
          protocol = new BinaryProtocol();
        else
          protocol = Activator.CreateInstance(section.ManagerProtocolType);
        try
        {
          // False from the provider means no stored data for this key. ReadSection then returns
          // false with null data and metadata, and Read turns that into a Configuration_NoData
          // exception.
          if (section.StorageProvider.Read(protocol, key))
          {
            data = section.SectionHandler.Deserialize(protocol, out metadata);
            // When the requested type differs from the serialised type (set through
            // ConfigurationSerializableAttribute), the deserialised object is wrapped by
            // constructing the requested type around it. Null data is passed through without
            // wrapping.
            if (data != null && section.ReflectedSectionType != section.SectionType)
            {
              data = ActivateConfigurationType(section, section.ReflectedSectionType, data, attributeOverrides);
            }
            result = true;
          }
        }
        catch (Exception e)
        {
          try
          {
            // Adds the storage provider type and its setup parameters to the exception data for
            // diagnosis, then rethrows the original exception. Any failure while collecting this
            // extra data is swallowed, so it can never replace the original exception.
            var contextSetup = GetContextSetup(section.Context);
            IStorageProviderSetup setup = contextSetup.StorageProviders[section.StorageProviderSetupKey];

            if (setup != null)
            {
              StringBuilder sb = new StringBuilder();
              sb.Append(section.StorageProvider.GetType().FullName).Append(", CustomParameters: ");
              foreach (var entry in setup.CustomParameters)
              {
                sb.Append(entry.Key).Append("=").Append(entry.Value).Append(";");
              }

              // Data.Add throws if the key already exists, for example when the same exception
              // passes through here twice. The empty catch below absorbs that.
              e.Data.Add("Storage Provider Data", sb);
            }
          }
          catch
          {
            // intentionally left blank
          }
          // A bare throw keeps the original stack trace. The callers' catch blocks then wrap it in
          // Configuration_IOFailure.
          throw;
        }
      }
      else
      {
        result = true;
        Tracer.Write(Level.Information,
                     Namespace.TraceCategory,
                     "Section of type '{0}' isn't fully initialized",
                     section.ReflectedSectionType);
      }

      return result;
    }

    /// <summary>
    /// Lesen einer Konfigurationsdefinition.
    /// </summary>
    /// <param name="componentContext"></param>
    /// <param name="configType">Der Typ der Konfigurationsdaten.</param>
    /// <param name="attributeOverrides"></param>
    private Section GetSection(IConfigurationContext componentContext, Type configType, object[] attributeOverrides)
    {
      // The cache key is built from the context key and the section key, for example context "App"
      // and section "My.Settings" give "App+My.Settings". A section is therefore shared by every
      // config type that resolves to the same section key in the same context.
      string sectionKey = GetSectionKey(configType, attributeOverrides);
      string sectionInstanceKey = GetSectionInstanceKey(componentContext, sectionKey);
      // First lookup without the builder lock. In the Read, TryRead, ReadKeys and Write paths, the
      // caller already holds the gate, which is the same InnerLocator object. That monitor is
      // re-entrant, so the lock below does not deadlock.
      Section section = managerCache.GetSection(sectionInstanceKey);
      if (section == null)
      {
        lock (workItem.InnerLocator)
        {
          // Checked a second time under the lock, so two threads that both missed the cache do not
          // both build and add a section for the same instance key.
          section = managerCache.GetSection(sectionInstanceKey);
          if (section == null)
          {
            section = BuildSection(sectionInstanceKey, sectionKey, componentContext, configType, attributeOverrides);
            if (section == null)
            {
              return null;
            }
          }
        }
      }
      else
      {
        // A cached section may have lost its handler or provider through setup-change disposal, or
        // may have been built for another config type. UpdateSection rebuilds the missing parts.
        // It returns false when the section setup no longer exists.
        if (!UpdateSection(section, componentContext, configType, attributeOverrides))
        {
          return null;
        }
      }
      // Marked consistent only after a successful build or update. ReadSection relies on this flag
      // to decide whether to touch the handler and the provider.
      section.IsConsistent = true;
      return section;
    }

    private Section BuildSection(string sectionInstanceKey, string sectionKey, IConfigurationContext componentContext, Type configType, object[] attributeOverrides)
    {
      ISectionSetup sectionSetup = GetSectionSetup(componentContext, sectionKey);
      if (sectionSetup == null)
      {
        return null;
      }

      Section section;
      // Reading ConfigurationManagerSetup itself runs from inside GetContextSetup below, which can
      // recurse back here for the same instance key. Checking the cache again returns a section
      // that such a nested call has already added, instead of building a second one.
      if (configType == typeof(ConfigurationManagerSetup))
      {
        section = managerCache.GetSection(sectionInstanceKey);
        if (section != null)
        {
          return section;
        }
      }

      section = new Section();
      section.Context = componentContext;
      section.SectionSetupKey = sectionKey;
      section.ReflectedSectionType = configType;
      section.SectionType = GetSectionType(configType, attributeOverrides);

      CreateSectionHandlerAndStorageProvider(componentContext, section, sectionSetup);

      // CreateSectionHandlerAndStorageProvider has already used contextSetups[componentContext],
      // so the context setup exists at this point. The indexer would throw KeyNotFoundException
      // otherwise.
      IConfigurationManagerSetup contextSetup = contextSetups[componentContext];
      // The section handler and the storage provider must speak the same protocol type. One side
      // serialises into the protocol object and the other persists it, so a mismatch is rejected
      // before the section is cached.
      Type protocolType = ResolveType(contextSetup.SectionHandlers[sectionSetup.SectionHandlerRef].ManagerProtocolTypeRef);
      Type protocolType2 = ResolveType(contextSetup.StorageProviders[sectionSetup.StorageProviderRef].ManagerProtocolTypeRef);
      if (protocolType != protocolType2)
      {
        throw Tracer.ErrorException(Namespace.TraceCategory,
                                    new ConfigurationException(
                                      String.Format(
                                        CultureInfo.CurrentCulture,
                                        Resources.Configuration_ProtocolMismatch,
                                        section.SectionSetupKey)));
      }

      section.ManagerProtocolType = protocolType;
      // The section is cached only after the protocol check. A mismatching setup is therefore
      // never cached and fails again on every request.
      managerCache.AddSection(sectionInstanceKey, section);
      return section;
    }

    /// <summary>
    /// An overriding SectionAttribute in attributeOverrides takes precedence over one declared on
    /// the type. Without either, the type's full name is the section key, for example
    /// "My.App.Settings".
    /// </summary>
    private static string GetSectionKey(Type configType, object[] attributeOverrides)
    {
      if (attributeOverrides != null)
      {
        foreach (object attrOverride in attributeOverrides)
        {
          SectionAttribute ao = attrOverride as SectionAttribute;
          if (ao != null)
          {
            return ao.SectionKey;
          }
        }
      }

      object[] sectionAttributes = configType.GetCustomAttributes(typeof(SectionAttribute), true);
      return sectionAttributes.Length != 0 ? ((SectionAttribute)sectionAttributes[0]).SectionKey : configType.FullName;
    }

    private static string GetSectionInstanceKey(IConfigurationContext componentContext, string sectionKey)
    {
      return componentContext.Key + '+' + sectionKey;
    }

    /// <summary>
    /// The serialised type comes from ConfigurationSerializableAttribute.SerializableType and falls
    /// back to the config type itself. Search order is overrides first, then the type's own
    /// inherited attributes.
    /// </summary>
    private static Type GetSectionType(Type configType, object[] attributeOverrides)
    {
      Type sectionType = null;
      if (attributeOverrides != null)
      {
        foreach (object attrOverride in attributeOverrides)
        {
          ConfigurationSerializableAttribute ao = attrOverride as ConfigurationSerializableAttribute;
          if (ao != null)
          {
            sectionType = ao.SerializableType;
            break;
          }
        }
      }

      if (sectionType == null)
      {
        object[] sectionAttributes = configType.GetCustomAttributes(typeof(ConfigurationSerializableAttribute), true);

        sectionType = sectionAttributes.Length != 0
                        ? ((ConfigurationSerializableAttribute)sectionAttributes[0]).SerializableType
                        : configType;
      }

      return sectionType;
    }

    /// <summary>
    /// The token replacer flag uses the same override-first order as GetSectionType. When it is
    /// set, the config type must have a constructor taking (data, ITokenReplacer,
    /// IConfigurationContext). Otherwise it must have a constructor taking (data). Activator throws
    /// MissingMethodException if the matching constructor is absent.
    /// </summary>
    private object ActivateConfigurationType(Section section, Type configType, object data, object[] attributeOverrides)
    {
      bool? useTokenReplacer = null;
      if (attributeOverrides != null)
      {
        foreach (object attrOverride in attributeOverrides)
        {
          ConfigurationSerializableAttribute ao = attrOverride as ConfigurationSerializableAttribute;
          if (ao != null)
          {
            useTokenReplacer = ao.UseTokenReplacer;
            break;
          }
        }
      }
      if (useTokenReplacer == null)
      {
        object[] sectionAttributes = configType.GetCustomAttributes(typeof(ConfigurationSerializableAttribute), true);

        useTokenReplacer = sectionAttributes.Length != 0
                             ? ((ConfigurationSerializableAttribute)sectionAttributes[0]).UseTokenReplacer
                             : false;
      }
      switch (useTokenReplacer)
      {
        case true:
          // If no replacer service is injected, the bootstrap replacer is used, so token-enabled
          // types still receive a non-null replacer.
          return Activator.CreateInstance(configType, data, tokenReplacer ?? Torderel.Framework.Utility.TokenReplacer.BootStrapTokenReplacer, section.Context);
        default:
          return Activator.CreateInstance(configType, data);
      }
    }

    private bool UpdateSection(Section section, IConfigurationContext componentContext, Type configType, object[] attributeOverrides)
    {
      // The condition is first checked without the lock, so the common case of an intact section
      // costs no locking. It is checked again inside the lock.
      if (section.SectionType != configType || section.SectionHandler == null || section.StorageProvider == null)
      {
        lock (workItem.InnerLocator)
        {
          if (section.SectionType != configType)
          {
            Type newSectionType = GetSectionType(configType, attributeOverrides);
            // Only a real change of the serialised type discards the handler, because the handler
            // was initialised with the old section type. The storage provider does not depend on
            // the type and is kept.
            if (newSectionType != section.SectionType)
            {
              if (section.SectionHandler != null)
              {
                managerCache.RemoveSectionHandler(section.SectionHandler);
                section.SectionHandler = null;
              }
              section.ReflectedSectionType = configType;
              section.SectionType = newSectionType;
            }
          }

          if (section.SectionHandler == null || section.StorageProvider == null)
          {
            ISectionSetup sectionSetup = GetSectionSetup(componentContext, section.SectionSetupKey);
            if (sectionSetup == null)
            {
              // The section setup has been removed since the section was cached. The caller treats
              // this like an undefined section.
              return false;
            }
            CreateSectionHandlerAndStorageProvider(componentContext, section, sectionSetup);
          }
        }
      }

      return true;
    }

    private void CreateSectionHandlerAndStorageProvider(IConfigurationContext componentContext, Section section, ISectionSetup sectionSetup)
    {
      // Token replacement works on a copy of the setup, so the shared setup keeps its raw tokens.
      // Only string parameter values are replaced, and other values are copied as they are.
      // Without custom parameters, or without a replacer, the original setup object is passed
      // through.
      if (tokenReplacer != null && sectionSetup.CustomParameters.Count > 0)
      {
        ISectionSetup newSectionSetup = new SectionSetup(sectionSetup.Key,
                                                         sectionSetup.Version,
                                                         sectionSetup.SectionHandlerRef,
                                                         sectionSetup.StorageProviderRef);
        foreach (KeyValuePair<string, object> kv in sectionSetup.CustomParameters)
        {
          newSectionSetup.CustomParameters.Add(kv.Key,
                                               (kv.Value is string ? tokenReplacer.ReplaceTokens(kv.Value.ToString(), componentContext) : kv.Value));
        }
        sectionSetup = newSectionSetup;
      }

      // Handler and provider are created independently. After a setup change only the disposed
      // part is rebuilt.
      if (section.SectionHandler == null)
      {
        CreateSectionHandler(componentContext, section, sectionSetup);
      }
      if (section.StorageProvider == null)
      {
        CreateStorageProvider(componentContext, section, sectionSetup);
      }
    }

    private void CreateStorageProvider(IConfigurationContext componentContext, Section section, ISectionSetup sectionSetup)
    {
      IConfigurationManagerSetup contextSetup = contextSetups[componentContext];
      if (!contextSetup.StorageProviders.Contains(sectionSetup.StorageProviderRef))
      {
        throw Tracer.ErrorException(Namespace.TraceCategory,
                                    new ConfigurationException(
                                      String.Format(
                                        CultureInfo.CurrentCulture,
                                        Resources.Configuration_NoStorageProviderInfo,
                                        sectionSetup.StorageProviderRef,
                                        sectionSetup.Key)));
      }

      IStorageProviderSetup providerSetup = contextSetup.StorageProviders[sectionSetup.StorageProviderRef];
      if (tokenReplacer != null && providerSetup.CustomParameters.Count > 0)
      {
        IStorageProviderSetup newProviderSetup = new StorageProviderSetup(providerSetup.Key,
                                                                          providerSetup.ImplementerTypeRef,
                                                                          providerSetup.ManagerProtocolTypeRef);
        foreach (KeyValuePair<string, object> kv in providerSetup.CustomParameters)
        {
          newProviderSetup.CustomParameters.Add(kv.Key,
                                                (kv.Value is string ? tokenReplacer.ReplaceTokens(kv.Value.ToString(), componentContext) : kv.Value));
        }
        providerSetup = newProviderSetup;
      }

      // ResolveType throws when the implementer type is not registered in the type catalog.
      // Section.StorageProvider can still be null if the cache returns no instance, and in that
      // case no setup key is recorded and no event is attached.
      section.StorageProvider = managerCache.AddNewStorageProvider(ResolveType(providerSetup.ImplementerTypeRef), componentContext);
      if (section.StorageProvider != null)
      {
        section.StorageProviderSetupKey = sectionSetup.StorageProviderRef;
        section.StorageProvider.Init(sectionSetup, providerSetup);
        // A delegate closed over a SectionContext binds the static OnSectionDataChanged to this
        // manager and this section, without a capturing lambda. The resulting handler's target is
        // the SectionContext, so it can only be removed with an equal delegate built from that
        // same SectionContext instance.
        section.StorageProvider.SectionDataChanged +=
          (EventHandler<SectionDataChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<SectionDataChangedEventArgs>),
                                                                             new SectionContext(this, section),
                                                                             SectionDataChangedMethodInfo);
      }
    }

    private void CreateSectionHandler(IConfigurationContext componentContext, Section section, ISectionSetup sectionSetup)
    {
      IConfigurationManagerSetup contextSetup = contextSetups[componentContext];
      if (!contextSetup.SectionHandlers.Contains(sectionSetup.SectionHandlerRef))
      {
        throw Tracer.ErrorException(Namespace.TraceCategory,
                                    new ConfigurationException(
                                      String.Format(
                                        CultureInfo.CurrentCulture,
                                        Resources.Configuration_NoSectionHandlerInfo,
                                        sectionSetup.SectionHandlerRef,
                                        sectionSetup.Key)));
      }

      ISectionHandlerSetup handlerSetup = contextSetup.SectionHandlers[sectionSetup.SectionHandlerRef];
      if (tokenReplacer != null && handlerSetup.CustomParameters.Count > 0)
      {
        ISectionHandlerSetup newHandlerSetup = new SectionHandlerSetup(handlerSetup.Key,
                                                                       handlerSetup.ImplementerTypeRef,
                                                                       handlerSetup.ManagerProtocolTypeRef);
        foreach (KeyValuePair<string, object> kv in handlerSetup.CustomParameters)
        {
          newHandlerSetup.CustomParameters.Add(kv.Key,
                                               (kv.Value is string ? tokenReplacer.ReplaceTokens(kv.Value.ToString(), componentContext) : kv.Value));
        }
        handlerSetup = newHandlerSetup;
      }

      // The handler is initialised with the section's serialised type, not the requested type.
      // UpdateSection therefore discards it when that type changes.
      section.SectionHandler = managerCache.AddNewSectionHandler(ResolveType(handlerSetup.ImplementerTypeRef), componentContext);
      if (section.SectionHandler != null)
      {
        section.SectionHandlerSetupKey = sectionSetup.SectionHandlerRef;
        section.SectionHandler.Init(section.SectionType, sectionSetup, handlerSetup);
      }
    }

    /// <summary>
    /// Reached only through the reflected SectionDataChangedMethodInfo, so renaming this method or
    /// changing its signature breaks CreateDelegate at run time. Its first parameter takes the
    /// closed-over SectionContext.
    /// </summary>
    [UsedImplicitly(ImplicitUseKindFlags.Access)]
    private static void OnSectionDataChanged([NotNull] SectionContext sectionContext, object sender, SectionDataChangedEventArgs args)
    {
      var section = sectionContext.AffectedSection;

      Tracer.Write(Level.Information,
                   Namespace.TraceCategory,
                   "Section '{0}' data has changed",
                   section.SectionSetupKey);
      
      var manager = sectionContext.Manager;

      // Copying the event to a local before the null check avoids a race with a subscriber
      // removing itself.
      EventHandler<RepositoryChangedEventArgs> ev = manager.RepositoryChanged;
      if (ev != null)
      {
        RepositoryChangedEventArgs ie = new RepositoryChangedEventArgs(RepositoryChangeReason.StorageChanged)
        {
          ConfigurationContext = section.Context,
          ChangedSection = section.SectionSetupKey,
          ChangedData = section.ReflectedSectionType,
          ChangedStorageProvider = section.StorageProviderSetupKey
        };
        ev(manager, ie);
      }
    }

    /// <summary>
    /// Reacts to changes in a bound context setup. The affected cached parts are disposed so the
    /// next access rebuilds them from the new setup, and subscribers are then told which sections
    /// changed. A null item key means the whole category changed: everything in that category is
    /// disposed for the context, and no event is raised.
    /// </summary>
    private void OnContextSetupChanged(object sender, ConfigurationContextSetupChangedEventArgs e)
    {
      switch (e.Reason)
      {
        case ConfigurationContextSetupChangeReason.SectionChanged:
          if (e.ItemKey != null)
          {
            // The section is disposed before its type is looked up for the event. The cache lookup
            // that follows may therefore return nothing, in which case ChangedData stays unset.
            managerCache.DisposeSection(GetSectionInstanceKey(e.ConfigurationContext, e.ItemKey));
            EventHandler<RepositoryChangedEventArgs> ev = RepositoryChanged;
            if (ev != null)
            {
              RepositoryChangedEventArgs ie = new RepositoryChangedEventArgs(RepositoryChangeReason.SetupChanged)
              {
                ConfigurationContext = e.ConfigurationContext,
                ChangedSection = e.ItemKey
              };
              Section section = managerCache.GetSection(GetSectionInstanceKey(e.ConfigurationContext, e.ItemKey));
              if (section != null) ie.ChangedData = section.ReflectedSectionType;
              ev(this, ie);
            }
          }
          else
          {
            managerCache.DisposeAllSections(e.ConfigurationContext);
          }
          break;
        case ConfigurationContextSetupChangeReason.SectionHandlerChanged:
          if (e.ItemKey != null)
          {
            // One handler setup can serve several sections. Each section that refers to the
            // changed key gets its own RepositoryChanged event.
            managerCache.DisposeSectionHandler(e.ConfigurationContext, e.ItemKey);
            EventHandler<RepositoryChangedEventArgs> ev = RepositoryChanged;
            IConfigurationManagerSetup csetup;
            if (ev != null && contextSetups.TryGetValue(e.ConfigurationContext, out csetup))
            {
              foreach (ISectionSetup setup in csetup.Sections)
              {
                if (e.ItemKey.Equals(setup.SectionHandlerRef))
                {
                  RepositoryChangedEventArgs ie = new RepositoryChangedEventArgs(RepositoryChangeReason.SetupChanged)
                  {
                    ConfigurationContext = e.ConfigurationContext,
                    ChangedSection = setup.Key,
                    ChangedSectionHandler = setup.SectionHandlerRef
                  };
                  Section section = managerCache.GetSection(GetSectionInstanceKey(e.ConfigurationContext, setup.Key));
                  if (section != null) ie.ChangedData = section.ReflectedSectionType;
                  ev(this, ie);
                }
              }
            }
          }
          else
          {
            managerCache.DisposeAllSectionHandlers(e.ConfigurationContext);
          }
          break;
        case ConfigurationContextSetupChangeReason.StorageProviderChanged:
          if (e.ItemKey != null)
          {
            // As with handlers, one event is raised for each section that refers to the changed
            // storage provider key.
            managerCache.DisposeStorageProvider(e.ConfigurationContext, e.ItemKey);
            EventHandler<RepositoryChangedEventArgs> ev = RepositoryChanged;
            IConfigurationManagerSetup csetup;
            if (ev != null && contextSetups.TryGetValue(e.ConfigurationContext, out csetup))
            {
              foreach (ISectionSetup setup in csetup.Sections)
              {
                if (e.ItemKey.Equals(setup.StorageProviderRef))
                {
                  RepositoryChangedEventArgs ie = new RepositoryChangedEventArgs(RepositoryChangeReason.SetupChanged)
                  {
                    ConfigurationContext = e.ConfigurationContext,
                    ChangedSection = setup.Key,
                    ChangedStorageProvider = setup.StorageProviderRef
                  };
                  Section section = managerCache.GetSection(GetSectionInstanceKey(e.ConfigurationContext, setup.Key));
                  if (section != null) ie.ChangedData = section.ReflectedSectionType;
                  ev(this, ie);
                }
              }
            }
          }
          else
          {
            managerCache.DisposeAllStorageProviders(e.ConfigurationContext);
          }
          break;
      }
    }

    /// <summary>
    /// Resolves a type reference through the type catalog. The wellknown handlers, providers and
    /// protocols are registered there by the constructor. An unknown key always throws a
    /// ConfigurationException rather than returning null.
    /// </summary>
    private Type ResolveType(string typeKey)
    {
      Type type = typeCatalog.GetRegisteredType(typeKey);
      if (type == null)
      {
        throw Tracer.ErrorException(Namespace.TraceCategory,
                                         new ConfigurationException(
                                           String.Format(
                                             CultureInfo.CurrentCulture,
                                             Resources.TypeNotRegistered,
                                             typeKey)));
      }
      return type;
    }

    #endregion

    #region Setup Handling

    /// <summary>
    /// Liefert das Setup für den übergebenen Kontext.
    /// Ist noch kein Setup vorhanden, wird eines erzeugt und gecached
    /// </summary>
    /// <param name="componentContext"></param>
    /// <returns></returns>
    private IConfigurationManagerSetup GetContextSetup(IConfigurationContext componentContext)
    {
      // Context setups are created lazily on first access. A context without a profile never gets
      // one, and callers then see null.
      IConfigurationManagerSetup setup;
      if (!contextSetups.TryGetValue(componentContext, out setup) &&
        componentContext.ConfigurationProfile != null)
      {
        // create a setup of undefined sections, use it as a baseline and populate it
        ConfigurationManagerSetup defaultSetup = new ConfigurationManagerSetup();
        componentContext.ConfigurationProfile.PopulateSetup(defaultSetup);
        // A profile that yields no sections leaves the context without a setup. The populated
        // object is dropped, and the next call tries the profile again.
        if (defaultSetup.Sections.Count > 0)
        {
          setup = defaultSetup;
          // The profile baseline is registered before ConfigurationManagerSetup is read from
          // storage. That read goes through GetSection and GetSectionSetup, which call
          // GetContextSetup for this same context again. Without this entry the read would recurse
          // without end, and the nested call would find no section definitions.
          contextSetups.Add(componentContext, setup);
          // Sind noch ManagerKonfigurationsdaten vorhanden? -> diese lesen und darin enthaltene
          // Konfigurationen mit der Defaultkonfig des Profiles mergen
          if (AsConfigurationRepository.TryRead(out defaultSetup, componentContext) &&
              defaultSetup != null)
          {
            componentContext.ConfigurationProfile.PopulateSetup(defaultSetup); // mergen
            setup = defaultSetup;
          }

          // The observer is bound to the final setup object, so change notifications come from the
          // instance kept in contextSetups.
          BindSetup(componentContext, setup);
          // setup might have changed while reading its configuration
          contextSetups[componentContext] = setup;

          // Only the default context's setup controls the cache's cleanup behaviour. Setups of
          // other contexts do not affect it.
          if (componentContext == defaultContext)
          {
            managerCache.CleanupCache = setup.CleanupCache;
          }
        }
      }

      return setup;
    }

    /// <summary>
    /// Erzeugt ein neues Setup aus den Setup-Informationen des Profils
    /// </summary>
    private IConfigurationManagerSetup CreateNewContextSetup(IConfigurationContext componentContext)
    {
      // Unlike GetContextSetup, this always registers a setup, even an empty one without a
      // profile, because the caller is about to add an entry to it. contextSetups.Add throws if
      // the context already has a setup, so callers check GetContextSetup first.
      ConfigurationManagerSetup setup = new ConfigurationManagerSetup();
      if (componentContext.ConfigurationProfile != null)
      {
        componentContext.ConfigurationProfile.PopulateSetup(setup);
      }
      contextSetups.Add(componentContext, setup);
      BindSetup(componentContext, setup);
      return setup;
    }

    /// <summary>
    /// Fordert eine Änderung bei Konfigurationsveränderungen an
    /// </summary>
    private void BindSetup(IConfigurationContext componentContext, IConfigurationManagerSetup setup)
    {
      // Every bound setup gets its own observer, held by the cache. Dispose walks these observers
      // to detach OnContextSetupChanged.
      ConfigurationContextSetupObserver observer = new ConfigurationContextSetupObserver(componentContext, setup);
      observer.SetupChanged += OnContextSetupChanged;
      managerCache.AddContextSetupObserver(observer);
    }

    private ISectionSetup GetSectionSetup(IConfigurationContext componentContext, string sectionKey)
    {
      IConfigurationManagerSetup setup = GetContextSetup(componentContext);

      if (setup == null)
      {
        return null;
      }

      ISectionSetup sectionSetup;
      // An explicit section entry wins over templates. Otherwise SectionSetupFactory may derive a
      // setup from a template entry in the same collection. The derived setup is added, so later
      // lookups for the key hit the explicit path.
      if (setup.Sections.Contains(sectionKey))
      {
        sectionSetup = setup.Sections[sectionKey];
      }
      else
      {
        sectionSetup = SectionSetupFactory.Create(sectionKey, setup.Sections);
        if (sectionSetup != null)
        {
          setup.Sections.Add(sectionSetup);
        }
        else
        {
          Tracer.Write(Level.Information,
                       Namespace.TraceCategory,
                       "No configuration section ({0}) defined.",
                       sectionKey);

          // A missing section is traced rather than thrown. Read turns the null into a
          // ConfigurationException, while TryRead turns it into false.
          return null;
        }
      }
      return sectionSetup;
    }

    /// <summary>
    /// Holds two locks in order: first a monitor on a shared gate object, then a reader lock on the
    /// cache's ReaderWriterLock. The gate serialises section lookup and building with GetSection
    /// and UpdateSection, which lock the same object. UnlockGate lets go of the gate early, so the
    /// slow storage I/O that follows runs under the reader lock alone. Dispose releases whatever is
    /// still held, so an exception before UnlockGate does not leave the gate locked.
    /// </summary>
    private sealed class GatedReaderLock : IDisposable
    {
      private object gate;
      private ReaderLock readerLock;

      public GatedReaderLock(object gate, System.Threading.ReaderWriterLock readerWriterLock)
      {
        this.gate = gate;
        // Taking the monitor and the reader lock under "this" keeps UnlockGate from running
        // between the two steps. Even so, if ReaderLock.Create throws, the gate monitor has
        // already been entered, and the using block never gets a disposable to release it.
        lock (this)
        {
          Monitor.Enter(this.gate);
          readerLock = ReaderLock.Create(readerWriterLock);
        }
      }

      public void UnlockGate()
      {
        lock (this)
        {
          // Setting the gate to null marks it as released, so Dispose does not call Monitor.Exit a
          // second time. A second Exit would throw SynchronizationLockException.
          Monitor.Exit(gate);
          gate = null;
        }
      }

      public void Dispose()
      {
        // Dispose may run after UnlockGate or without it, for example when GetSection throws. Each
        // lock is released only if it is still held.
        if (gate != null)
        {
          Monitor.Exit(gate);
          gate = null;
        }
        if (readerLock != null)
        {
          readerLock.Dispose();
          readerLock = null;
        }
        GC.SuppressFinalize(this);
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    void Torderel.Framework.ObjectBuilder.IBuilderAware.OnBuiltUp(string id)
    {
      // finde alle ConfigurationContextAware- und SectionAddedAware-Implementierer und registriere Eventhandler an das zugehörige Event!
      IBuilderStrategyChain strategies = workItem.InnerBuilder.Strategies.MakeStrategyChain();
      // The notification strategies are added to the builder once. Finding
      // ConfigurationContextNotificationStrategy in the chain means another manager has already
      // added them.
      IBuilderStrategy strategy = strategies.Head;
      bool found = false;
      while (strategy != null)
      {
        if (strategy is ConfigurationContextNotificationStrategy)
        {
          found = true;
          break;
        }
        strategy = strategies.GetNext(strategy);
      }

      if (!found)
      {
        // we don't need to add the ConfigurationDependencyFilterStrategy in
        // combination with the ConfigurationContextNotificationStrategy, because
        // the ConfigurationContextNotificationStrategy won't inject in required properties, which
        // were already filtered out by the ConfigurationDependencyFilterStrategy, because
        // the ConfigurationContextNotificationStrategy will never reject to inject a
        // configuration context
        workItem.InnerBuilder.Strategies.AddNew<ConfigurationDependencyFilterStrategy>(BuilderStage.PreCreation);
        
        // Both notification strategies run after initialization, so built objects already have
        // their dependencies when they are subscribed.
        workItem.InnerBuilder.Strategies.AddNew<ConfigurationContextNotificationStrategy>(BuilderStage.PostInitialization);
        workItem.InnerBuilder.Strategies.AddNew<SectionAddedNotificationStrategy>(BuilderStage.PostInitialization);
      }

      // Ensure the workitem this config manager is within has a reference to the manager if it
      // implements the config storage manager interface.
      if (!workItem.Services.Contains<IConfigurationStorageManager>())
      {
        workItem.Services.Add<IConfigurationStorageManager>(this);
      }
    }

    void Torderel.Framework.ObjectBuilder.IBuilderAware.OnTearingDown()
    {
      // no implementation
    }

    /// <summary>
    /// Destruktor
    /// </summary>
    /// <param name="disposing">
    /// Ist disposing true, so wurde Dispose() explizit vom Client-Code aufgerufen. Ist disposing
    /// false, wird der Destruktor regulär vom Garbage-Collector aufgerufen.
    /// </param>
    private void Dispose(bool disposing)
    {
      // Only an explicit Dispose cleans up, because the cache and the observers are managed
      // objects. Setting managerCache to null makes a second Dispose a no-op.
      if ((managerCache != null) && (disposing == true))
      {
        foreach (ConfigurationContextSetupObserver observer in managerCache.GetContextSetupObservers())
        {
          // Observers are detached before the cache is disposed, so no setup change can reach a
          // disposed cache.
          observer.SetupChanged -= OnContextSetupChanged;
        }
        managerCache.Dispose();
        managerCache = null;
      }
    }

    #endregion
  }
}
