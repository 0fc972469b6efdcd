using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using Microsoft.Win32;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.Properties;
using Torderel.Framework.Security;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.WorkItemModel.Services;

namespace Torderel.Framework.ApplicationModel {
	/// <summary>
	/// Defines the base class for a .NET Windows Forms application.
	/// </summary>
	/// <typeparam name="TWorkItem">The type of the application's root work item.</typeparam>
	public abstract class ApplicationBase<TWorkItem> where TWorkItem : WorkItem, new() {

		#region Fields

		private const string RegMicroKernelAdditionalInfoKey = @"SOFTWARE\CynoTro\Components\B0001500\Versions\1.0\AdditionalInfos\General";
		private const string ConfigureThreadPoolSizeValue = "ConfigureThreadPoolSize";
		private const int ThreadPoolSize = 4;

		[CanBeNull]
		private IVisualizer<TWorkItem> visualizer;

		[CanBeNull]
		private Type visualizerType;

		private readonly bool isMainApplication = false;
		private bool hasBeenTerminated = false;

		[NotNull]
		protected IUnhandledExceptionHandler ApplicationUnhandledExceptionHandler { get; private set; }

		public event EventHandler<PowerStateEventArgs> PowerStateChanged;

		public event EventHandler<UserStateEventArgs> UserStateChanged;

		#endregion Fields

		#region Constructors

