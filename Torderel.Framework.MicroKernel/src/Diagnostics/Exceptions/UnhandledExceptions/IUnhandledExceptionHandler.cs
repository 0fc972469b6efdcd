namespace Torderel.Framework.Diagnostics.Exceptions.UnhandledExceptions
{
    /// <summary>
    /// Both arguments may be null, so implementations must check them before use.
    /// </summary>
    public interface IUnhandledExceptionHandler
    {
        void OnUnhandledException([CanBeNull] object sender, [CanBeNull] System.UnhandledExceptionEventArgs eventArgs);
    }
}
