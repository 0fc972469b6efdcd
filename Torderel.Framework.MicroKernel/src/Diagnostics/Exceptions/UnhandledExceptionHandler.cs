using System;
using System.Globalization;

using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.WorkItemModel;

using UhEx = Torderel.Framework.Properties.LocalizableResources;

namespace Torderel.Framework.Diagnostics.Exceptions
{
	/// <summary>
	/// Provides a mechanism to handle unhandled exceptions.
	/// </summary>
	internal static class UnhandledExceptionHandler
	{
		internal static WorkItem RootWorkItem { get; set; }

		/// <summary>
		/// The unhandled exception handler.
		/// </summary>
		/// <param name="sender">The object that triggered the event.</param>
		/// <param name="unhandled">The <see cref="UnhandledExceptionEventArgs"/> instance containing the event data.</param>
		internal static void OnUnhandledException(object sender, UnhandledExceptionEventArgs unhandled)
		{
			// With no exception object there is nothing to report, and the finally block is
			// skipped, so the process is not forced to exit here.
			if ((null == unhandled) || (null == unhandled.ExceptionObject)) return;

			// Captured before any reporting so the fallback notice can still show the text if
			// building the trace information throws.
			string exceptionInformation = unhandled.ExceptionObject.ToString();

			string application;
			try
			{
				// If formatting fails, for example on a bad resource format string, a fixed
				// fallback label is used instead.
				application = string.Format(CultureInfo.InvariantCulture, UhEx.Diagnostics_UnhandledExceptionHandlertext, AppDomain.CurrentDomain.FriendlyName);
			}
			catch
			{
				application = UhEx.Diagnostics_UnhandledExceptionHandlerFallbackText;
			}

			var silentTerminate = ExceptionHandlingFeatureToggles.IsSilentTerminate(RootWorkItem);

			try
			{
				if (unhandled.ExceptionObject is Exception theException)
				{
					try
					{
						var info = new ExceptionTraceAndSendInformation()
						{
							ApplicationName = application               /** Application name to be traced*/,
							Exception = theException                    /** Exception with more information*/,
							WorkItem = RootWorkItem                     /** Instance of the WorkItem with possible extended model*/,
							IsUnhandledException = true                 /** Unhandled exception, this is sure*/,
							IncludeExpensiveInformation = true          /** Include ALL Environment and Tracemanager information*/,
							Trigger = TriggerForSendingExceptionInformation.SilentTerminate
						};
						if (silentTerminate)
						{
							Tracer.ForceDefaultExceptionTraceAndSend(info);
						}
						else
						{
							ExceptionNotification.Write(info);
						}
					}
					catch
					{
						// In silent mode a reporting failure is swallowed, and the user is never
						// shown a notice.
						if (!silentTerminate)
						{
							ExceptionNotification.Write(application, exceptionInformation, RootWorkItem, isUnhandledException: true);
						}
					}
				}
				else
				{
					if (!silentTerminate)
					{
						ExceptionNotification.Write(application, exceptionInformation, RootWorkItem, isUnhandledException: true);
					}
				}
			}
			finally
			{
				// Cleared before disposal so nothing reachable through this static keeps the work
				// item alive during shutdown.
				RootWorkItem = null;
				Tracer.TraceManager?.Dispose();
				// Ends the process with exit code -1 whether or not reporting succeeded, so the
				// handler never returns to the runtime.
				Environment.Exit(-1);
			}
		}
	}
}
