using System;

using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// A trace listener that writes to the console with a custom formatter.
    /// </summary>
    public sealed class FormattedConsoleTraceListener : FormattedTraceListenerWrapperBase
    {
        /// <summary>The Name of this Type applied as Key</summary>
        private static readonly string DefaultKey = typeof(FormattedConsoleTraceListener).Name;

        /// <summary>
        /// Not reassigned after construction, so the stream choice made at construction decides
        /// which console stream the slave uses.
        /// </summary>
        private readonly bool useErrorStream;

        /// <summary>
        /// EntLib default constructor.
        /// </summary>
        public FormattedConsoleTraceListener()
            : base(DefaultKey, null, null)
        {

        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedConsoleTraceListener" /> class with the specified formatter.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="useErrorStream">A value indicating whether or not to use the standard error stream instead of the output stream.</param>
        /// <param name="formatter">The formatter that will be used to format the entry.</param>
        public FormattedConsoleTraceListener(string key, bool useErrorStream, ITraceFormatter formatter)
            : base(key, null, formatter)
        {
            this.useErrorStream = useErrorStream;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedConsoleTraceListener" /> class with the specified formatter.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="useErrorStream">A value indicating whether or not to use the standard error stream instead of the output stream.</param>
        /// <param name="traceFormatterKey">The key of the trace formatter that will be fetched from trace manager.</param>
        /// <param name="traceManager">The trace manager used to fetch the trace formatter instance.</param>
        public FormattedConsoleTraceListener(string key, bool useErrorStream, string traceFormatterKey, ITraceManager traceManager)
            : base(key, null, traceFormatterKey, traceManager)
        {
            this.useErrorStream = useErrorStream;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedConsoleTraceListener" /> class for deserialization.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="formatterRef">The key or name for the <see cref="ITraceFormatter" /> object</param>
        /// <param name="parameters">
        /// A dictionary of additional parameters given to the constructor of the type which is instantiated by the given type creator object. 
        /// The dictionary key is the parameter name, the value is the parameter as object. 
        /// </param>
        /// <param name="traceManager">Reference to a service model instance which is able to retrieve the &quot;TraceManager&quot; service.</param>
        [InjectionConstructor]
        public FormattedConsoleTraceListener(
            [Dependency(Name = "traceListenerKey"), NotNull]string key,
            [Dependency(Name = "traceListenerFormatterRef")]string formatterRef,
            [Dependency(Name = "traceListenerParameters"), NotNull]System.Collections.Generic.IDictionary<string, object> parameters,
            [ServiceDependency(Required = false)] ITraceManager traceManager )
            : base( key, null, formatterRef, traceManager )
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");
            Guard.ArgumentNotNull(parameters, "parameters");

            // A missing, non-string or unparsable value leaves useErrorStream false, because
            // TryParse writes false on failure and "as string" yields null for other types.
            if (parameters.ContainsKey("useErrorStream"))
            {
                bool.TryParse(parameters["useErrorStream"] as string, out this.useErrorStream);
            }
        }
        
        /// <summary>
        /// Returns a value indicating whether or not to use the standard error stream instead of the output stream.
        /// </summary>
        public bool UsesErrorStream()
        {
            return this.useErrorStream;
        }

        /// <summary>
        /// Creates the .NET trace listener to which writes are delegated.
        /// </summary>
        /// <returns>The .NET trace listener.</returns>
        [NotNull]
        protected override System.Diagnostics.TraceListener CreateSlaveListener()
        {
            // The slave is created lazily on first use, so useErrorStream must be set before any
            // trace call reaches this listener.
            return new System.Diagnostics.ConsoleTraceListener(this.useErrorStream);
        }        
    }
}
