namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Settable flag an exception carries to mark its message as secure.
    /// </summary>
    public interface IFrameworkExceptionSecureMessage
    {
        bool IsSecureMessage { get; set; }
    }
}
