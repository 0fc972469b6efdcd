using System;
using System.Diagnostics;

using Torderel.Framework.Collections;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Represents the base of a logging TraceListener which uses an ITraceFormatter.
    /// </summary>
    public abstract class FormattedTraceListenerBase : TraceListener, IKeyedObject
    {
        [CanBeNull]
        private readonly ITraceManager traceManager;
        [CanBeNull]
        private ITraceFormatter traceFormatter;
        [CanBeNull]
        private string formatterRef;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTraceListenerBase" /> class with a formatter instance.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="formatter">The formatter instance that will be used to format the entry.</param>
        protected FormattedTraceListenerBase([CanBeNull] string key, [CanBeNull] ITraceFormatter formatter)
            : base(key)
        {
            this.traceFormatter = formatter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTraceListenerBase" /> class with a formatter reference name.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="traceFormatterRef">The formatter reference name that will be used to find the formatter in a trace manager.</param>
        /// <param name="traceManager">The trace manager which will be used to find the formatter.</param>
        protected FormattedTraceListenerBase([CanBeNull] string key, [CanBeNull] string traceFormatterRef, [CanBeNull] ITraceManager traceManager)
            : base(key)
        {
            // Falls back to the global trace manager, so a listener built with a reference but no
            // manager can still resolve its formatter.
            this.traceManager = traceManager ?? Tracer.TraceManager;
            this.formatterRef = traceFormatterRef;
        }

        /// <summary>
        /// The trace formatter instance used for described by the trace formatter reference name.
        /// </summary>
        [CanBeNull]
        public ITraceFormatter TraceFormatter
        {
            get
            {
                // Lookup is retried on every access while it fails, so a formatter registered
                // later is picked up; once found it is cached.
                if (this.traceFormatter == null && this.traceManager != null && !string.IsNullOrEmpty(this.formatterRef))
                {
                    this.traceManager.TryGetTraceFormatter(this.formatterRef, out this.traceFormatter);
                }

                return this.traceFormatter;
            }
        }

        /// <summary>
        /// This is attribute reference name of an trace formatter.
        /// </summary>
        [CanBeNull]
        public string TraceFormatterRef
        {
            get
            {
                // Derives the reference from an instance formatter on first access and caches it.
                if (this.formatterRef == null && this.traceFormatter != null)
                {
                    this.formatterRef = this.traceFormatter.Key;
                }

                return this.formatterRef;
            }
        }

        /// <summary>
        /// Writes the specified trace <paramref name="data"/>, using the current Formatter.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType eventType, int id, object data)
        {
            //The general priority of the output is to honor any specified trace formatter first. 
            //If a trace format is not specified, then output is based on the ToString method of the owning data object.

            if (data is ITraceEntry entry)
            {
                if (this.TraceFormatter != null)
                {
                    // Writes through this.WriteLine, which subclasses may redirect to a slave
                    // listener.
                    this.WriteLine(this.TraceFormatter.Format(entry));
                }
                else
                {
                    this.WriteLine(entry.ToString());
                }
            }
            else
            {
                this.WriteLine(data);
            }
        }
        
        #region IKeyedObject Members

        /// <summary>
        /// Returns the key of this instance.
        /// </summary>
        public string Key
        {
            // The key is the TraceListener name passed to the base constructor.
            get { return this.Name; }
        }

        #endregion

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
        /// </summary>
        /// <returns>A <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.</returns>
        public override string ToString()
        {
            // Appends the name so instances can be told apart in logs and the debugger.
            return base.ToString() + ", " + this.Name;
        }
    }
}
