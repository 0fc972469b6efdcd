using System;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions
{
    /// <summary>
    /// Base class to implement an IUnhandledExceptionHandler
    /// </summary>
    public abstract class UnhandledExceptionHandlerBase : IUnhandledExceptionHandler
    {
        /// <summary>
        /// Called when an unhandled exception occurs.
        /// </summary>
        /// <param name="unhandledException">The unhandled exception.</param>
        protected abstract void OnUnhandledException([NotNull] Exception unhandledException);


        /// <summary>
        /// Called when an unhandled error occurs.
        /// </summary>
        /// <param name="unhandledError">The unhandled error message.</param>
        protected abstract void OnUnhandledError([NotNull] string unhandledError);


        /// <summary>
        /// Handles unhandled exceptions or error messages.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="eventArgs">The event args.</param>
        public void OnUnhandledException(object sender, UnhandledExceptionEventArgs eventArgs)
        {
            // Null args or null exception object do nothing and do not terminate.
            if (eventArgs?.ExceptionObject != null)
            {
                try
                {
                    if (eventArgs.ExceptionObject is Exception exception)
                    {
                        OnUnhandledException(exception);
                    }
                    else
                    {
                        // Non-exception objects, which other languages can throw, are passed on as
                        // text.
                        var errorMessage = eventArgs.ExceptionObject.ToString();

                        OnUnhandledError(errorMessage);
                    }
                }

                // "Caught" allowed
                // It's the default exception handler
                catch (Exception)
                {
                    // Ignoring any exception at this point.
                }

                // Runs even when the handler failed, so every non-null report ends the process.
                TerminateProcess();
            }
        }


        /// <summary>
        /// Terminate the process.
        /// </summary>
        [ContractAnnotation("=> halt")]
        protected virtual void TerminateProcess()
        {
            // The trace manager is disposed first so that pending traces are written before exit
            // code -1.
            Tracer.TraceManager?.Dispose();
            Environment.Exit(-1);
        }
    }
}
