using System;
using System.Linq;
using System.Security;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Class to enable sending exceptions to the service ticket service.
	/// </summary>
	public static class ExceptionInfo
	{
		/// <summary>
		/// Shared by all threads, so a service set once in Main is also used on worker threads.
		/// </summary>
		private static IExceptionInfoService exceptionInfoService;

		/// <summary>
		/// Also shared by all threads; ProductName falls back to the domain name while it was never
		/// set.
		/// </summary>
		private static string productName;

		/// <summary>
		/// Gets/sets the exception info service for unhandled exceptions. Set it only once in Main of startup project!
		/// </summary>
		/// <value>
		/// The exception info service.
		/// </value>
		public static IExceptionInfoService ExceptionInfoService
		{
			get { return exceptionInfoService; }
			set { exceptionInfoService = value; }
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="workItem">The UIWorkItem from where you are invoking ShowException.</param>
		/// <param name="caption">Caption of displayed exception window.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowException([NotNull] UIWorkItem workItem, string caption, [NotNull] Exception exception)
		{
			// A null exception is silently ignored instead of throwing, in spite of the NotNull
			// annotation; every overload keeps this rule.
			if (exception == null)
				return;
			try
			{
				// The service is looked up from the work item only once and then cached in the
				// static field for later calls.
				if (workItem != null && ExceptionInfoService == null)
				{
					ExceptionInfoService = workItem.Services.Get<IExceptionInfoService>();
				}
			}
			catch
			{
				// A failed lookup leaves the service null so the notification fallback below is
				// used.
				ExceptionInfoService = null;
			}
			try
			{
				if (ExceptionInfoService != null)
				{
					ExceptionInfoService.ShowException(workItem, caption, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation
					{
						ApplicationName = caption,
						Exception = exception,
						WorkItem = workItem
					};
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				// Last resort if the service or full notification throws: only the caption and
				// message are written, dropping the stack and appendix.
				ExceptionNotification.Write(caption, exception.Message, workItem);
			}
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="parent">The Parent Workspace from where you are invoking ShowException.</param>
		/// <param name="caption">Caption of displayed exception window.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowException(IShellWorkspace parent, string caption, [NotNull] Exception exception)
		{
			if (exception == null)
				return;
			try
			{
				if (ExceptionInfoService != null)
				{
					ExceptionInfoService.ShowException(parent, caption, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation { ApplicationName = caption, Exception = exception };
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				ExceptionNotification.Write(caption, exception.Message);
			}
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="caption">Caption of displayed exception window.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowException(string caption, [NotNull] Exception exception)
		{
			if (exception == null)
				return;
			try
			{
				if (ExceptionInfoService != null)
				{
					ExceptionInfoService.ShowException(caption, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation { ApplicationName = caption, Exception = exception };
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				ExceptionNotification.Write(caption, exception.Message);
			}
		}

		/// <summary>
		/// This Method is called by Service*Clients to ensure exceptions are catched after BackgroundAction execution.
		/// Not for use in other cases since no caption is provided.
		/// </summary>
		/// <param name="workItem">The WorkItem where that exception occured.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		/// <param name="reportAppendix">Additional information for that specific exception.</param>
		public static void ShowException(WorkItem workItem, [NotNull] Exception exception, string reportAppendix = null)
		{
			// Passing null as caption forces the caption to be derived from the work item's ticket
			// information or the default title.
			var caption = GetValidCaption(workItem, null, false);
			ShowException(workItem, caption, reportAppendix, exception);
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="workItem">The WorkItem where that exception occured.</param>
		/// <param name="caption">Title of exception display form.</param>
		/// <param name="reportAppendix">Additional information for that specific exception.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowException(WorkItem workItem, string caption, string reportAppendix, [NotNull] Exception exception)
		{
			if (exception == null)
				return;
			// Unlike the workspace and caption-only overloads, this one fills an empty caption
			// before reporting.
			caption = GetValidCaption(workItem, caption, false);

			try
			{
				if (ExceptionInfoService == null && workItem != null)
				{
					ExceptionInfoService = workItem.Services.Get<IExceptionInfoService>();
				}
			}
			catch
			{
				ExceptionInfoService = null;
			}
			try
			{
				if (ExceptionInfoService != null)
				{
					// The service takes a UIWorkItem, so a plain WorkItem arrives as null here.
					ExceptionInfoService.ShowException(workItem as UIWorkItem, caption, reportAppendix, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation
					{
						ApplicationName = caption,
						Exception = exception,
						WorkItem = workItem,
						ExceptionReportAppendix = reportAppendix
					};
					ExceptionNotification.Write(exceptionInformation);
				}

			}
			catch
			{
				ExceptionNotification.Write(caption, exception.Message, workItem);
			}
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="parent">The Parent Workspace.</param>
		/// <param name="caption">Title of exception display form.</param>
		/// <param name="reportAppendix">Additional information for that specific exception.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowException(IShellWorkspace parent, string caption, string reportAppendix, [NotNull] Exception exception)
		{
			if (exception == null)
				return;
			try
			{
				if (ExceptionInfoService != null)
				{
					ExceptionInfoService.ShowException(parent, caption, reportAppendix, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation
					{
						ApplicationName = caption,
						Exception = exception,
						ExceptionReportAppendix = reportAppendix
					};
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				ExceptionNotification.Write(caption, exception.Message);
			}
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="caption">Title of exception display form.</param>
		/// <param name="reportAppendix">Additional information for that specific exception.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowException(string caption, string reportAppendix, [NotNull] Exception exception)
		{
			if (exception == null)
				return;
			try
			{
				if (ExceptionInfoService != null)
				{
					ExceptionInfoService.ShowException(caption, reportAppendix, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation
					{
						ApplicationName = caption,
						Exception = exception,
						ExceptionReportAppendix = reportAppendix
					};
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				ExceptionNotification.Write(caption, exception.Message);
			}
		}

		/// <summary>
		/// Displays the exception.
		/// </summary>
		/// <param name="exceptionTraceAndSendInformation">All Information about thrown exception available.</param>
		public static void ShowException([NotNull] ExceptionTraceAndSendInformation exceptionTraceAndSendInformation)
		{
			if (exceptionTraceAndSendInformation == null)
				return;
			if (exceptionTraceAndSendInformation.Exception == null)
				return;
			try
			{
				if (ExceptionInfoService != null)
				{
					// Only caption, appendix and exception reach the service; the WorkItem and
					// unhandled flag in the object are used only by the notification fallback.
					ExceptionInfoService.ShowException(exceptionTraceAndSendInformation.ApplicationName,
														exceptionTraceAndSendInformation.ExceptionReportAppendix,
														exceptionTraceAndSendInformation.Exception);
				}
				else
				{
					var exceptionInformation = exceptionTraceAndSendInformation;
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				ExceptionNotification.Write(exceptionTraceAndSendInformation.ApplicationName, exceptionTraceAndSendInformation.Exception.Message);
			}
		}

		/// <summary>
		/// This Method is called from Main to display unhandled exceptions.
		/// </summary>
		/// <param name="workItem">The workItem where unhandled exception occured.</param>
		/// <param name="exception">The occurred exception that should be send to service ticket service.</param>
		public static void ShowUnhandledException(WorkItem workItem, [NotNull] Exception exception)
		{
			if (exception == null)
				return;

			// Passing true skips the ticket-information lookup, so the caption is always the
			// localized title plus ProductName unless that throws.
			var caption = GetValidCaption(workItem, null, true);
			try
			{
				if (ExceptionInfoService != null)
				{
					// The work item is not passed to the service here, only to the fallback
					// notification.
					ExceptionInfoService.ShowException(caption, exception);
				}
				else
				{
					var exceptionInformation = new ExceptionTraceAndSendInformation
					{						
						ApplicationName = caption,
						Exception = exception,
						WorkItem = workItem,
						IsUnhandledException = true
					};
					ExceptionNotification.Write(exceptionInformation);
				}
			}
			catch
			{
				// The unhandled flag is still passed as true on the last-resort path.
				ExceptionNotification.Write(caption, exception.Message, (WorkItem)null, true);
			}
		}

		/// <summary>
		/// This is to set the name of the product/ClientStarter that is used (and contained in the Productivity.StartInfo-Property).
		/// It is used to create the unique SubmitTicketId.
		/// It is derived from "Main"
		/// </summary>
		[NotNull]
		public static string ProductName
		{
			get
			{
				// Falls back to the AppDomain friendly name when unset, so the getter never
				// returns null; setting null restores that fallback.
				return productName ?? AppDomain.CurrentDomain.FriendlyName;
			}
			set
			{
				productName = value;
			}
		}

		/// <summary>
		/// Tries to retrieve the caption and ensures a valid one, especially if null or empty.
		/// </summary>
		/// <param name="workItem">The current worKItem from whom the caption should be retrieved (through RootWorkItem).</param>
		/// <param name="caption">The current caption in case no workItem is available or it should take precedence.</param>
		/// <param name="isForUnhandledException">Eventually avoids any thirdparty services to be called.</param>
		/// <returns>A valid caption.</returns>
		private static string GetValidCaption(WorkItem workItem, string caption, bool isForUnhandledException)
		{
			// For unhandled exceptions the work item lookup is skipped entirely.
			if (!isForUnhandledException)
			{
				try
				{
					if (string.IsNullOrEmpty(caption))
					{
						// A caller-given nonempty caption takes precedence over the work item's
						// caption.
						caption = ExceptionContextHelper.GetCaptionFromExceptionTicketInformation(workItem);
					}
				}
				// Exception Handling is fully implemented and exceptions must not occur.
				catch
				{
				}
			}

			if (string.IsNullOrEmpty(caption))
			{
				// Example: a title of "Error" and product "App.exe" give "Error App.exe".
				caption = LocalizableResources.UnhandledExceptionTitle + " " + ProductName;
			}
			return caption;
		}
	}
}
