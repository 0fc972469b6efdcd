namespace Torderel.Framework.PlugInModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using Torderel.Framework;
    using Torderel.Framework.Collections;
    using Torderel.Framework.ConfigurationModel;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.ObjectBuilder;
    using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.Utility;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// Utility, der es ermöglicht, Komponenten dynamisch zu einem bestehenden Workitem hinzuzufügen.
    /// </summary>
    public sealed class PlugInManager : IPlugInManager, IBuilderAware, IDisposable
    {
        #region Constants

        /// <summary>
        /// Schlüssel des optionalen Plug-In-Packages, welches Namen von Plug-Ins
        /// enthält, deren Auflösung bzw. Ladevorgang nicht zwingend sind. <br/>
        /// <b>Wichtig:</b> zwingende Plug-Ins sind hier nicht zu ignorieren.
        /// </summary>
        [NotNull]
        public const string OptionalPlugInsPackageKey = "__OptionalPlugIns";

        /// <summary>
        /// Kontext innerhalb dessen, Programm-Modul-Einstellungen ausgelesen werden,
        /// wenn nur der Name des jeweilige Programm-Moduls (Plug-In) übergeben wird.
        /// </summary>
        [NotNull]
        private static readonly IConfigurationContext DefaultContext =
            new ConfigurationContext(typeof(PlugInManager).FullName, (IConfigurationManagerProfile)null);

        #endregion
        #region Fields

        /// <summary>
        /// ConfigurationManager-Instanz
        /// </summary>
        [CanBeNull]
        private readonly IConfigurationManager configurationManager;

        /// <summary>
        /// Der <see cref="TypeCatalog"/> wird zur Registrierung aller PlugIn-Handler genutzt.
        /// </summary>
        [NotNull]
        private readonly ITypeCatalog typeCatalog;

        /// <summary>
        /// Globale Sperre des Plugin-Managers.
        /// </summary>
        [NotNull]
        private readonly DisposableReference<object> globalLockObjectRef;

        /// <summary>
        /// Die Lifetime-Container der zu hinterlegenden PlugIn-Objekte. Die Objekte die
        /// Ihrem PlugIn Dynamisch hinzugefügt werden sollen, werden hier hinterlegt.
        /// </summary>
        private LifetimeContainer plugInLifetime;
        /// <summary>
        /// Beinhaltet die PlugIn-Lokale Version des Locators.
        /// </summary>
        private IReadWriteLocator plugInLocator;

        /// <summary>
        /// Keeps track of connected plug-ins by their names.
        /// </summary>
        [NotNull]
        private readonly List<string> connectedPlugIns = new List<string>();

        /// <summary>
        /// List of all contexts for which there is at least one <see cref="IPlugInPackage"/> available.
        /// </summary>
        [NotNull]
        private readonly List<string> keysOfContextsWithPlugInPackage = new List<string> { DefaultContext.Key };

        /// <summary>
        /// Die <see cref="WorkItem"/> auf welche der Manager zugreift, um dort
        /// dynamische Objekte zu hinzufügen.
        /// </summary>
        [NotNull]
        private readonly DisposableReference<WorkItem> workItemRef;

        /// <summary>
        /// Keeps track of plug-ins during evaluation, but not yet connected.
        /// </summary>
        [NotNull]
        private readonly List<string> evaluatingPlugIns = new List<string>();

        /// <summary>
        /// Level of activation.
        /// </summary>
        private PlugInBuilderStage currentActivationLevel = PlugInBuilderStage.Finish;
        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="workItem">
        /// Workitem-instanz
        /// </param>
        /// <param name="typeCatalog">
        /// TypeCatalog
        /// </param>
        /// <param name="configurationManager">
        /// Zu benutzender ConfigurationManager
        /// </param>
        [InjectionConstructor]
        public PlugInManager(
            [ServiceDependency, NotNull] WorkItem workItem,
            [ServiceDependency, NotNull] ITypeCatalog typeCatalog,
            [ServiceDependency] IConfigurationManager configurationManager)
        {
            // The work item and type catalog are required; the configuration manager may be null,
            // which OnProvidePlugInSetup tolerates by falling back to an empty PlugInSetup.
            Guard.ArgumentNotNull(workItem, "workItem");
            Guard.ArgumentNotNull(typeCatalog, "typeCatalog");

            this.workItemRef = workItem.AsDisposableReference("workItem");
            // The global lock object is the work item's inner locator, so every manager built on
            // the same work item shares one lock and their load, activate and deactivate calls
            // serialize against each other.
            this.globalLockObjectRef = workItem.InnerLocatorOrFail.AsDisposableReference<object>("globalLockObjectRef");
            this.typeCatalog = typeCatalog;
            this.configurationManager = configurationManager;

            // Strategy registration must come first because the collections created below are
            // handed the work item's inner builder, which should already carry the
            // PlugInHandlerStrategy.
            RegisterObjectBuilderStrategies();

            CreatePlugInBuilder();

            // InitializeCollections must run before any load call, since PlugIns, plugInLocator
            // and plugInLifetime are all null until then.
            InitializeCollections();
            RegisterWellKnownPlugInHandlers();

            // The default setup provider reads from configuration; callers may replace it
            // afterwards, and LoadPlugIn invokes it without a null check, so it must never be set
            // to null.
            this.PlugInSetupProvider = this.OnProvidePlugInSetup;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets PlugInSetupProvider which is responsible for providing
        /// setups of plug-ins
        /// </summary>
        public ProvidePlugInSetupCallback PlugInSetupProvider { get; set; }

        /// <summary>
        /// Globale Plugin-Einstellungen.
        /// </summary>
        [ConfigurationDependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public PlugInManagerSetup Setup { get; set; }

        /// <summary>
        /// Delegate zum Bereitstellen der <see cref="PlugInSetup"/>.
        /// </summary>
        /// <param name="plugInName">Name des PlugIns.</param>
        /// <param name="componentContext">Komponentenkontext oder <c>null</c>.</param>
        /// <returns>Liefert eine Instanz von <see cref="PlugInSetup"/>.</returns>
        [NotNull]
        public delegate PlugInSetup ProvidePlugInSetupCallback(
            [NotNull] string plugInName,
            [CanBeNull] IConfigurationContext componentContext);

        #endregion

        #region Events

        /// <summary>
        /// Occurs after all activation is done.
        /// </summary>
        [EventPublication("topic://IPlugInManager/PlugInsActivated", PublicationScope.Global)]
        public event EventHandler<EventArgs> PlugInsActivated;

        #endregion

        #region Methods (interface and classes)

        void IBuilderAware.OnBuiltUp(string id)
        {
        }

        void IBuilderAware.OnTearingDown()
        {
            // Tearing the manager down through the builder deactivates connected plug-ins in
            // reverse connection order before the work item drops them.
            DeactivatePlugIns();
        }

        /// <summary>
        /// Gibt die vom Plug-In-Manager belegten Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Liefert ein schnappschussartige Kopie der Programm-Modul (Plug-In)-Pakete für den PlugInManager,
        /// die unter dem Kontext hinterlegt sind.
        /// </summary>
        /// <param name="componentContext">
        /// Kontext, aus dem die Plug-Package-Kollektion gelesen werden soll.
        /// </param>
        /// <returns>
        ///   <inheritdoc cref="IPlugInManager.GetPlugInPackages"/>
        /// </returns>
        public IKeyedObjectCollection<IPlugInPackage> GetPlugInPackages(IConfigurationContext componentContext)
        {
            // A null context means the manager's own default context, whose setup comes from the
            // injected Setup property rather than a configuration read.
            if (componentContext == null)
            {
                componentContext = DefaultContext;
            }

            var plugInManagerSetup = GetContextSetup(componentContext);
            // Returns null when no manager setup exists under a non-default context.
            return plugInManagerSetup?.PlugInPackages;
        }

        /// <summary>
        /// Durchsucht den unter <paramref name="componentContext"/> gespeicherten ExtensionPackage-Kollektion
        /// nach einem Paket, das eine bestimmte Bedingung erfüllt.
        /// </summary>
        /// <param name="componentContext">
        /// Kontext, aus dem die ExtensionPackage-Kollektion gelesen werden soll.
        /// </param>
        /// <param name="match">
        /// Bedingung für das gesuchte Paket.
        /// </param>
        /// <returns>
        /// Das erste gefundene Paket.
        /// </returns>
        public IPlugInPackage FindPlugInPackage(IConfigurationContext componentContext, ConfigurationContextPredicate<IPlugInPackage> match)
        {
            Guard.ArgumentNotNull(match, "match");

            if (componentContext == null)
            {
                componentContext = DefaultContext;
            }

            var plugInManagerSetup = GetContextSetup(componentContext);
            if (plugInManagerSetup == null)
            {
                return null;
            }

            // The predicate receives the resolved context, so for a null argument it sees
            // DefaultContext, not null.
            return plugInManagerSetup.PlugInPackages
                .FirstOrDefault(pp => match(componentContext, pp));
        }

        /// <summary>
        /// Fügt dem Plug-In-Manager <paramref name="plugIns"/> hinzu.
        /// </summary>
        /// <param name="plugIns">Plug-Ins, die dem Manager hinzugefügt werden sollen.</param>
        private void RegisterPlugIns([NotNull] IEnumerable<IPlugInInfo> plugIns)
        {
            // Not called within this class; adding plug-ins directly bypasses the handler policy
            // that LoadPlugIn attaches.
            this.PlugIns.AddRange(plugIns);
        }

        /// <summary>
        /// Löst die Abhängigkeiten des <see cref="IPlugInInfo"/> durch Laden
        /// von unaufgelösten Abhängigkeiten innerhalb des <paramref name="plugIn"/>.
        /// </summary>
        /// <param name="plugIn">Plug-In, dessen Abhängigkeiten aufgelöst werden sollen.</param>
        private void ResolvePlugInDependencies([NotNull] IPlugInInfo plugIn)
        {
            Tracer.Write(
                Level.Information,
                Namespace.TraceCategory,
                "Resolving plug-in dependencies of plug-in '{0}'.",
                plugIn.PlugInName);

            // Dependencies load in the context named by the plug-in's
            // PlugInComponentLoadContextAttribute, or with a null context when the attribute is
            // absent, never in the context of the plug-in that needs them.
            IConfigurationContext plugInLoadContext = null;

            PlugInComponentLoadContextAttribute plugInLoadContextAttribute = 
                FindPlugInAttribute<PlugInComponentLoadContextAttribute>(plugIn);

            if (plugInLoadContextAttribute != null)
            {
                plugInLoadContext = plugInLoadContextAttribute.ComponentContext;
            }

            // Every missing dependency is loaded as required, so a failing dependency fails even
            // when the dependent plug-in itself was optional.
            foreach (var unresolvedDependency in plugIn.Dependencies.Where(dep => !this.PlugIns.Contains(dep)))
            {
                Tracer.Write(
                    Level.Information,
                    Namespace.TraceCategory,
                    "Unresolved plug-in dependency '{0}' found.",
                    unresolvedDependency);

                LoadPlugIn(unresolvedDependency, plugInLoadContext, true);
            }
        }

        [CanBeNull]
        private static TAttr FindPlugInAttribute<TAttr>([NotNull] IPlugInInfo plugIn)
            where TAttr : Attribute
        {
            // Matches subclasses of TAttr too, and only the first matching attribute is returned
            // when several are present.
            return plugIn.Attributes.FirstOrDefault(typeof(TAttr).IsInstanceOfType) as TAttr;
        }

        /// <summary>
        /// Lädt den Plug-In mit dem Namen <paramref name="plugInName"/>.
        /// </summary>
        /// <param name="plugInName">Name des Plug-Ins.</param>
        /// <param name="componentContext">
        /// Kontext, in dem die Parameter des Plug-Ins abgelegt werden.
        /// </param>
        /// <param name="required">Gibt an, ob ein Fehlschlag ein Ausnahme auslösen soll.</param>
        private void LoadPlugIn(
            [NotNull] string plugInName,
            [CanBeNull] IConfigurationContext componentContext,
            bool required)
        {
            Tracer.Write(
                Level.Information,
                Namespace.TraceCategory,
                "Loading plug-in '{0}'.",
                plugInName);

            // The Contains check and AddNew happen under one lock so a name is never added twice;
            // a repeated load is a silent no-op, even when the second call passes a different
            // context or required flag.
            lock (this.globalLockObjectRef.Value)
            {
                if (this.PlugIns.Contains(plugInName))
                {
                    Tracer.Write(Level.Information, Namespace.TraceCategory, "Plug-in '{0}' already loaded.", plugInName);
                    return;
                }

                var plugInSetup = PlugInSetupProvider(plugInName, componentContext);
                Type handlerType;

                // A setup without a handler type reference uses DefaultPlugInHandler, which
                // defaults to AssemblyPlugIn and throws if a caller has set it to null.
                if (plugInSetup.HandlerTypeRef == null)
                {
                    Guard.MemberNotNull(this.DefaultPlugInHandler, "DefaultPlugInHandler");
                    handlerType = this.DefaultPlugInHandler;
                }
                else
                {
                    // Handler type references are resolved by name through the type catalog;
                    // AssemblyPlugIn and ComponentPlugIn are registered under their full type
                    // names in the constructor.
                    handlerType = this.typeCatalog.GetRegisteredType(plugInSetup.HandlerTypeRef);
                    if (handlerType == null)
                    {
                        throw Tracer.ErrorException(
                            Namespace.TraceCategory,
                            new PlugInException(string.Format(
                                CultureInfo.CurrentCulture,
                                global::Torderel.Framework.Properties.Resources.TypeNotRegistered,
                                plugInSetup.HandlerTypeRef)) { PlugInName = plugInName });
                    }
                }

                // The policy is keyed by handler type and plug-in name so the handler strategy can
                // find the required flag and custom parameters for exactly this plug-in.
                var policies = new PolicyList();
                policies.Set<IPlugInHandlerPolicy>(
                    new PlugInHandlerPolicy(plugInName, required, plugInSetup.CustomParameters),
                    handlerType,
                    plugInName);
                this.PlugIns.AddNew(handlerType, plugInName, componentContext, policies);
            }
        }

        /// <summary>
        /// Standardimplementierung des <see cref="PlugInSetupProvider"/>, die liest die Setup-Konfiguration
        /// per <see cref="ConfigurationManager"/> ein.
        /// </summary>
        /// <param name="plugInName">Name des PlugIns.</param>
        /// <param name="componentContext">Komponentenkontext oder <c>null</c>.</param>
        /// <returns>Liefert eine Instanz von <see cref="PlugInSetup"/>.</returns>
        [NotNull]
        private PlugInSetup OnProvidePlugInSetup(
            [NotNull] string plugInName,
            [CanBeNull] IConfigurationContext componentContext)
        {
            PlugInSetup setup = null;

            if (this.configurationManager != null)
            {
                // With a context, the context-specific setup wins and the context-free entry is
                // only a fallback; without a context only the context-free entry is read.
                if (componentContext == null
                    || !this.configurationManager.TryRead(out setup, plugInName, componentContext))
                {
                    this.configurationManager.TryRead(out setup, plugInName);
                }
            }

            // Never returns null, so LoadPlugIn can dereference the result; an empty setup means
            // the default handler with no custom parameters.
            return setup ?? new PlugInSetup();
        }

        /// <summary>
        /// Lädt das Plug-In-Package <paramref name="package"/>.
        /// </summary>
        /// <param name="componentContext">
        /// Kontext, in dem die Parameter der Plug-Ins abgelegt werden.
        /// </param>
        /// <param name="package">Plug-In-Package.</param>
        /// <param name="optionalPlugIns">
        /// Name von Plug-Ins, deren Auflösung bzw. Ladevorgang nicht zwingend sind.
        /// Diese werden also im Falle eines Fehlers nicht geladen.
        /// </param>
        private void LoadPlugInPackage(
            IConfigurationContext componentContext,
            [NotNull] IPlugInPackage package,
            [CanBeNull] ICollection<string> optionalPlugIns)
        {
            Tracer.Write(
                Level.Information,
                Namespace.TraceCategory,
                "Loading plug-in package '{0}'.",
                package.Key);

            // Programm-Module (Plug-Ins) laden
            if (optionalPlugIns != null)
            {
                foreach (var plugInName in package.PlugInRefs)
                {
                    LoadPlugIn(plugInName, componentContext, !optionalPlugIns.Contains(plugInName));
                }
            }
            else
            {
                foreach (var plugInName in package.PlugInRefs)
                {
                    this.LoadPlugIn(plugInName, componentContext, true);
                }
            }
        }

        /// <summary>
        /// Deaktiviert alle Plug-Ins, die derzeit aktiv sind.
        /// </summary>
        private void DeactivatePlugIns()
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Deactivating all connected plug-ins.");

            lock (this.globalLockObjectRef.Value)
            {
                var plugInsToDeactivate = new List<IPlugInInfo>();
                // Collected newest-first so teardown runs in reverse connection order, letting
                // dependents go before what they depend on.
                for (var i = this.connectedPlugIns.Count - 1; i >= 0; i--)
                {
                    plugInsToDeactivate.Add(this.PlugIns[this.connectedPlugIns[i]]);
                }

                if (plugInsToDeactivate.Count > 0)
                {
                    // The list is cleared before teardown, so a throw during teardown still leaves
                    // the plug-ins marked disconnected and a second call does not tear them down
                    // again.
                    this.connectedPlugIns.Clear();
                    this.Builder.TearDown(this.workItemRef.Value.InnerLocator, plugInsToDeactivate.ToArray());

                    // A terminated work item has already released its items, so removal is only
                    // attempted while it is still alive.
                    if (this.workItemRef.Value.Status != WorkItemStatus.Terminated)
                    {
                        foreach (var plugIn in plugInsToDeactivate)
                        {
                            this.workItemRef.Value.ItemsOrFail.Remove(plugIn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enthält die Bereinigungslogik für nicht mehr benötigte Ressourcen.
        /// </summary>
        /// <param name="disposing">Soll <see cref="Dispose()"/> aufgerufen werden?</param>
        private void Dispose(bool disposing)
        {
            // Once the lock reference is disposed the manager counts as disposed, making repeated
            // Dispose calls no-ops.
            if (this.globalLockObjectRef.IsDisposed)
            {
                return;
            }

            lock (this.globalLockObjectRef.Value)
            {
                // Non-short-circuit '&' evaluates both operands; with disposing false only the
                // references are released below.
                if (!this.workItemRef.IsDisposed & disposing)
                {
                    if (this.workItemRef.Value.Status != WorkItemStatus.Terminated)
                    {
                        // Alle Instanzen von PlugInObjekten auflösen.
                        foreach (object plugInObj in this.plugInLifetime)
                        {
                            this.workItemRef.Value.InnerBuilderOrFail.TearDown(
                                this.plugInLocator,
                                plugInObj);
                        }
                    }

                    this.plugInLifetime.Dispose();
                }

                // The lock reference is disposed last, while still held, so the IsDisposed check
                // above sees a consistent state.
                this.workItemRef.Dispose();
                this.globalLockObjectRef.Dispose();
            }
        }

        /// <summary>
        /// Liefert die Plug-In-Manager-Einstellungen, die unter dem Kontext hinterlegt sind.
        /// </summary>
        /// <param name="componentContext">Kontext, aus dem die Einstellungen gelesen werden.</param>
        /// <returns>Die Einstellungen oder <c>null</c>.</returns>
        [CanBeNull]
        private PlugInManagerSetup GetContextSetup([NotNull] IConfigurationContext componentContext)
        {
            // Reference comparison: only the shared DefaultContext instance maps to the injected
            // Setup; another context with the same key is read from configuration.
            if (componentContext == DefaultContext)
            {
                return this.Setup;
            }

            PlugInManagerSetup setup;
            // Unlike OnProvidePlugInSetup this dereferences configurationManager without a null
            // check, so non-default contexts need a configuration manager.
            if (this.configurationManager.TryRead(out setup, componentContext))
            {
                // Each context that yielded a setup is remembered once, which is what later lets
                // FindAllPlugInPackages search it.
                lock (this.keysOfContextsWithPlugInPackage)
                {
                    if (!this.keysOfContextsWithPlugInPackage.Contains(componentContext.Key))
                    {
                        this.keysOfContextsWithPlugInPackage.Add(componentContext.Key);
                    }
                }
            }

            return setup;
        }

        #endregion
        #region Methods (implementation)

        /// <summary>
        /// Registriert die <see cref="PlugInHandlerStrategy"/> beim Builder des <see cref="WorkItem"/>s,
        /// sofern sie dort noch nicht vorhanden ist.
        /// </summary>
        private void RegisterObjectBuilderStrategies()
        {
            var chain = this.workItemRef.Value.InnerBuilderOrFail.Strategies.MakeStrategyChain();
            var found = false;
            // Walks the whole chain so a second manager on the same work item does not register
            // the handler strategy twice.
            for (var strategy = chain.Head; strategy != null; strategy = chain.GetNext(strategy))
            {
                if (strategy is PlugInHandlerStrategy)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                this.workItemRef.Value.InnerBuilderOrFail.Strategies.AddNew<PlugInHandlerStrategy>(
                    BuilderStage.Initialization);
            }
        }

        /// <summary>
        /// Erzeugt die <see cref="IPlugInBuilder{PlugInBuilderStage}"/> des Plug-In-Managers.
        /// </summary>
        private void CreatePlugInBuilder()
        {
            // Strategies run by stage: evaluation, extension, pre-activation, activation, finish;
            // within one stage they run in the order added, so creation precedes component
            // activation and service registration precedes connection.
            this.Builder = new PlugInBuilder();
            this.Builder.Strategies.AddNew<ComponentStrategy>(PlugInBuilderStage.Evaluation);
            this.Builder.Strategies.AddNew<BuilderStrategyExtensionStrategy>(PlugInBuilderStage.Extension);
            this.Builder.Strategies.AddNew<PlugInCreationStrategy>(PlugInBuilderStage.PreActivation);
            this.Builder.Strategies.AddNew<ComponentActivationStrategy>(PlugInBuilderStage.PreActivation);
            this.Builder.Strategies.AddNew<ServiceBuilderStrategy>(PlugInBuilderStage.Activation);
            this.Builder.Strategies.AddNew<RemoteServiceBuilderStrategy>(PlugInBuilderStage.Activation);
            this.Builder.Strategies.AddNew<PlugInConnectionStrategy>(PlugInBuilderStage.Activation);
            this.Builder.Strategies.AddNew<ComponentFinishStrategy>(PlugInBuilderStage.Finish);
        }

        /// <summary>
        /// Registers PlugIn handlers that could be loaded on demand.
        /// </summary>
        private void RegisterWellKnownPlugInHandlers()
        {
            this.typeCatalog.Add(typeof(AssemblyPlugIn).FullName, typeof(AssemblyPlugIn));
            this.typeCatalog.Add(typeof(ComponentPlugIn).FullName, typeof(ComponentPlugIn));
        }

        /// <summary>
        /// Initializes the collections that are used by the plug-in manager.
        /// </summary>
        private void InitializeCollections()
        {
            // Create local object strategy locator, if a strategy needs something it can get it here
            this.plugInLocator = new Locator((IReadableLocator)this.workItemRef.Value.InnerLocator);
            this.plugInLifetime = new LifetimeContainer();
            this.plugInLocator.Add(typeof(ILifetimeContainer), plugInLifetime);
            this.PlugIns = new PlugInInfoCollection(
                this.plugInLifetime,
                this.plugInLocator,
                this.workItemRef.Value.InnerBuilder);

            // Handle plug-in removals
            this.PlugIns.Removed += this.OnPlugInRemoved;
        }

        #region Event handlers

        /// <summary>
        /// Handles removal of plug-ins.
        /// </summary>
        /// <param name="sender">Sender which fires the event.</param>
        /// <param name="e">Event arguments</param>
        private void OnPlugInRemoved(object sender, [NotNull] DataEventArgs<IPlugInInfo> e)
        {
            var removedPlugIn = e.Data;

            lock (this.globalLockObjectRef.Value)
            {
                // Plug-ins that were only loaded, never connected, are removed without any
                // teardown.
                if (this.connectedPlugIns.Contains(removedPlugIn.PlugInName))
                {
                    // Teardown active plug-in
                    this.Builder.TearDown(this.workItemRef.Value.InnerLocator, removedPlugIn);
                    this.connectedPlugIns.Remove(removedPlugIn.PlugInName);
                }
            }
        }

        #endregion

        #endregion // Methods (implementation)

        /// <summary>
        /// Lädt anhand des Schlüssels der <see cref="IPlugInPackage"/> die enthaltenen
        /// <see cref="IPlugInInfo"/> aus dem Standardkontext.
        /// </summary>
        /// <param name="key">Schlüssel des Plugin-Paket.</param>
        public void LoadPlugInPackage(string key)
        {
            // The null context is resolved to DefaultContext in the overload called here.
            LoadPlugInPackage((IConfigurationContext)null, key);
        }

        /// <summary>
        /// Lädt anhand des Namens der <see cref="IPlugInPackage"/> die enthaltenen
        /// <see cref="IPlugInInfo"/> in den <see cref="ObjectBuilder"/>. Diese werden
        /// dort ladend und konfiguriert im Status
        /// </summary>
        /// <remarks>
        /// <para>
        /// Wird der Ladevorgang ausgeführt und enthält der PlugIn-Manager bereits geladene Plug-Ins,
        /// weil <see cref="LoadPlugIn(Torderel.Framework.ConfigurationModel.IConfigurationContext, string)"/>
        /// manuell aufgerufen wurde, werden diese ignoriert.
        /// </para>
        /// <para>
        /// Mittels des optionalen Plug-In-Package können Plug-Ins als optional markiert werden,
        /// wodurch bei deren Ladefehler keine Ausnahme aufgelöst wird.
        /// </para>
        /// </remarks>
        /// <param name="componentContext">
        /// Kontext, in dem die Parameter (<see cref="PlugInInfo.Parameters"/>) der Plug-Ins abgelegt werden.
        /// </param>
        /// <param name="key">Schlüssel des Plugin-Paket.</param>
        public void LoadPlugInPackage(IConfigurationContext componentContext, string key)
        {
            if (componentContext == null)
            {
                componentContext = DefaultContext;
            }

            var plugInManagerSetup = GetContextSetup(componentContext);
            // An unknown package key, or a context with no manager setup at all, raises a
            // PlugInException rather than being ignored.
            if (plugInManagerSetup == null || !plugInManagerSetup.PlugInPackages.Contains(key))
            {
                throw Tracer.ErrorException(
                    Namespace.TraceCategory,
                    new PlugInException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            global::Torderel.Framework.Properties.Resources.PlugIn_PlugInPackageNotFound,
                            key)));
            }

            // The optional package only marks plug-ins as non-required; it is not loaded itself by
            // this call.
            this.LoadPlugInPackage(
                componentContext,
                plugInManagerSetup.PlugInPackages[key],
                plugInManagerSetup.PlugInPackages.Contains(OptionalPlugInsPackageKey)
                ? plugInManagerSetup.PlugInPackages[OptionalPlugInsPackageKey].PlugInRefs
                : null);
        }

        /// <summary>
        /// Lädt den Plug-In.
        /// </summary>
        /// <param name="name"><see cref="IPlugInInfo.PlugInName"/>.</param>
        public void LoadPlugIn(string name)
        {
            LoadPlugIn(name, null, true);
        }

        /// <summary>
        /// Lädt den Plug-In <paramref name="name"/>.
        /// </summary>
        /// <param name="componentContext">
        /// Konfig.-Kontext oder <c>null</c>.
        /// </param>
        /// <param name="name">
        /// <see cref="IPlugInInfo.PlugInName"/>.
        /// </param>
        public void LoadPlugIn(IConfigurationContext componentContext, string name)
        {
            LoadPlugIn(name, componentContext, true);
        }

        /// <summary>
        /// Lädt den Plug-In <paramref name="name"/> synchron.
        /// </summary>
        /// <param name="componentContext">
        /// Konfig.-Kontext oder <c>null</c>.
        /// </param>
        /// <param name="name">
        /// <see cref="IPlugInInfo.PlugInName"/>.
        /// </param>
        /// <param name="required">
        /// Legt fest, ob der Plug-In benötigt wird und <strong>true</strong> oder ob der Plug-In nur
        /// <strong>optional</strong> geladen werden soll (<strong>false</strong>).
        /// </param>
        public void LoadPlugIn(IConfigurationContext componentContext, string name, bool required)
        {
            LoadPlugIn(name, componentContext, required);
        }

        /// <summary>
        /// Aktiviert alle Plug-Ins.
        /// </summary>
        /// Wirft bei Fehlern eine Ausnahme.
        public void ActivatePlugIns()
        {
            ActivatePlugIns(true);
        }

        /// <summary>
        /// Aktiviert alle Plug-Ins.
        /// </summary>
        /// <param name="breakOnError">
        /// <strong>true</strong>, wenn bei Fehlern eine Ausnahme geworfen werden
        /// soll, andernfalls <strong>false</strong>.
        /// </param>
        public void ActivatePlugIns(bool breakOnError)
        {
            lock (this.globalLockObjectRef.Value)
            {
                try
                {
                    // Mechanismus um volle "Evaluation" mit "dynamisch hinzugefügten" Plug-Ins zu ermöglichen.
                    // Jeder PlugIn-Aufruf zur Evaluation innerhalb eines Builderstage-Aufrufs kann neue
                    // Plug-Ins initiieren, die bereits in der aktuellen Akitivierung mitverarbeitet werden.
                    if (currentActivationLevel == PlugInBuilderStage.Evaluation)
                    {
                        throw Tracer.ErrorException(
                            Namespace.TraceCategory,
                            new PlugInBuilderException(
                                global::Torderel.Framework.Properties.Resources.PlugIn_CyclicEvaluation));
                    }

                    ICollection<Exception> errorBuffer = null;
                    var plugInsAdded = false;

                    // Handle "activation" of dynamically plugged plugins
                    EventHandler<DataEventArgs<IPlugInInfo>> onPlugInAdded =
                        (s, args) =>
                        {
                            plugInsAdded = true;
                            ResolvePlugInDependencies(args.Data);
                        };

                    // Just wire up events to collect unresolved plugin dependencies
                    this.PlugIns.Added += onPlugInAdded;

                    // Iterates a copy because resolving dependencies adds to PlugIns while
                    // looping.
                    foreach (var plugIn in
                        new List<IPlugInInfo>(this.PlugIns)
                            .Where(plugIn => !this.connectedPlugIns.Contains(plugIn.PlugInName)))
                    {
                        ResolvePlugInDependencies(plugIn);
                    }

                    var policies = new PlugInBuilderPolicyList();

                    // Repeats evaluation until a pass adds no plug-ins; evaluatingPlugIns ensures
                    // each plug-in is evaluated once across passes and activations.
                    do
                    {
                        plugInsAdded = false;

                        var list = new List<IPlugInInfo>();
                        foreach (var plugIn in
                            this.PlugIns.Where(
                                plugIn =>
                                    !this.connectedPlugIns.Contains(plugIn.PlugInName) &&
                                    !this.evaluatingPlugIns.Contains(plugIn.PlugInName)))
                        {
                            list.Add(plugIn);
                            this.evaluatingPlugIns.Add(plugIn.PlugInName);
                        }

                        if (list.Count > 0)
                        {
                            this.currentActivationLevel = PlugInBuilderStage.Evaluation;
                            var context = this.Builder.PartialBuildUp(
                                this.workItemRef.Value.InnerLocator,
                                currentActivationLevel,
                                currentActivationLevel,
                                list.ToArray(),
                                breakOnError,
                                policies);

                            if (!breakOnError && context.Errors.Count > 0)
                            {
                                errorBuffer = BufferBuilderErrors(errorBuffer, context.Errors);
                            }

                            // Policies from each pass are carried forward so later stages see what
                            // evaluation produced.
                            policies = context.Policies;
                        }

                        // If plug-ins were added, we need evaluate the plug-in dependencies.
                    } while (plugInsAdded);

                    // Unwire event for resolving plug-ins by dependencies
                    this.PlugIns.Added -= onPlugInAdded;

                    // The solver receives every loaded plug-in, including connected ones, so the
                    // returned order respects dependencies on already active plug-ins.
                    var solver = new PlugInDependencySolver();
                    foreach (var plugIn in this.PlugIns)
                    {
                        solver.AddPlugIn(plugIn.PlugInName);
                        foreach (var dependency in plugIn.Dependencies)
                        {
                            solver.AddDependency(plugIn.PlugInName, dependency);
                        }
                    }

                    var connectPlugInNames = solver.Solve();
                    var toConnectPlugIns = new List<IPlugInInfo>();

                    foreach (var plugInName in
                        connectPlugInNames.Where(pn => !this.connectedPlugIns.Contains(pn)))
                    {
                        var plugInByName = this.PlugIns[plugInName];
                        // Names the solver returns that are not loaded plug-ins, such as
                        // dependencies that never loaded, are skipped.
                        if (plugInByName != null)
                        {
                            toConnectPlugIns.Add(plugInByName);
                            this.connectedPlugIns.Add(plugInName);
                            this.evaluatingPlugIns.Remove(plugInName);
                        }
                    }

                    if (toConnectPlugIns.Count > 0)
                    {
                        // Extension through Finish run in one call on the ordered list, and the
                        // plug-ins count as connected before this build runs, even if it then
                        // fails.
                        this.currentActivationLevel = PlugInBuilderStage.Extension;
                        var context2 = this.Builder.PartialBuildUp(
                            this.workItemRef.Value.InnerLocator,
                            this.currentActivationLevel,
                            PlugInBuilderStage.Finish,
                            toConnectPlugIns.ToArray(),
                            breakOnError,
                            policies);

                        if (!breakOnError && context2.Errors.Count > 0)
                        {
                            errorBuffer = BufferBuilderErrors(errorBuffer, context2.Errors);
                        }

                        // Raised only when something new was connected, and before buffered errors
                        // are thrown, so listeners also hear of partial activation.
                        this.PlugInsActivated?.Invoke(this, EventArgs.Empty);
                    }

                    if (errorBuffer != null)
                    {
                        // With breakOnError false, all collected errors surface together after
                        // every stage has run.
                        throw Tracer.ErrorException(Namespace.TraceCategory, new PlugInBuilderException(errorBuffer));
                    }
                }
                finally
                {
                    // Resets the level even on failure so the cyclic-evaluation guard does not
                    // block later calls.
                    this.currentActivationLevel = PlugInBuilderStage.Finish;
                }
            }
        }

        /// <summary>
        /// Extrahiert alle Ausnahmen von <see cref="PlugInBuilderException"/> in ein separates
        /// Laufzeitpuffer und fügt andere Ausnahmen direkt hinzu. Implementiert Lazy-Initialization.
        /// </summary>
        /// <param name="buffer">Puffer, der hier gefüllt wird.</param>
        /// <param name="errors">Die vom Torderel.Framework.ObjectBuilder.IPlugInBuilder zurückgelieferten
        /// Ausnahmen</param>
        /// <returns>Ausnahmenpuffer</returns>
        [NotNull]
        private static ICollection<Exception> BufferBuilderErrors(
            [CanBeNull] ICollection<Exception> buffer,
            [NotNull] IEnumerable<Exception> errors)
        {
            if (buffer == null)
            {
                buffer = new Collection<Exception>();
            }

            foreach (var error in errors)
            {
                var pbEx = error as PlugInBuilderException;
                // Nested builder exceptions are flattened one level so the final exception lists
                // the individual causes.
                if ((pbEx != null) && (pbEx.Exceptions != null))
                {
                    foreach (var err in pbEx.Exceptions)
                    {
                        buffer.Add(err);
                    }
                }
                else
                {
                    buffer.Add(error);
                }
            }

            return buffer;
        }

        /// <summary>
        /// Gibt <strong>true</strong> zurück, wenn der Plug-In mit dem Namen
        /// <paramref name="name"/> als in den <see cref="ObjectBuilder"/>
        /// geladen gilt.
        /// </summary>
        /// <param name="name">
        /// <see cref="IPlugInInfo.PlugInName"/>.
        /// </param>
        /// <returns>
        /// <strong>True</strong>, wenn der Plug-In geladen ist, andernfalls <strong>false</strong>.
        /// </returns>
        public bool IsPlugInLoaded(string name)
        {
            lock (this.globalLockObjectRef.Value)
            {
                return this.PlugIns.Contains(name);
            }
        }

        /// <summary>
        /// Gibt <strong>true</strong> zurück, wenn der Plug-In mit dem Namen
        /// <paramref name="name"/> als aktiv gilt.
        /// </summary>
        /// <param name="name">
        /// <see cref="IPlugInInfo.PlugInName"/>.
        /// </param>
        /// <returns>
        /// <strong>True</strong>, wenn der Plug-In aktiv ist, andernfalls <strong>false</strong>.
        /// </returns>
        public bool IsPlugInActive(string name)
        {
            lock (this.globalLockObjectRef.Value)
            {
                // A plug-in counts as active from the start of evaluation, before it is connected.
                return this.connectedPlugIns.Contains(name) ||
                       this.evaluatingPlugIns.Contains(name);
            }
        }

        /// <summary>
        /// Gibt alle <see cref="IPlugInPackage"/>, die den Vorgabewert <paramref name="match"/> erfüllen,
        /// als <see cref="ReadOnlyCollection{PlugInPackage}"/> zurück.
        /// </summary>
        /// <param name="match">
        /// Vorgabewert, den die gewünschten Plug-in Packages erfüllen müssen.
        /// </param>
        /// <returns>
        /// Kollektion der gefundenen <see cref="IPlugInPackage"/>.
        /// </returns>
        public ReadOnlyCollection<IPlugInPackage> FindAllPlugInPackages(ConfigurationContextPredicate<IPlugInPackage> match)
        {
            Guard.ArgumentNotNull(match, "match");

            Tracer.Verbose(Namespace.TraceCategory, "FindAllPlugInPackages called. Could be an performance issue when called often.");
            var plugInPackages = new List<IPlugInPackage>();

            // Holding this lock keeps GetContextSetup, called below, from changing the key list
            // mid-iteration; that is safe only because the same thread re-enters the monitor and
            // the key is already present.
            lock (this.keysOfContextsWithPlugInPackage)
            {
                foreach (var key in this.keysOfContextsWithPlugInPackage)
                {
                    var context = key == DefaultContext.Key
                        ? DefaultContext
                        : this.configurationManager.GetConfigurationContext(key);
                    var packages = GetPlugInPackages(context);
                    // Throws as soon as a remembered context no longer yields a manager setup.
                    Guard.ValueNotNull(packages, "plugInPackages");

                    var matched = packages
                        .Where(pp => match(context, pp));

                    plugInPackages.AddRange(matched);
                }
            }

            return new ReadOnlyCollection<IPlugInPackage>(plugInPackages);
        }

        /// <summary>
        /// Gets pipeline caller.
        /// </summary>
        public IPlugInBuilder<PlugInBuilderStage> Builder { get; private set; }

        /// <summary>
        /// Gets instance of <see cref="PlugInInfoCollection"/> containing all registered plug-ins.
        /// </summary>
        public PlugInInfoCollection PlugIns { get; private set; }

        /// <summary>
        /// Gets or sets default plug-in handler type to use when no explicit handler type was used when
        /// registering plug-in.
        /// </summary>
        public Type DefaultPlugInHandler { get; set; } = typeof(AssemblyPlugIn);
    }
}
