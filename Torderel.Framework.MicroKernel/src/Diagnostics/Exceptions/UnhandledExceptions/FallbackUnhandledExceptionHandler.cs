using System;

namespace Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions
{
    /// <summary>
    /// Must only be used internally by the Event Model for <see cref="UnhandledExceptionEvent"/>.
    /// It is the fallback implementation when no regular <see cref="IUnhandledExceptionHandler"/> is registered with Nios.
    /// </summary>
    internal sealed class FallbackUnhandledExceptionHandler : UnhandledExceptionHandlerBase
    {
        /// <summary>
        /// Traces with silent terminate so nothing is shown; the caption comes from the default
        /// handler.
        /// </summary>
        protected override void OnUnhandledException(Exception unhandledException)
        {
            try
            {
                string caption = DefaultUnhandledExceptionHandler.ConstructCaption();

                var info = new ExceptionTraceAndSendInformation
                {
                    ApplicationName = caption,
                    Exception = unhandledException,
                    WorkItem = null,
                    IsUnhandledException = true,
                    IncludeExpensiveInformation = true,
                    Trigger = TriggerForSendingExceptionInformation.SilentTerminate
                };

                // Process termination follows in the base class after this returns or fails.
                Tracer.ForceDefaultExceptionTraceAndSend(info);
            }
            catch
            {
                // Ignore "all" exceptions. It's already the fallback.
            }
        }


        /// <summary>
        /// Non-exception objects are only dropped; the base class still terminates the process
        /// afterwards.
        /// </summary>
        protected override void OnUnhandledError(string unhandledError)
        {
            // just do nothing. It's really a fallback.
        }
    }
}
