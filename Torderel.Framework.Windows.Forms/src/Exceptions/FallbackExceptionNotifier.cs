using System;
using System.Globalization;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Forms.Properties;
namespace Torderel.Framework.Windows.Forms.Exceptions
{
    /// <summary>
    /// Use this use-case to ensure an exception is processed
    /// while avoiding unintentional re-entry of ExceptionPolicy.All.
    /// </summary>
    public sealed class FallbackExceptionNotifier : IExceptionNotifier
    {
        /// <summary>
        /// Writes the specified caption.
        /// </summary>
        /// <param name="caption">Text to be displayed in the title bar of the message box.</param>
        /// <param name="message">Message body to be displayed in the dialog.</param>
        /// <param name="workItem">The work item.</param>
        /// <param name="isUnhandled">Flag indicating whether the exception was unhandled.</param>
        public void Write(string caption, string message, WorkItem workItem, bool isUnhandled)
        {
            // Shared
            string applicationName = ExceptionUiContextHelper.DetermineApplicationName(workItem);

            // Each stage falls back to a simpler one: the full exception dialog, then a plain
            // message box, then ExceptionNotification.Fail. A reporting error must never escape
            // this notifier.
            try
            {
                if (string.IsNullOrEmpty(caption))
                {
                    // Caption is the application name directly followed by the localized title,
                    // with no separator added here.
                    caption = string.Format(CultureInfo.CurrentUICulture, "{0}{1}", applicationName, LocalizableResources.UnhandledExceptionTitle);
                }

                if (isUnhandled)
                {
                    ExceptionInfoDialog.ShowUnhandledException(
                        null,
                        caption,
                        workItem,
                        new FrameworkException(message));
                }
                else
                {
                    ExceptionInfoDialog.Show(
                        caption,
                        null,
                        workItem,
                        new FrameworkException(message));
                }
            }
            catch
            {
                // Only null is replaced; an empty caption already got the built caption before the
                // dialog was tried.
                if (caption == null)
                {
                    caption = applicationName;
                }

                try
                {
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    ExceptionNotification.Fail(caption, message);
                }
            }
        }

        /// <summary>
        /// Writes the specified exception.
        /// </summary>
        /// <param name="caption">Text to be displayed in the title bar of the message box.</param>
        /// <param name="ex">The <see cref="T:System.Exception"/> to display.</param>
        /// <param name="workItem">The work item.</param>
        /// <param name="appendix">The appendix.</param>
        /// <param name="isUnhandled">Flag indicating whether the exception was unhandled.</param>
        public void Write(string caption, Exception ex, WorkItem workItem, string appendix, bool isUnhandled)
        {
            // A null exception is ignored silently, with nothing shown.
            if (ex == null)
            {
                return;
            }

            string applicationName = ExceptionUiContextHelper.DetermineApplicationName(workItem);

            try
            {
                if (string.IsNullOrEmpty(caption))
                {
                    caption = string.Format(CultureInfo.CurrentUICulture, "{0}{1}", applicationName, LocalizableResources.UnhandledExceptionTitle);
                }

                if (isUnhandled)
                {
                    ExceptionInfoDialog.ShowUnhandledException(null, caption, workItem, ex);
                }
                else
                {
                    ExceptionInfoDialog.Show(caption, null, workItem, appendix, ex);
                }
            }
            catch
            {
                if (caption == null)
                {
                    caption = applicationName;
                }

                // Error handling, there is no other way, because we could be already in ExceptionPolicy.HandleException.
                // So lets try this in first place:
                string message = ex.ToString();

                try
                {
                    // Builds the same detailed report text the dialog would show, but for a
                    // message box. If any step fails, message keeps ex.ToString() from above so
                    // Fail still gets useful text.
                    Exception m = FrameworkExceptionDetails.GetHighestPriorityException(ex);

                    Exception beautified = ExceptionBeautifier.WrapException(m, ex) as Exception;

                    // WrapException may return a non-Exception; in that case the highest-priority
                    // exception is used unchanged.
                    if (beautified != null)
                    {
                        m = beautified;
                    }

                    message = FrameworkExceptionDetails.GetAllDetails(
                        new ExceptionTraceAndSendInformation
                        {
                            Exception = m,
                            IsUnhandledException = isUnhandled,
                            ApplicationName = caption,
                            UIContext = ExceptionUiContextHelper.GetUiContext(Form.ActiveForm),
                            WorkItem = workItem,
                            ExceptionReportAppendix = appendix
                        });

                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    ExceptionNotification.Fail(caption, message);
                }
            }
        }
    }
}
