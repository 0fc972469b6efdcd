namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines the actions to take when an item exception occurs within an archive operation.
    /// </summary>
    public enum ItemExceptionAction
    {
        /// <summary>
        /// Indicates to abort the current process
        /// </summary>
        Abort,

        /// <summary>
        /// Indicates to retry the current process
        /// </summary>
        Retry,

        /// <summary>
        /// Indicates to ignore / pass the current process
        /// </summary>
        Ignore,

        Skip = Ignore,

        Stop = Abort,

        Break = Abort
    }
}
