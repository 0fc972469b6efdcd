namespace Torderel.Framework.Diagnostics
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;

	// this listener catches all trace entries and stores them in a buffer collection
	// this buffer will be dumped to a file only in case the listener gets disposed, copying is requested and there were entries left in the buffer collection
	internal sealed class TemporaryBufferingTraceListener : TraceListener
	{
		// this attached buffer may be flushed into a file during dispose
		private const string TemporaryDumpListenerName = "TemporaryDump"; // the name of the internal trace listener (for dump purposes only)
		/// <summary>
		/// Concurrent queue so TraceData can enqueue from several threads while the snapshot
		/// property copies it.
		/// </summary>
		private readonly ConcurrentQueue<ITraceEntry> bufferedTraceEntries = new ConcurrentQueue<ITraceEntry>();
		private readonly TraceListenerSetup listenerSetup;

		internal TemporaryBufferingTraceListener(string name)
			: base(name)
		{
		}

		internal TemporaryBufferingTraceListener(string name, TraceListenerSetup listenerSetup)
			: base(name)
		{
			this.listenerSetup = listenerSetup;
		}

		public override void TraceData(TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType eventType, int id, object data)
		{
			// Anything that is not an ITraceEntry is dropped silently; only entries reach the
			// buffer.
			if (data is ITraceEntry traceEntry)
			{
				this.bufferedTraceEntries.Enqueue(traceEntry);
			}
		}

		// these following methods throw because only trace entries are expected to be buffered
		public override void Write(string message)
		{
			throw new InvalidOperationException(Properties.Resources.TraceWriteInvalidOperation);
		}

		public override void WriteLine(string message)
		{
			throw new InvalidOperationException(Properties.Resources.TraceWriteInvalidOperation);
		}

		public TraceListenerSetup ListenerSetup => this.listenerSetup;

		/// <summary>
		/// The dump runs only when disposing is true, copying was requested and the queue is
		/// non-empty; otherwise no file is created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			TraceListener fileListener = null;
			try
			{
				if (disposing)
				{
					// it is possible that this buffer needs copying
					if (this.BufferNeedsCopying && this.bufferedTraceEntries != null && this.bufferedTraceEntries.Count > 0)
					{
						fileListener = new FormattedTextWriterTraceListener(
							TemporaryDumpListenerName,
							Properties.Resources.TraceTemporaryBufferFileName,
							null,
							null,
							SessionFileMode.Create);
						// Header lines are written before the entries so each dump in the file
						// starts with a separator and the listener name.
						fileListener.TraceData(null, string.Empty, System.Diagnostics.TraceEventType.Information, 0, "*********************************************************");
						fileListener.TraceData(null, string.Empty, System.Diagnostics.TraceEventType.Information, 0, string.Format(CultureInfo.InvariantCulture, "[{0}] Dumping entries for Listener '{1}'", DateTime.Now, this.Name));
						foreach (ITraceEntry traceEntry in this.bufferedTraceEntries)
						{
							fileListener.TraceData(null, string.Empty, traceEntry.SystemTraceEventType, traceEntry.EventId, traceEntry);
						}
					}
				}
			}
			finally
			{
				// A failing Flush is swallowed so the file listener is still disposed and
				// base.Dispose always runs, even if writing threw.
				try
				{
					fileListener?.Flush();
				}
				catch
				{
				}
				finally
				{
					fileListener?.Dispose();

					base.Dispose(disposing);
				}
			}
		}

		internal bool BufferNeedsCopying { get; set; }

		[NotNull]
		internal ReadOnlyCollection<ITraceEntry> BufferedTraceEntries => new ReadOnlyCollection<ITraceEntry>(new List<ITraceEntry>(this.bufferedTraceEntries));
	}
}
