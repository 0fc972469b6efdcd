using System;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions
{
    /// <summary>
    /// Represents internal static helper class that subscribes to unhandled exceptions in the back-end to be passed to the front-end.
    /// </summary>
    internal static class UnhandledExceptionEvent
    {
        [NotNull]
        private static readonly FallbackUnhandledExceptionHandler FallbackUnhandledExceptionHandler = new FallbackUnhandledExceptionHandler();

        /// <summary>Occurs when an exception is not caught.</summary>
        /// <remarks>Only access to this event outside the platform assemblies is to read the HandlerCount.</remarks>
        public static event UnhandledExceptionEventHandler UnhandledException;


        /// <summary>
        /// Gets the number of subscribers. This includes native ones subscribed directly to the event and IUnhandledExceptionHandler ones subscribed by
        /// Torderel.Framework.Runtime.Services.UnhandledExceptionHandlerService.
        /// </summary>
        public static int HandlerCount => UnhandledException?.GetInvocationList().Length ?? 0;


        /// <summary>
        /// Subscribes once per app domain when this class is first used, so FireEvent or
        /// HandlerCount must be touched for the hook to exist.
        /// </summary>
        static UnhandledExceptionEvent()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }


        private static void OnUnhandledException([CanBeNull] object sender, [CanBeNull] UnhandledExceptionEventArgs e)
        {
            var exception = e?.ExceptionObject as Exception;
            // Records whether the runtime is terminating the process; e is not null when exception
            // is not null.
            exception?.AddData("Process is terminating", e.IsTerminating);

            // Copied to a local so that an unsubscribe between the check and the call cannot cause
            // a null invocation.
            var handler = UnhandledException;
            if (handler != null)
            {
                handler(sender, e);
                // Registered handlers replace the fallback entirely; the fallback runs only with
                // no subscriber.
                return;
            }

            FallbackUnhandledExceptionHandler.OnUnhandledException(sender, e);
        }


        /// <summary>
        /// Lets platform code route an exception through the same path as a real unhandled
        /// exception.
        /// </summary>
        internal static void FireEvent([CanBeNull] object sender, [CanBeNull] UnhandledExceptionEventArgs e)
        {
            OnUnhandledException(sender, e);
        }
    }
}