		[SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
		protected ApplicationBase()
			: this( new DefaultUnhandledExceptionHandler( ) ) {
		}

		[SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
		protected ApplicationBase([NotNull] UnhandledExceptionEventHandler unhandledExceptionHandler)
			: this( new UnhandledExceptionEventHandlerWrapper( unhandledExceptionHandler ) ) {
			
		}

		[NotNull]
		protected ApplicationSetup Setup { get; private set; } = new ApplicationSetup();

		[SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
		protected ApplicationBase([NotNull] IUnhandledExceptionHandler unhandledExceptionHandler) {
			Guard.ArgumentNotNull( unhandledExceptionHandler, "unhandledExceptionHandler" );

			InitializeCulture();

			// The result is passed back to OnApplicationTerminating in Terminate or the finalizer
			// so the main-thread bookkeeping is undone with the same flag.
			this.isMainApplication = SolveriaMainThreadHelper.OnApplicationStarting( );

			AppDomain.CurrentDomain.FirstChanceException += FrameworkExceptionDetails.CurrentDomainFirstChanceException;

			ApplicationUnhandledExceptionHandler = unhandledExceptionHandler;
			// With a debugger attached the handler is not subscribed, so unhandled exceptions
			// reach the debugger. Terminate and the finalizer still unsubscribe it, and removing a
			// handler that was never added has no effect.
			if( Debugger.IsAttached == false )
				UnhandledExceptionEvent.UnhandledException += unhandledExceptionHandler.OnUnhandledException;

			ExceptionBeautifier.TryAdd( typeof( TypeLoadException ), new TypeLoadExceptionWrapper( ) );
			ExceptionBeautifier.TryAdd( typeof( PlugInException ), new PlugInExceptionWrapper( ) );

			TraceProcessInfo();

			ConfigureThreadPoolSizeIfNotSuppressed();

			ConfigureSslTlsProtocols();
			NetFrameworkCompatFixer.FixPipeConnectionHashAlgorithm( false );
		}

		/// <summary>
		/// Runs cleanup only when Terminate was never called, so the unsubscribe and terminating
		/// notification happen once.
		/// </summary>
		~ApplicationBase( ) {
			if( this.hasBeenTerminated )
				return;

			if( ApplicationUnhandledExceptionHandler != null ) {
				UnhandledExceptionEvent.UnhandledException -= ApplicationUnhandledExceptionHandler.OnUnhandledException;
			}

			SolveriaMainThreadHelper.OnApplicationTerminating( this.isMainApplication );
		}

		private static void InitializeCulture( ) {
			try {
				var cultureName = System.Configuration.ConfigurationManager.AppSettings["EnablePseudoCulture"];
				// Only the literal "true", in any case, switches the UI culture. A missing setting
				// compares unequal and leaves the culture unchanged.
				if( string.Compare( "true", cultureName, StringComparison.OrdinalIgnoreCase ) == 0 ) {
					var culture = CultureInfo.GetCultureInfo( "gl-ES" );
					CultureInfo.DefaultThreadCurrentUICulture = culture;
					Thread.CurrentThread.CurrentUICulture = culture;
				}
			} catch( Exception ) {
			}
		}

		private static void TraceProcessInfo( ) {
			try {
				ProcessGlobalHelper.TraceOnlyOncePerProcess( CurrentProcessInfo.ProcessName );

				TraceEvent.Trace( OPCode.General.ExeFile, CurrentProcessInfo.ProcessName );
				TraceEvent.Trace( OPCode.General.ExeFileVersion, CurrentProcessInfo.FileVersion );
			} catch( Exception ) {
			}
		}

		private static void ConfigureThreadPoolSizeIfNotSuppressed() {
			if( IsConfigurationOfThreadPoolSizeNotSuppressed() ) {
				using( var scope = new TraceScope( OPCode.General.Start, ObjectId.None, nameof(ConfigureThreadPoolSizeIfNotSuppressed) ) ) {
					ThreadPool.GetMinThreads( out var currentMinWorkerThreads,
											  out var currentMinIOThreads );
					scope.ExtraTrace( string.Format( CultureInfo.InvariantCulture,
													 "{0} minimum Threads, {1} minimum IO threads",
													 currentMinWorkerThreads,
													 currentMinIOThreads ) );

					// A current minimum of 0 or 1 is left alone, and so is anything at or above
					// ThreadPoolSize; only values from 2 to 3 are raised. Example: 2 worker and 8
					// IO threads gives true here, so both minimums become 4, lowering the IO
					// minimum from 8.
					var isMinimumWorkerThreadsTooSmall = currentMinWorkerThreads > 1 && currentMinWorkerThreads < ThreadPoolSize;
					var isMinimumIOThreadsTooSmall     = currentMinIOThreads     > 1 && currentMinIOThreads     < ThreadPoolSize;
					if( isMinimumWorkerThreadsTooSmall || isMinimumIOThreadsTooSmall ) {
						// SetMinThreads sets both counts together, so the one that was large
						// enough is also set to ThreadPoolSize.
						ThreadPool.SetMinThreads(ThreadPoolSize, ThreadPoolSize );
						scope.ExtraTrace( string.Format( CultureInfo.InvariantCulture, "SetMinThreads {0}", ThreadPoolSize) );
						scope.Done();
					}
				}
			}
		}

		private static bool IsConfigurationOfThreadPoolSizeNotSuppressed() {
			try {
				using( RegistryKey registryRootKey = RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Default ) ) {
					using( RegistryKey microKernelKey = registryRootKey.OpenSubKey( RegMicroKernelAdditionalInfoKey ) ) {
						// A missing key or value yields the default true, and a value that does
						// not parse as a boolean falls through to the final return true, so the
						// pool is configured unless the value is explicitly "false".
						var includeThreadPoolConfigurationValue = microKernelKey?.GetValue( ConfigureThreadPoolSizeValue, true )?.ToString();
						if( bool.TryParse( includeThreadPoolConfigurationValue, out var isThreadPoolConfigurationIncluded ) ) {
							return isThreadPoolConfigurationIncluded;
						}
					}
				}
			} catch( UnauthorizedAccessException ) {
			} catch( ObjectDisposedException ) {
			} catch( SecurityException ) {
			} catch( ArgumentException ) {
			} catch( IOException ) {
			}
			// Any read or parse failure counts as not suppressed.
			return true;
		}

		/// <summary>
		/// Keeps whatever protocols are already enabled, adds TLS 1.2 and clears SSL 3, TLS 1.0 and
		/// TLS 1.1. TLS 1.2 is always present after this call, and the call can be repeated with
		/// the same result.
		/// </summary>
		internal static void ConfigureSslTlsProtocols( ) => ServicePointManager.SecurityProtocol = (ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12)
																								   & ~SecurityProtocolType.Ssl3
																								   & ~SecurityProtocolType.Tls
																								   & ~SecurityProtocolType.Tls11;
		#endregion Constructors

		#region Properties

		[CanBeNull]
		protected Type VisualizerType {
			get { return this.visualizerType; }
			// Setting the type disposes the previous visualizer and creates a new one at once. A
			// null type leaves no visualizer.
			set {
				if( value != null )
					Guard.TypeIsAssignableFromType( typeof( IVisualizer<TWorkItem> ), value, "value" );

				this.visualizerType = value;
				// VisualizerImage must be assigned before VisualizerType, because the visualizer
				// is created here from the current image.
				this.visualizer?.Dispose();
				this.visualizer = CreateVisualizer();
			}
		}

		[CanBeNull]
		protected object VisualizerImage { get; set; } = null;

		[CanBeNull]
		public IConfigurationManagerProfile ConfigurationProfile { get; set; }

		public TWorkItem RootWorkItem { get; private set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Order matters: the root work item must exist before services are added, required
		/// services must exist before system events and plug-in strategies are set up, and Setup
		/// must be read before configured services, since the default package name comes from it.
		/// </summary>
		protected void Init() {
			using( var scope = new TraceScope( RttGeneralComponent.RttStartupModule.ApplicationInit ) ) {
				Tracer.Information( "Torderel.Framework.Booting", Properties.Resources.Trace_BootBeforeCreateBuilder );
				Builder builder = CreateBuilder();
				AddBuilderStrategies( builder );

				Tracer.Information( "Torderel.Framework.Booting", Properties.Resources.Trace_BootBeforeRootWorkItem );
				CreateRootWorkItem( builder );
				this.visualizer?.Initialize( RootWorkItem, builder );

				Tracer.Information( "Torderel.Framework.Booting", Properties.Resources.Trace_BootBeforeRequiredServices );
				AddRequiredServices();

				RegisterForSystemEvents();
				AddPlugInBuilderStrategies();
				ReadSetup();

				Tracer.Information( "Torderel.Framework.Booting", Properties.Resources.Trace_BootBeforeConfiguredServices );
				AddConfiguredServices();
				AddServices();

				Tracer.Information( "Torderel.Framework.Booting", Properties.Resources.Trace_BootBeforeAuthentication );
				AuthenticateUser();

				Tracer.Information( "Torderel.Framework.Booting", Properties.Resources.Trace_BootBeforeRootWorkItemBuildUp );
				RootWorkItem.BuildUp();
				RootWorkItem.FinishInitialization();

				RootWorkItem.Run();
				scope.Done();
			}
		}

		private void RegisterForSystemEvents() {
			// Removing the handlers first keeps them from being subscribed twice when this runs
			// again.
			UnregisterFromSystemEvents();

			try {
				SystemEvents.EventsThreadShutdown += OnSystemEventsEventsThreadShutdown;
			} catch( InvalidOperationException ) {
			}

			try {
				SystemEvents.PowerModeChanged += OnSystemEventsPowerModeChanged;
			} catch( InvalidOperationException ) {
			}

			try {
				SystemEvents.SessionEnding += OnSystemEventsSessionEnding;
			} catch( InvalidOperationException ) {
			}

			try {
				SystemEvents.SessionSwitch += OnSystemEventsSessionSwitch;
			} catch( InvalidOperationException ) {
			}
			
			RootWorkItem.EventTopicsOrFail["topic://ApplicationBase/PowerStateChanged"].AddPublication(this, nameof(PowerStateChanged), RootWorkItem, PublicationScope.Global );
			RootWorkItem.EventTopicsOrFail["topic://ApplicationBase/UserStateChanged"].AddPublication(this, nameof(UserStateChanged), RootWorkItem, PublicationScope.Global );
		}

		private void UnregisterFromSystemEvents() {
			SystemEvents.EventsThreadShutdown -= OnSystemEventsEventsThreadShutdown;
			SystemEvents.PowerModeChanged     -= OnSystemEventsPowerModeChanged;
			SystemEvents.SessionEnding        -= OnSystemEventsSessionEnding;
			SystemEvents.SessionSwitch        -= OnSystemEventsSessionSwitch;
			
			RootWorkItem.EventTopicsOrFail["topic://ApplicationBase/PowerStateChanged"].RemovePublication(this, nameof(PowerStateChanged) );
			RootWorkItem.EventTopicsOrFail["topic://ApplicationBase/UserStateChanged"].RemovePublication(this, nameof(UserStateChanged) );
		}

		private void OnSystemEventsSessionEnding(object sender, [NotNull] SessionEndingEventArgs e) {
			// Only a full system shutdown is reported. A user logoff raises nothing here.
			if( e.Reason != SessionEndReasons.SystemShutdown ) {
				return;
			}

			PowerStateChanged?.Invoke( this, new PowerStateEventArgs( PowerStateChangeReason.Shutdown ) );			
		}

		private void OnSystemEventsPowerModeChanged(object sender, [NotNull] PowerModeChangedEventArgs e) {
			// StatusChange, such as a battery level change, is ignored, so any other mode that is
			// not Suspend is reported as Resume.
			if( e.Mode == PowerModes.StatusChange ) {
				return;
			}

			PowerStateChanged?.Invoke( this,
									   new PowerStateEventArgs( e.Mode == PowerModes.Suspend
																	   ? PowerStateChangeReason.Suspend
																	   : PowerStateChangeReason.Resume ) );
		}

		private void OnSystemEventsEventsThreadShutdown(object sender, EventArgs e) {
			this.UnregisterFromSystemEvents( );
		}

		private void OnSystemEventsSessionSwitch(object sender, [NotNull] SessionSwitchEventArgs e) {
			// Lock is reported as logoff and unlock as logon. Other switch reasons, such as remote
			// connects, raise nothing.
			var userIsLogOff = e.Reason == SessionSwitchReason.SessionLock || e.Reason == SessionSwitchReason.SessionLogoff;
			var userIsLogOn = e.Reason == SessionSwitchReason.SessionUnlock || e.Reason == SessionSwitchReason.SessionLogon;

			if( userIsLogOff == false && userIsLogOn == false ) {
				return;
			}

			UserStateChanged?.Invoke( this, new UserStateEventArgs( userIsLogOff ? UserStateChangeReason.SessionLogoff : UserStateChangeReason.SessionLogon ) );			

		}

		protected void Terminate( ) {
			using( var scope = new TraceScope( RttGeneralComponent.RttStartupModule.ApplicationTerminate ) ) {
				UnregisterFromSystemEvents();

				// Settings are written before any service is removed or the work item is disposed,
				// while the services they depend on still exist.
				ISettingsManager settingsManager = this.RootWorkItem.ServicesOrFail.Get<ISettingsManager>( false );
				settingsManager?.WriteAllSettings();

				TraceEvent.Trace( OPCode.General.Event, "Application Terminate()" );
				ITraceManager traceManager = this.RootWorkItem.ServicesOrFail.Get<ITraceManager>( false );
				if( traceManager != null ) {
					// Ensure that no more messages will get passed to the trace manager.
					this.RootWorkItem.ServicesOrFail.Remove<ITraceManager>();
					// Clearing the root work item lets a later application in the same process
					// take over the shared trace manager.
					traceManager.RootWorkItem = null;
				}

				ITokenReplacer tokenReplacer = this.RootWorkItem.ServicesOrFail.Get<ITokenReplacer>();
				if( tokenReplacer != null ) {
					// Ensure that no more messages will get passed to the token replacer.
					this.RootWorkItem.ServicesOrFail.Remove<ITokenReplacer>();
				}

				// The trace manager and token replacer were removed from the services first, so
				// disposing the work item does not dispose them. They are disposed explicitly
				// after everything else.
				this.RootWorkItem.Dispose();

				UnhandledExceptionEvent.UnhandledException -= ApplicationUnhandledExceptionHandler.OnUnhandledException;

				this.visualizer?.Dispose();
				traceManager?.Dispose();
				tokenReplacer?.Dispose();
				SolveriaMainThreadHelper.OnApplicationTerminating( this.isMainApplication );

				// Marks cleanup as done so the finalizer skips it.
				this.hasBeenTerminated = true;
				scope.Done();
			}
		}

		protected virtual void AddServices() {
		}

		[CanBeNull]
		protected IVisualizer<TWorkItem> CreateVisualizer( ) {
			if( VisualizerType == null )
				return null;
			else if( VisualizerImage == null )
				return (IVisualizer<TWorkItem>)Activator.CreateInstance( VisualizerType );
			else
				return (IVisualizer<TWorkItem>)Activator.CreateInstance( VisualizerType, new object[] { VisualizerImage } );
		}

		protected virtual void OnRootWorkItemInitialized( ) {
		}

		protected virtual void AddBuilderStrategies( Builder builder ) {
		}

		[PublicApi]
		[SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
		protected void RegisterUnhandledExceptionHandler([NotNull] UnhandledExceptionEventHandler unhandledExceptionHandler) {
			Guard.ArgumentNotNull( unhandledExceptionHandler, "unhandledExceptionHandler" );

			// Registering the same delegate again does nothing, but only while the current handler
			// wraps that exact delegate instance.
			if( ApplicationUnhandledExceptionHandler is UnhandledExceptionEventHandlerWrapper current
				&& ReferenceEquals( current.UnhandledExceptionHandler, unhandledExceptionHandler ) ) {
				return;
			}

			RegisterUnhandledExceptionHandler( new UnhandledExceptionEventHandlerWrapper( unhandledExceptionHandler ) );
		}

		[PublicApi]
		[SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
		protected void RegisterUnhandledExceptionHandler([NotNull] IUnhandledExceptionHandler unhandledExceptionHandler) {
			Guard.ArgumentNotNull( unhandledExceptionHandler, "unhandledExceptionHandler" );

			if( ReferenceEquals( ApplicationUnhandledExceptionHandler, unhandledExceptionHandler ) ) {
				return;
			}

			// The new handler is added before the old one is removed, so at no point is no handler
			// subscribed.
			UnhandledExceptionEvent.UnhandledException += unhandledExceptionHandler.OnUnhandledException;
			UnhandledExceptionEvent.UnhandledException -= ApplicationUnhandledExceptionHandler.OnUnhandledException;

			ApplicationUnhandledExceptionHandler = unhandledExceptionHandler;
		}

		private void AuthenticateUser( ) {
			IAuthenticationService paramValidation = this.RootWorkItem.ServicesOrFail.Get<IAuthenticationService>( false );
			paramValidation?.Authenticate();
		}

		private void AddConfiguredServices( ) {
			var plugInManager = this.RootWorkItem.ServicesOrFail.Get<IPlugInManager>();
			if( plugInManager != null ) {
				var defaultPackageName = "Default";
				if( !string.IsNullOrEmpty( Setup.Name ) ) 
					defaultPackageName = Setup.Name;

				var packages1 = plugInManager.GetPlugInPackages();
				Guard.ValueNotNull(packages1, nameof(packages1));

				// The package named by Setup.Name, or "Default" when that is empty, is loaded
				// before the first activation together with LoadOnActivation packages.
				// LoadAfterActivation packages are loaded only after that activation and get a
				// second one.
				foreach( var packInfo in
						 packages1
						 .Where(pp => pp.Key == defaultPackageName || pp.Action == nameof(PackageAction.LoadOnActivation)) ) {
					plugInManager.LoadPlugInPackage( packInfo.Key );
				}
				plugInManager.ActivatePlugIns( );

				// The package list is read again because the first activation can change it.
				var packages2 = plugInManager.GetPlugInPackages();
				Guard.ValueNotNull(packages2, nameof(packages2));
				foreach( var packInfo in packages2.Where(pp => pp.Action == nameof(PackageAction.LoadAfterActivation)) ) {
					plugInManager.LoadPlugInPackage( packInfo.Key );
				}
				plugInManager.ActivatePlugIns( );
			}
		}

		protected virtual void AddRequiredServices( ) {
			ITypeCatalog typeCatalog = this.RootWorkItem.ServicesOrFail.AddNew<TypeCatalog, ITypeCatalog>( );

			Assembly coreAssembly = typeof( TypeCatalog ).Assembly;
			// The sibling assembly name is built by swapping only the simple name inside this
			// assembly's full name, so version, culture and public key token are taken from the
			// core assembly.
			var assemblyName = coreAssembly.FullName.Replace( coreAssembly.GetName( ).Name, "Torderel.ConfigDB.StorageProvider" );
			typeCatalog.Add( "Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider", "Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider, " + assemblyName );
			typeCatalog.Add( "Torderel.ConfigDB.TokenProvider.ConfigDBTokenProvider", "Torderel.ConfigDB.TokenProvider.ConfigDBTokenProvider, " + assemblyName );
			typeCatalog.Add( "Torderel.ConfigDB.TokenProvider.ConfigDBContextDependentTokenProvider", "Torderel.ConfigDB.TokenProvider.ConfigDBContextDependentTokenProvider, " + assemblyName );

			var assemblyName_Sink = coreAssembly.FullName.Replace( coreAssembly.GetName( ).Name, "Torderel.Framework.TraceListeners" );
			typeCatalog.Add( "Torderel.Framework.Diagnostics.RollingFormattedTextWriterTraceListener", "Torderel.Framework.Diagnostics.RollingFormattedTextWriterTraceListener, " + assemblyName_Sink );

			TokenReplacer tokenReplacer = this.RootWorkItem.ServicesOrFail.AddNew<TokenReplacer, ITokenReplacer>( );

			this.RootWorkItem.ServicesOrFail.RegisterDependency<IWorkItemActivationService>( new SimpleWorkItemActivationService( ) );

			if( ConfigurationProfile == null ) {
				ConfigurationProfile = new EmptyProfile( );
			}

			// The profile is registered only while the configuration manager is created and is
			// unregistered again below, so items built later do not resolve it.
			DependencyResolutionLocatorKey profileDependencyKey = this.RootWorkItem.ItemsOrFail.RegisterDependency<IConfigurationManagerProfile>( ConfigurationProfile );

			//StorageProviders

			RegisterCustomStorageProviders(typeCatalog);

			IConfigurationRepository configurationManager = this.RootWorkItem.ServicesOrFail.AddNew<ConfigurationManager, IConfigurationManager>( );
			OnSectionAddedAttributeInspector.Register( typeCatalog, RootWorkItem );
			OnSectionAddedAttributeInspector.Register( tokenReplacer, RootWorkItem );

			this.RootWorkItem.ItemsOrFail.UnregisterDependency( profileDependencyKey );

			var assemblyLoader = new AssemblyLoader();
			assemblyLoader.Setup = configurationManager.TryRead(out AssemblyLoaderSetup assemblyLoaderSetup) ? assemblyLoaderSetup : new AssemblyLoaderSetup();
			this.RootWorkItem.ServicesOrFail.RegisterDependency<IAssemblyLoaderService>( assemblyLoader );

			ITraceManager traceManager = Tracer.TraceManager;
			// Only the first application in the process owns the shared trace manager. Later ones
			// get a helper carrying their application name instead, and Terminate then finds no
			// ITraceManager to detach.
			if( traceManager.RootWorkItem == null ) {
				traceManager.RootWorkItem = this.RootWorkItem;
				this.RootWorkItem.ServicesOrFail.Add<ITraceManager>( traceManager );
			} else {
				string applicationName = string.Empty;
				if( !string.IsNullOrEmpty( Setup.Name ) )
					applicationName = Setup.Name;

				this.RootWorkItem.ServicesOrFail.Add<TraceManagerMultiApplicationHelper>( new TraceManagerMultiApplicationHelper( applicationName ) );
			}

			this.RootWorkItem.ServicesOrFail.AddNew<PlugInManager, IPlugInManager>( );

			this.RootWorkItem.ServicesOrFail.RegisterDependency<IWorkItemManager>( new WorkItemManager( typeCatalog ) );

			this.RootWorkItem.ServicesOrFail.AddNew<SettingsManager, ISettingsManager>( );
		}

		protected virtual void RegisterCustomStorageProviders([NotNull] ITypeCatalog typeCatalog) {}

		private void AddPlugInBuilderStrategies( ) {
			IPlugInManager plugInManager = this.RootWorkItem.ServicesOrFail.Get<IPlugInManager>( false );
			plugInManager?.Builder.Strategies.AddNew<TypeCatalogStrategy>( PlugInBuilderStage.PostActivation );
		}

		private void CreateRootWorkItem([NotNull] Builder builder) {
			this.RootWorkItem = new TWorkItem( );
			this.RootWorkItem.InitializeRootWorkItem( builder );

			// Only the default handler is given the root work item; other handlers do not receive
			// it.
			if( ApplicationUnhandledExceptionHandler is DefaultUnhandledExceptionHandler e )
				e.RootWorkItem = this.RootWorkItem;
		}

		[NotNull]
		private Builder CreateBuilder( ) {
			var builder = new Builder( );
			builder.Strategies.AddNew<EventBrokerStrategy>( BuilderStage.Initialization );
			builder.Strategies.Add( new RootWorkItemInitializationStrategy( OnRootWorkItemInitialized ), BuilderStage.Initialization );
			builder.Strategies.AddNew<ObjectBuiltNotificationStrategy>( BuilderStage.PostInitialization );
			builder.Strategies.AddNew<ConfigurationPersistenceStrategy>( BuilderStage.Initialization );
			builder.Strategies.AddNew<SettingsDependencyStrategy>( BuilderStage.PreCreation );

			// The default singleton policy applies to all built objects unless a more specific
			// policy is set.
			builder.Policies.SetDefault<ISingletonPolicy>( new SingletonPolicy( true ) );
			builder.Policies.SetDefault<ObjectBuiltNotificationPolicy>( new ObjectBuiltNotificationPolicy() );

			return builder;
		}

		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		[SecurityPermission(SecurityAction.Demand, Unrestricted = true)]
		private void ReadSetup( ) {
			IConfigurationRepository configurationRepository = this.RootWorkItem.ServicesOrFail.Get<IConfigurationManager>( true );
			if( configurationRepository.TryRead(out ApplicationSetup setup) ) {
				Setup = setup;
				if( Setup.SingleInstance ) {
					Process currentProcess = CurrentProcessInfo.Process;

					// Only processes with the same name in the same session are matched, so
					// instances in other user sessions do not count. The current process is
					// excluded by id.
					foreach( Process p in Process.GetProcessesByName( CurrentProcessInfo.ProcessName )
												 .Where( process => process.SessionId == CurrentProcessInfo.SessionId && process.Id != CurrentProcessInfo.Id ) ) {
						// Usually this loop will work only for one process.
						// So let us bring the window of that process to the front.
						if( p.MainWindowHandle != IntPtr.Zero ) {
							if( NativeMethods.IsIconic( p.MainWindowHandle ) ) {
								NativeMethods.OpenIcon( p.MainWindowHandle );
							}

							NativeMethods.SetForegroundWindow( p.MainWindowHandle );
						}

						Tracer.Information( Namespace.TraceCategory, "Termination of application caused by singleInstance flag" );
						// Kill on the current process ends this process at the first other
						// instance found, after that instance's window is restored and brought to
						// the front. Init never continues past ReadSetup in that case.
						currentProcess.Kill();
						currentProcess.WaitForExit();
					}
				}
			}
		}

		#endregion Methods

		private sealed class UnhandledExceptionEventHandlerWrapper : IUnhandledExceptionHandler {

			[NotNull]
			public readonly UnhandledExceptionEventHandler UnhandledExceptionHandler;

			public UnhandledExceptionEventHandlerWrapper([NotNull] UnhandledExceptionEventHandler unhandledExceptionHandler) {
				Guard.ArgumentNotNull( unhandledExceptionHandler, "unhandledExceptionHandler" );

				UnhandledExceptionHandler = unhandledExceptionHandler;
			}

			public void OnUnhandledException(object sender, UnhandledExceptionEventArgs eventArgs) {
				UnhandledExceptionHandler( sender, eventArgs );
			}
		}
	}
}
