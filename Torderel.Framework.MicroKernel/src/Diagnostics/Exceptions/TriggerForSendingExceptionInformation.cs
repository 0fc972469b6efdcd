namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Says how exception information is sent: automatically, manually, silently, or silently
    /// followed by termination.
    /// </summary>
    public enum TriggerForSendingExceptionInformation
    {
        Automatic,

        Manual,

        Silent,

        SilentTerminate,

        Unspecified,
    }
}
