namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Keys used with <see cref="System.IServiceProvider.GetService"/> to specify the dependency 
	/// to be resolved.
	/// </summary>
	public static class TraceDependencyResolutionKeys
	{
		/// <summary>
		/// Key to get a trace formatter from a service provider by key.
		/// </summary>
		public const string TraceFormatterCreationKey = "traceFormatterKey";

		/// <summary>
		/// Key to get <see cref="TraceFormatterCreationParametersDefinition"/>.
		/// </summary>
		public const string TraceFormatterCreationParameters = "traceFormatterParameters";

		/// <summary>
		/// Key to get a <see cref="TraceListener"/> from a service provider by key.
		/// </summary>
		public const string TraceListenerCreationKey = "traceListenerKey";

		/// <summary>
		/// Key to get the <see cref="ITraceManager"/> from a service provider.
		/// </summary>
		public const string TraceListenerCreationManager = "Torderel.Framework.Diagnostics.ITraceManager";

		/// <summary>
		/// Key to get a <see cref="TraceListenerFormatterRefDefinition"/>.
		/// </summary>
		public const string TraceListenerCreationFormatterRef = "traceListenerFormatterRef";

		/// <summary>
		/// Key to get <see cref="TraceListenerCreationParametersDefinition"/>.
		/// </summary>
		public const string TraceListenerCreationParameters = "traceListenerParameters";
	}
}
