using System;
using System.Diagnostics;
using System.Globalization;

using Torderel.Framework.Properties;


namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// A trace activity, which automatically sends a start message when created and 
	/// a stop message when disposed.
	/// </summary>
	internal sealed class ActivityTrace : IDisposable
	{
		readonly Guid             activityId;
		readonly TraceCategory    traceCategory;
		bool                      activityDisposed;
		Stopwatch                 stopwatch;
		ITraceEntry               traceEntry;

		/// <summary>
		/// Creates a new activity trace using a trace category key.
		/// </summary>
		/// <param name="traceCategory">The trace category key.</param>
		/// <param name="traceManager">The trace manager.</param>
		/// <param name="activityId">The activity id.</param>
		/// <param name="additionalMessage">The additional message</param>
		public ActivityTrace(
			[NotNull]string traceCategory,
			[NotNull]ITraceManager traceManager,
			Guid activityId,
			object additionalMessage)
		{
			Guard.ArgumentNotNull(traceManager, "traceManager");
			Guard.ArgumentNotNull(traceCategory, "traceCategory");

			// When the category lookup fails, nothing is written and the ambient activity id is
			// left as it was.
			if(!traceManager.TryGetTraceCategory(traceCategory, out this.traceCategory)) return;

			this.activityId = activityId;
			// This is set before Start so that the entry built there reads this id from the
			// correlation manager.
			Trace.CorrelationManager.ActivityId = activityId;

			Start(additionalMessage);
		}

		/// <summary>
		/// Creates a new activity trace using a trace category key.
		/// </summary>
		/// <param name="traceCategory">The trace category key.</param>
		/// <param name="traceManager">The trace manager.</param>
		/// <param name="activityId">The activity id.</param>
		/// <param name="format">The additional format string</param>
		/// <param name="args">The additional format string arguments</param>
		[StringFormatMethod("format")]
		public ActivityTrace(
			[NotNull]string traceCategory,
			[NotNull]ITraceManager traceManager,
			Guid activityId,
			[NotNull]string format,
			params object[] args)
		{
			Guard.ArgumentNotNull(traceManager, "traceManager");
			Guard.ArgumentNotNull(traceCategory, "traceCategory");
			if (!traceManager.TryGetTraceCategory(traceCategory, out this.traceCategory)) return;

			this.activityId = activityId;
			Trace.CorrelationManager.ActivityId = activityId;

			// This uses the current culture. A format that does not match its arguments throws
			// here, and no start entry is written.
			Start(string.Format(CultureInfo.CurrentCulture, format, args));
		}

		internal TraceCategory TraceCategory
		{
			get { return traceCategory; }
		}

		internal ITraceEntry TraceEntry
		{
			get { return traceEntry; }
		}

		internal Guid ActivityId
		{
			get { return activityId; }
		}

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <inheritdoc />
		~ActivityTrace()
		{
			Dispose(false);
		}

		private void Dispose(bool disposing)
		{
			// Only an explicit Dispose writes the stop entry. Finalization writes nothing.
			if(!disposing) return;
			// This covers a constructor that returned before Start, where the stopwatch was never
			// created.
			if(TraceCategory == null) return;
			// A second Dispose is a no-op, so each activity writes at most one stop entry.
			if(activityDisposed) return;

			// The stopwatch stops first, so the elapsed time excludes writing the stop entry.
			// StopLogicalOperation pops the key pushed in Start.
			stopwatch.Stop();
			Trace.CorrelationManager.StopLogicalOperation();
			WriteTraceEndMessage();
			activityDisposed = true;
		}

		private void Start(object message)
		{
			traceEntry = new TraceEntry(Level.None,
					TraceCategory.Key,
					Resources.TraceActivityStartMessage,
					TraceCategory,
					ActivityId);
			// The TraceLevel setter ignores Level.None, so the event type has to be set here.
			TraceEntry.EventType = TraceEventType.ActivityStart;
			TraceEntry.AdditionalMessage = message;

			// The start entry is written before the logical operation is pushed and before timing
			// starts, so the measured time does not include it.
			TraceCategory.TraceData(TraceEntry);
			Trace.CorrelationManager.StartLogicalOperation(TraceCategory.Key);
			stopwatch = Stopwatch.StartNew();
		}

		private void WriteTraceEndMessage()
		{
			var seconds = GetSecondsElapsed(stopwatch.ElapsedMilliseconds);
			TraceEntry.Message = string.Format(CultureInfo.CurrentCulture,
				Resources.TraceActivityEndMessage,
				TraceCategory.Key,
				ActivityId,
				seconds);

			TraceEntry.EventType = TraceEventType.ActivityStop;
			// The same entry object is reused for the stop entry, so the start's additional
			// message is cleared to avoid repeating it.
			TraceEntry.AdditionalMessage = null;
			TraceCategory.TraceData(TraceEntry);
		}

		private static decimal GetSecondsElapsed(long milliseconds)
		{
			// For example, 1234 ms gives exactly 1.234 seconds in decimal.
			return Math.Round(Convert.ToDecimal(milliseconds) / 1000m, 6);
		}
	}
}
