namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Behaviour when a message is not found in the cache.    
    /// </summary>
    public enum MessageNotFoundBehaviour
    {
        /// <summary>
        /// Throws an exception.
        /// </summary>
        Throw,

        /// <summary>
        /// Creates a new, custom message.
        /// </summary>
        CreateNew,

        /// <summary>
        /// Returns null.
        /// </summary>
        Null
    }
}
