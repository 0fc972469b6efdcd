using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Provides RTT definitions for the ActionModel application.
	/// </summary>
	public abstract class RttActionModelApplication : FrameworkTraceGroups
	{
		/// <summary>
		/// Defines the RTT-"Application" value of this library.
		/// </summary>
		protected const Application APPLICATION = Application.ActionModel;

		/// <summary>
		/// Defines the possible RTT-"Component" values for the ActionModel library.
		/// </summary>
		protected enum Component
		{
			/// <summary>
			/// The numeric values of these members are part of each trace code, so inserting or
			/// reordering members changes the existing codes.
			/// </summary>
			None,
			Action,
		}
	}
}
