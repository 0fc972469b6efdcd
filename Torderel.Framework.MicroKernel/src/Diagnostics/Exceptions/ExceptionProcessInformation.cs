namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Holds the handle counts for the restart decision; callers may pass their own values instead
    /// of reading them from the process.
    /// </summary>
    internal class ExceptionProcessInformation : IExceptionProcessInformation
    {
        /// <summary>
        /// The amount of gdi handles used by this process at the moment.
        /// </summary>
        public int GDIHandlesCount { get; set; }

        /// <summary>
        /// The amount of user handles used by this process at the moment.
        /// </summary>
        public int UserHandlesCount { get; set; }
    }
}
