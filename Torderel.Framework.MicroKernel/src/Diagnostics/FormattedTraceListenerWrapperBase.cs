using System;
using System.Diagnostics;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Represents the base of a logging TraceListener which uses an ITraceFormatter and an slave listener.
    /// </summary>
    public abstract class FormattedTraceListenerWrapperBase : FormattedTraceListenerBase
    {
        [CanBeNull]
        private TraceListener slaveListener;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTraceListenerWrapperBase" /> class with a formatter instance.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="slaveListener">The slave trace listener that will be used to write the list entries to the underlying resource</param>
        /// <param name="formatter">The formatter instance that will be used to format the entry.</param>
        protected FormattedTraceListenerWrapperBase([CanBeNull] string key, [CanBeNull] TraceListener slaveListener, [CanBeNull] ITraceFormatter formatter)
            : base(key, formatter)
        {
            // A slave given here is used as is; CreateSlaveListener is only called while this
            // field is null.
            this.slaveListener = slaveListener;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedTraceListenerWrapperBase" /> class with a formatter reference name.
        /// </summary>
        /// <param name="key">The key is used to determine which values of the <see cref="ITraceListener" /> interface should be used.</param>
        /// <param name="slaveListener">The slave trace listener that will be used to write the list entries to the underlying resource</param>
        /// <param name="traceFormatterRef">The formatter reference name that will be used to find the formatter in a trace manager.</param>
        /// <param name="traceManager">The trace manager which will be used to find the formatter.</param>
        protected FormattedTraceListenerWrapperBase([CanBeNull] string key, [CanBeNull] TraceListener slaveListener, [CanBeNull] string traceFormatterRef, [CanBeNull] ITraceManager traceManager)
            : base(key, traceFormatterRef, traceManager)
        {
            this.slaveListener = slaveListener;
        }

        /// <summary>
        /// Cause the slave listener to close it's stream and resources.
        /// </summary>
        public override void Close()
        {
            // The slave is closed before base close, so pending output reaches the underlying
            // resource first.
            this.slaveListener?.Close();
            base.Close();
        }

        /// <summary>
        /// Cause the slave listener to send all pendning Messages.
        /// </summary>
        public override void Flush()
        {
            // Uses the field rather than Slave, so a flush never creates a slave listener.
            this.slaveListener?.Flush();
            base.Flush();
        }

        /// <summary>
        /// Sends trace data using the provided parameters and the slave TraceListener with the trace level and event id specified as parameters.
        /// </summary>
        /// <param name="eventCache">A TraceEventCache that contains information for the trace event.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="level">A SourceLevels object that contains event type information. This is the event type of the trace event.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="data">The trace data to emit.</param>
        public override void TraceData(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType level, int id, params object[] data)
        {
            // Accessing Slave may create the slave listener on first use.
            this.Slave?.TraceData(eventCache, source, level, id, data);
        }

        /// <summary>
        /// This method allows derived classes to apply custom formatting to trace output and then forward the result to a specified trace listener.
        /// </summary>
        /// <param name="eventCache"></param>
        /// <param name="source"></param>
        /// <param name="level"></param>
        /// <param name="id"></param>
        /// <param name="data"></param>
        public override void TraceData(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType level, int id, object data)
        {
            if (this.Slave != null)
            {
                //The general priority of the output is to honor any specified trace formatter first. 
                //If a trace format is not specified, then output is based on the ToString method of the owning data object.

                if (data is ITraceEntry entry)
                {
                    if (this.TraceFormatter != null)
                    {
                        this.Slave.WriteLine(this.TraceFormatter.Format(entry));
                    }
                    else
                    {
                        this.Slave.WriteLine(entry.ToString());
                    }
                }
                else
                {
                    this.Slave.WriteLine(data);
                }
            }
        }

        /// <summary>
        /// Writes trace information, a message, and event information to the slave listener.
        /// </summary>
        /// <param name="eventCache">A <see cref="TraceEventCache"/> that contains the current process ID, thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="level">One of the enumeration values that specifies the event type of the trace data.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="message">A message to write.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType level, int id, string message)
        {
            this.Slave?.TraceEvent(eventCache, source, level, id, message);
        }

        /// <summary>
        /// Writes trace information, a formatted array of objects and event information to the underlying resource.
        /// </summary>
        /// <param name="eventCache">A trace event cache</param>
        /// <param name="source">A source</param>
        /// <param name="level">A level</param>
        /// <param name="id">A id</param>
        /// <param name="format">A message format</param>
        /// <param name="args">Any number of Objects to write using format</param>
        [StringFormatMethod("format")]
        public override void TraceEvent(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType level, int id, string format, params object[] args)
        {
            this.Slave?.TraceEvent(eventCache, source, level, id, format, args);
        }

        /// <summary>
        /// Writes the specified message.
        /// </summary>
        /// <param name="message">The message to write.</param>
        public override void Write(string message)
        {
            this.Slave?.Write(message);
        }

        /// <summary>
        /// Writes the specified message.
        /// </summary>
        /// <param name="message">The message to write.</param>
        public override void WriteLine(string message)
        {
            this.Slave?.WriteLine(message);
        }

        /// <summary>
        /// Gets a value indicating whether the underlying resource is thread safe.
        /// </summary>
        /// <value><see langword="true" /> if the listener is thread safe; otherwise, <see langword="false" />. The default is <see langword="false" />.</value>
        public override bool IsThreadSafe
        {
            // Reports not thread safe while no slave exists, and may create one as a side effect.
            get { return this.Slave != null && this.Slave.IsThreadSafe; }
        }

        /// <summary>
        /// Creates the .NET trace listener to which writes are delegated.
        /// </summary>
        /// <returns>The .NET trace listener.</returns>
        [CanBeNull]
        protected virtual TraceListener CreateSlaveListener()
        {
            return null;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="FormattedTraceListenerWrapperBase" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true" /> to release both managed and unmanaged resources; 
        /// <see langword="false" /> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Disposes the slave only on explicit disposal; base.Dispose runs even if this
                    // throws.
                    this.slaveListener?.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Gets (and creates if necessary) the .NET TraceListener instance delegated to
        /// </summary>
        [CanBeNull]
        protected TraceListener Slave
        {
            get
            {
                if (this.slaveListener != null)
                {
                    return this.slaveListener;
                }

                // A null result is not cached as a failure here, so CreateSlaveListener runs again
                // on every access until it returns a listener.
                this.slaveListener = this.CreateSlaveListener();

                return this.slaveListener;
            }
            set { this.slaveListener = value; }
        }

        /// <summary>
        /// Gets or sets the slave listener.
        /// </summary>
        /// <value>The slave listener.</value>
        [CanBeNull, Obsolete("Override CreateSlaveListener Method instead of using the SlaveListener setter to create the slave listener. Use the new Slave-Property for the property getter.")]
        protected TraceListener SlaveListener
        {
            get { return this.Slave; }
            set
            {
                Guard.ArgumentNotNull(value, "value");
                // The previous slave is disposed before replacement, so this class owns every
                // slave assigned through this setter.
                this.slaveListener?.Dispose();
                this.slaveListener = value;
            }
        }
    }
}
