namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Formatting string placeholders.
	/// </summary>
	public static class TraceFormatTokens
	{
		/// <summary>
		/// Time elapsed since application start.
		/// </summary>
		public const string TimeElapsed = "diagnostics.timeElapsed";

		/// <summary>
		/// Timestamp of the trace event processing.
		/// </summary>
		/// <remarks>
		/// The timestamp format can be controlled with <see cref="TimestampFormat"/>.
		/// </remarks>
		public const string Timestamp = "diagnostics.timestamp";

		/// <summary>
		/// Controls the timestamp format.
		/// </summary>
		/// <remarks>
		/// For possible values see <see cref="System.Globalization.DateTimeFormatInfo"/>.
		/// </remarks>
		public const string TimestampFormat = "diagnostics.timestampFormat";

		/// <summary>
		/// Verbose trace message.
		/// </summary>
		public const string Message = "diagnostics.message";

		/// <summary>
		/// Method call parameters.
		/// </summary>
		public const string Parameters = "diagnostics.parameters";

		/// <summary>
		/// Additional message trace message.
		/// </summary>
		public const string AdditionalMessage = "diagnostics.additionalMessage";

		/// <summary>
		/// Catergory trace message.
		/// </summary>
		/// <remarks>
		/// The category name can be controlled with <see cref="TraceIndentationFormatterDefinition.CategoryFormat"/>.
		/// </remarks>
		public const string Category = "diagnostics.category";

		/// <summary>
		/// Event id of the trace event.
		/// </summary>
		public const string EventId = "diagnostics.eventId";

		/// <summary>
		/// Type of the trace.
		/// </summary>
		/// <remarks>
		/// The format of the token can be controlled with <see cref="TraceIndentationFormatterDefinition.EventTypeFormat"/>.
		/// </remarks>
		public const string EventType = "diagnostics.eventType";

		/// <summary>
		/// Level of the trace message.
		/// </summary>
		public const string Level = "diagnostics.level";

		/// <summary>
		/// Custom text set on the traceevent level.
		/// </summary>
		public const string CustomLevel = "diagnostics.customLevel";

		/// <summary>
		/// Thread name from the trace event.
		/// </summary>
		public const string ThreadName = "diagnostics.threadName";

		/// <summary>
		/// Thread id from the trace event.
		/// </summary>
		public const string ThreadId = "diagnostics.threadId";

		/// <summary>
		/// Id of the activity, that represents the flow of the trace events.
		/// </summary>
		public const string ActivityId = "diagnostics.activity";

		/// <summary>
		/// Culture used to create this event. Can be used from an other listener 
		/// to output the trace event in the correct culture-dependent output format.
		/// </summary>
		public const string Culture = "diagnostics.culture";

		/// <summary>
		/// Represents the name of the class, that issued the trace event. 
		/// </summary>
		public const string Class = "diagnostics.class";

		/// <summary>
		/// Represents the method name of the method, that issued the trace event.
		/// </summary>
		public const string MethodName = "diagnostics.methodName";

		/// <summary>
		/// Represents the full method signature, that issued the trace event.
		/// </summary>
		public const string MethodSignature = "diagnostics.method";

		/// <summary>
		/// Represents the callstack made when the trace event has been issued.
		/// </summary>
		public const string Callstack = "diagnostics.callstack";

		/// <summary>
		/// Machine identifier.
		/// </summary>
		public const string Machine = "diagnostics.machine";

		/// <summary>
		/// AppDomain identifier.
		/// </summary>
		public const string AppDomain = "diagnostics.appDomain";

		/// <summary>
		/// Process id.
		/// </summary>
		public const string ProcessId = "diagnostics.processId";

		/// <summary>
		/// Process name.
		/// </summary>
		public const string ProcessName = "diagnostics.processName";

		/// <summary>
		/// Dotnet version.
		/// </summary>
		public const string DotNetVersion = "diagnostics.dotNetVersion";

		/// <summary>
		/// SOLVERIA version.
		/// </summary>
		public const string SolveriaVersion = "diagnostics.solveriaVersion";

		/// <summary>
		/// Operating system used.
		/// </summary>
		public const string OperatingSystem = "diagnostics.operatingSystem";

		/// <summary>
		/// Show and dictionary.
		/// </summary>
		public const string Dictionary = "diagnostics.dictionary";

		/// <summary>
		/// Default value for key-value pairs.
		/// </summary>
		public const string KeyValue = "diagnostics.keyvalue";
	}
}
