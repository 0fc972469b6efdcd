namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Specifies the verbosity of an event.
	/// </summary>
	/// <remarks>With current .NET bindings.</remarks>
	public enum Level
	{
		/// <summary>
		/// Unhandled errors, application confused about current state.
		/// </summary>
		Critical = TraceEventType.Critical,

		/// <summary>
		/// Error messages.
		/// </summary>
		Error = TraceEventType.Error,

		/// <summary>
		/// Warning messages.
		/// </summary>
		Warning = TraceEventType.Warning,

		/// <summary>
		/// Information messages.
		/// </summary>
		Information = TraceEventType.Information,

		/// <summary>
		/// Debug and trace messages.
		/// </summary>
		/// <remarks>.NET's TraceEventType.Trace and TraceEventType.Debug are essentially identical</remarks>
		Verbose = TraceEventType.Verbose,

		/// <summary>
		/// Nothing is logged.
		/// </summary>
		None = TraceEventType.None
	}
}
