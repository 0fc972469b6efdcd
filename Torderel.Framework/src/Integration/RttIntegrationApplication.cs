using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.Integration
{
	/// <summary>
	/// CAR Trace Constants
	/// </summary>
	public abstract class RttIntegrationApplication : FrameworkTraceGroups
	{
		/// <summary>
		/// CAR Applications
		/// </summary>
		public enum Component : int
		{
			/// <summary>
			/// Context Manager Diagnostics
			/// </summary>
			IntegrationContextManager = 1,

			/// <summary>
			/// ContextEntity Diagnostics
			/// </summary>
			IntegrationContextEntity = 2,

			/// <summary>
			/// Context Diagnostics
			/// </summary>
			IntegrationContext = 10,

			/// <summary>
			/// Test Diagnostics
			/// </summary>
			Test = 0xff
		}

		/// <summary>
		/// Alias der Anwendungen
		/// </summary>
		protected const FrameworkTraceGroups.Application APPLICATION = FrameworkTraceGroups.Application.Context;
	}
}
