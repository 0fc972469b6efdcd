using System;
using Torderel.Framework.UIEventingModel;

namespace Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions
{
    /// <summary>
    /// Allows an implementation to be registered with Nios via Container.RegisterSingleton/RegisterService in place of the default implementation. This
    /// can be used to integrate some special process e.g. logging of exceptions. In that case it is only intended to replace the
    /// DefaultUnhandledExceptionHandler, not the FallbackUnhandledExceptionHandler. The later is the fallback implementation only used when no regular
    /// IUnhandledExceptionHandler has been registered.
    /// </summary>
    [BackEndOnly]
    public interface IUnhandledExceptionHandler
    {
        /// <summary>
        /// Handles unhandled exceptions.
        /// </summary>
        /// <param name="sender">Sender of eventArgs.</param>
        /// <param name="eventArgs">The event args containg the ExceptionObject.</param>
        void OnUnhandledException(object sender, UnhandledExceptionEventArgs eventArgs);
    }
}
