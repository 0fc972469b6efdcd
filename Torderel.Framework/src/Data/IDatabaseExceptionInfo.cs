namespace Torderel.Framework.Data
{
    /// <summary>
    /// Additional information of a database exception.
    /// </summary>
    public interface IDatabaseExceptionInfo
    {
        /// <summary>
        /// Gets the id of the exception reason.
        /// </summary>
        long ReasonId { get; }
    }
}
