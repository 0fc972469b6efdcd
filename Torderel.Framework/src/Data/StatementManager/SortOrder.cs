namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Sort direction of a sort field.
    /// </summary>
    public enum SortOrder
    {
        /// <summary>
        /// Ascending order.
        /// </summary>
        Ascending = 0,

        /// <summary>
        /// Descending order.
        /// </summary>
        Descending = 1,
    }
}
