namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Interface of a view, which shows a message object.    
    /// </summary>
    public interface ISingleMessageView : IMessageView
    {
        /// <summary>
        /// Gets or sets the message listener.    
        /// </summary>
        /// <value>The message listener.</value>
        IMessageListener MessageListener { get; set; }

        /// <summary>
        /// Gets or sets the message to be displayed by the view.    
        /// </summary>
        /// <value>The message.</value>
        IMessageObject Message { get; set; }
    }
}
