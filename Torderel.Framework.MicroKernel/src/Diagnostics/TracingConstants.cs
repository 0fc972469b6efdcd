namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Defines some trace categories and sources;
	/// </summary>
	public static class TracingConstants
	{
		/// <summary>
		/// Trace category for all booting related trace messages.
		/// </summary>
		public const string TraceCategoryBooting = "Torderel.Framework.Booting";
		
		/// <summary>
		/// Trace category for all unhandled exception related trace events.
		/// </summary>
		public const string TraceCategoryUnhandledException = "Torderel.Framework.Diagnostics.UnhandledException";
		
		/// <summary>
		/// Trace category for all exception info related trace events. Example: The <see cref="RealTimeTracing.Runtime.TracingAggregateExceptionInfoEvent"/> module.
		/// </summary>
		public const string TraceCategoryExceptionInfo = "Torderel.Framework.Diagnostics.ExceptionInfo";
		
		/// <summary>
		/// Trace source for unhandled exception trace events.
		/// </summary>
		public const string TraceListenerUnhandledException = "Torderel.Framework.Diagnostics.UnhandledExceptionTraceListener";

		/// <summary> Trace source for trace events created by the <see cref="RealTimeTracing.Runtime.TracingAggregateExceptionInfoEvent"/> module.
		/// </summary>
		public const string TraceListenerExceptionInfo = "Torderel.Framework.Diagnostics.ExceptionInfoTraceListener";
	}
}
