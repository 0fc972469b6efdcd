using System;
using System.Globalization;

namespace Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions
{
    /// <summary>
    /// Reports an unhandled exception or error either silently through the tracer or by showing a
    /// notification, depending on the silent-terminate toggle for the root work item.
    /// </summary>
    internal sealed class DefaultUnhandledExceptionHandler : UnhandledExceptionHandlerBase
    {
        [CanBeNull]
        internal WorkItemModel.WorkItem RootWorkItem { get; set; }

        /// <summary>
        /// Read anew on each access, so the toggle is checked again in the catch block rather than
        /// cached.
        /// </summary>
        private bool IsSilentTerminate =>
            ExceptionHandlingFeatureToggles.IsSilentTerminate(RootWorkItem);

        /// <summary>
        /// If building or sending the full report throws, falls back to a plain text notification,
        /// but only when not in silent mode; in silent mode the failure is swallowed.
        /// </summary>
        protected override void OnUnhandledException(Exception unhandledException)
        {
            var caption = ConstructCaption();
            try
            {
                var information = new ExceptionTraceAndSendInformation
                {
                    ApplicationName = caption,
                    Exception = unhandledException,
                    WorkItem = RootWorkItem,
                    IsUnhandledException = true,
                    IncludeExpensiveInformation = true,
                    Trigger = TriggerForSendingExceptionInformation.SilentTerminate
                };
                if (IsSilentTerminate)
                {
                    Tracer.ForceDefaultExceptionTraceAndSend(information);
                }
                else
                {
                    ExceptionNotification.Write(information);
                }
            }
            catch
            {
                if (!IsSilentTerminate)
                {
                    // Uses only the caption and the exception text, so the fallback does not
                    // repeat whatever step failed above.
                    ExceptionNotification.Write(caption, unhandledException.ToString(), RootWorkItem, true);
                }
            }
        }

        protected override void OnUnhandledError(string unhandledError)
        {
            if (!IsSilentTerminate)
            {
                ExceptionNotification.Write(ConstructCaption(), unhandledError, RootWorkItem, true);
            }
        }

        [NotNull]
        internal static string ConstructCaption()
        {
            try
            {
                return string.Format(CultureInfo.InvariantCulture,
                    Properties.LocalizableResources.Diagnostics_UnhandledExceptionHandlertext,
                    AppDomain.CurrentDomain.FriendlyName);
            }
            catch
            {
                return Properties.LocalizableResources.Diagnostics_UnhandledExceptionHandlerFallbackText;
            }
        }

        protected override void TerminateProcess()
        {
            // Cleared before the base termination runs.
            RootWorkItem = null;
            base.TerminateProcess();
        }
    }
}
