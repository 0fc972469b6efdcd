using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceItems;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;


namespace Torderel.Framework.AppLauncher
{
	/// <summary>
	/// Real-time tracing groups used in the AppLauncher application.
	/// </summary>
	public abstract class RttAppLauncherApplication : FrameworkTraceGroups
	{
		/// <summary>
		/// Trace group to log all events raising from the AppLauncher application.
		/// </summary>
		protected const Application APPLICATION = Application.AppLauncherApplication;

		/// <summary>
		/// Enumeration of all components used in the AppLauncher application.
		/// </summary>
		protected enum Component
		{
			/// <summary>
			/// Identifier for the component step.
			/// </summary>
			Steps = 1,
			/// <summary>
			/// Identifier for the component service.
			/// </summary>
			Services = 2,
			/// <summary>
			/// Identifier for the component strategy.
			/// </summary>
			Strategies = 3,
			/// <summary>
			/// Identifier for the component operation.
			/// </summary>
			Operations = 4,
			/// <summary>
			/// Identifier for the component AppLauncherWorkItem.
			/// </summary>
			AppLauncherWorkItem = 5,
			/// <summary>
			/// Identifier for the component client.
			/// </summary>
			Client = 6
		}
	}
}
