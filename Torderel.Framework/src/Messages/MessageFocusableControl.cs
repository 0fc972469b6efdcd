namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Controls of IMessageListView.    
    /// </summary>
    public enum MessageFocusableControl
    {
        /// <summary>
        /// No control.    
        /// </summary>
        Default,
        /// <summary>
        /// Grid of IMessageListView.    
        /// </summary>
        MessageGrid
    }
}
