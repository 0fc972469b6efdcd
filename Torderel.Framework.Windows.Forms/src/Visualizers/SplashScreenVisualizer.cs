using System;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms.Visualizers
{
	using Environment = System.Environment;
	/// <summary>
	/// Shows a splash screen while the application starts.
	/// </summary>
	public sealed class SplashScreenVisualizer : IVisualizer<UIWorkItem>, IDisposable
	{
		#region Static Fields

		private const string BootingTraceCategory = "Torderel.Framework.Booting";
		private static readonly string ListenerName = typeof(SplashScreenTraceListener).FullName;
		/// <summary>
		/// For example
		/// "Torderel.Framework.Windows.Forms.Visualizers.SplashScreenTraceListenerFormatter".
		/// </summary>
		private static readonly string FormatterName = ListenerName + "Formatter";

		#endregion

		private readonly bool showTrace = false;
		private UIWorkItem appRootWorkItem;
		private Form mainForm;
		private SplashScreen splashScreen;

		#region Constructors and Destructor

		public SplashScreenVisualizer()
		{
			// The raw command line is matched ordinally and case-sensitively anywhere, so the
			// switch text inside another argument also matches. On "-splash:no" the splash screen
			// stays null and every later step must tolerate that.
			if(Environment.CommandLine.IndexOf("-splash:no", StringComparison.Ordinal) != -1)
				return;

			// Must run before the first control is created for visual styles to apply.
			Application.EnableVisualStyles();
			this.showTrace = Environment.CommandLine.IndexOf("-splash:info", StringComparison.Ordinal) >= 0;
			this.splashScreen = new SplashScreen(this.showTrace);
			this.splashScreen.Show();
			if(this.showTrace)
			{
				// Runs after Show so the window handle exists. Otherwise the start message written
				// on the UI thread would be dropped.
				this.SetupTracing();
			}
		}

		public SplashScreenVisualizer(object visualizerImage)
		{
			if(Environment.CommandLine.IndexOf("-splash:no", StringComparison.Ordinal) != -1)
				return;

			Application.EnableVisualStyles();
			this.showTrace = Environment.CommandLine.IndexOf("-splash:info", StringComparison.Ordinal) >= 0;
			this.splashScreen = new SplashScreen(this.showTrace, visualizerImage);
			// Only the custom-image variant scales its size for DPI.
			this.splashScreen.Size = DpiDrawUtil.GetScaledSize(this.splashScreen.Size);
			this.splashScreen.Show();
			if(this.showTrace)
			{
				this.SetupTracing();
			}
		}

		#endregion

		#region Public Properties

		public Builder AppBuilder { get; private set; }

		public UIWorkItem AppRootWorkItem
		{
			get { return this.appRootWorkItem; }
		}

		#endregion

		#region Public Methods and Operators

		public void Dispose()
		{
			this.CleanUp();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Aktualisiert die Datensicht.
		/// </summary>
		/// <param name="rootWorkItemToVisualize">
		/// Das <see cref="WorkItem"/>, für das die Darstellung aktualisiert wird.
		/// </param>
		/// <param name="builderToVisualize">
		/// Der Builder des Applikationskerns.
		/// </param>
		public void Initialize(UIWorkItem rootWorkItemToVisualize, Builder builderToVisualize)
		{
			// Workspaces.Added is the way to find the main Form. Activated is the fallback signal
			// when no Form-based main window turns up.
			Guard.ArgumentNotNull(rootWorkItemToVisualize, "rootWorkItemToVisualize");
			this.AppBuilder = builderToVisualize;
			this.appRootWorkItem = rootWorkItemToVisualize;
			
			this.appRootWorkItem.Workspaces.Added += this.OnWorkspaceAdded;
			this.appRootWorkItem.Activated += this.OnAppIsRunning;

			// Service and initialization events are traced only when the boot log is shown.
			if(this.showTrace)
			{
				this.appRootWorkItem.Initialized += this.OnWorkItemInitialized;
				this.appRootWorkItem.Services.Added += OnServiceAdded;
			}
		}

		#endregion

		private static void OnServiceAdded(object sender, DataEventArgs<object> e)
		{
			Tracer.Information(BootingTraceCategory, Resources.SplashScreen_AddedService, e.Data);
		}

		private void OnWorkItemInitialized(object sender, EventArgs e)
		{
			Tracer.Information(BootingTraceCategory, Resources.SplashScreen_InitDone);
		}

		#region Methods

		/// <summary>
		/// Safe to call repeatedly: each reference is detached and nulled, so a later click or
		/// Dispose finds nothing left to do. The main form is activated before the splash is
		/// disposed so focus moves to it.
		/// </summary>
		private void CleanUp()
		{
			if(this.appRootWorkItem != null)
			{
				this.appRootWorkItem.Activated -= this.OnAppIsRunning;
				if(this.appRootWorkItem.Services != null)
				{
					this.appRootWorkItem.Services.Added -= OnServiceAdded;
				}
				this.appRootWorkItem.Initialized -= this.OnWorkItemInitialized;
				if(this.appRootWorkItem.Workspaces != null)
				{
					this.appRootWorkItem.Workspaces.Added -= this.OnWorkspaceAdded;
				}
				this.appRootWorkItem = null;
			}

			if(this.mainForm != null)
			{
				if(this.mainForm.IsHandleCreated)
				{
					this.mainForm.Activate();
				}
				this.mainForm.Shown -= this.OnAppIsRunning;
				this.mainForm = null;
			}

			if(this.splashScreen != null)
			{
				this.splashScreen.Click -= this.OnSplashScreenClicked;
				// A splash screen whose handle was never created is not disposed here.
				if(this.splashScreen.IsHandleCreated)
				{
					this.splashScreen.Dispose();
				}
				this.splashScreen = null;
			}
		}

		#region Event Handlers
		/// <summary>
		/// Without the log, the splash closes once the app runs. With the log it stays up showing
		/// the final lines until clicked. Both start signals are unsubscribed so this runs only
		/// once. The root work item must already be set by Initialize.
		/// </summary>
		private void OnAppIsRunning(object sender, EventArgs e)
		{
			if(!this.showTrace)
			{
				this.CleanUp();
			}
			else
			{
				if(this.mainForm != null)
				{
					this.mainForm.Shown -= this.OnAppIsRunning;
				}
				this.appRootWorkItem.Activated -= this.OnAppIsRunning;
				this.appRootWorkItem.Initialized -= this.OnWorkItemInitialized;
				this.appRootWorkItem.Workspaces.Added -= this.OnWorkspaceAdded;

				Tracer.Information(BootingTraceCategory, Resources.SplashScreen_Run);
				this.splashScreen.AddTraceLine(Environment.NewLine + "powered by SOLVERIA");

				this.splashScreen.Click += this.OnSplashScreenClicked;

				MethodInvoker invoker = () => {
					this.splashScreen.BringToFront();
					this.splashScreen.Activate();
				};
				
				// Posted rather than run directly, so it runs after the current event handling has
				// finished.
				this.splashScreen.BeginInvoke(invoker);
			}
		}
		private void OnSplashScreenClicked(object sender, EventArgs e)
		{
			this.CleanUp();
		}
		/// <summary>
		/// Only the first shell workspace whose main window is a Form is used. Once found, the
		/// splash waits for that form's Shown and drops the Activated fallback. Otherwise it keeps
		/// listening.
		/// </summary>
		private void OnWorkspaceAdded(object sender, DataEventArgs<IWorkspace> e)
		{
			var shellWorkspace = e.Data as IShellWorkspace;
			if(shellWorkspace == null)
			{
				return;
			}
			
			this.mainForm = shellWorkspace.MainWindow.PlatformObject as Form;
			if(this.mainForm != null)
			{
				this.mainForm.Shown += this.OnAppIsRunning;
				this.appRootWorkItem.Workspaces.Added -= this.OnWorkspaceAdded;
				this.appRootWorkItem.Activated -= this.OnAppIsRunning;
			}
		}
		#endregion

		/// <summary>
		/// Makes sure the booting category exists at Information level or more verbose and feeds
		/// the splash listener. Existing levels are raised, never lowered. The global trace level
		/// is raised the same way.
		/// </summary>
		private void SetupTracing()
		{
			TraceCategory category;
			if(Tracer.TraceManager.TryGetTraceCategory(BootingTraceCategory, out category))
			{
				if(category.Level < Level.Information)
				{
					category.Level = Level.Information;
				}
				category.AddListenerRef(ListenerName);
			}
			else
			{
				Tracer.TraceManager.AddNewTraceCategory(BootingTraceCategory, new[] { ListenerName }, Level.Information);
			}

			Tracer.TraceManager.AddTraceListener(ListenerName, new SplashScreenTraceListener(this.splashScreen, ListenerName, FormatterName));
			Tracer.TraceManager.TracingEnabled = true;
			if(Tracer.TraceManager.TraceLevel < Level.Information)
			{
				Tracer.TraceManager.TraceLevel = Level.Information;
			}
			Tracer.Information(BootingTraceCategory, Resources.SplashScreen_Start);
		}
		#endregion
	}
}
