using System;
using System.ComponentModel;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Interface of a message view, which is used by message listeners to show messages.  
    /// </summary>
    public interface IMessageView : ISynchronizeInvoke
    {
        /// <summary>
        /// Message instance which should be displayed within the view.    
        /// </summary>
        event EventHandler<MessageEventArgs<object>> MessageEvent;
    }
}
