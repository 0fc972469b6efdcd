namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Message filters.    
    /// </summary>
    public enum MessageFilterAvailable
    {
        /// <summary>
        /// Without message filter.    
        /// </summary>
        None,

        /// <summary>
        /// Show all messages.    
        /// </summary>
        AllMessages,

        /// <summary>
        /// Show only messages with severity "error".    
        /// </summary>
        ErrorMessages,

        /// <summary>
        /// Show messages with severity "error" and "warning".    
        /// </summary>
        ErrorWarningMessages
    }
}
