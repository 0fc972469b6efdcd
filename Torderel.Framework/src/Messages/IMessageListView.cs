namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Class to display message list.    
    /// </summary>
    public interface IMessageListView : IMessageView
    {
        /// <summary>
        /// Gets or sets the message listener.    
        /// </summary>
        /// <value>The message listener.</value>
        IListMessageListener MessageListener { get; set; }
    }
}
