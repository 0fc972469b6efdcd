namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Sort directions of a message list.    
    /// </summary>
    public enum ListMessageListenerSortDirection
    {
        /// <summary>
        /// Ascending
        /// </summary>
        Ascending,
        /// <summary>
        /// Descending
        /// </summary>
        Descending,
        /// <summary>
        /// None
        /// </summary>
        None
    }
}
