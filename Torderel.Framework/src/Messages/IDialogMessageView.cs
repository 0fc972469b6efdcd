using System;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Interface of a dialog view, which is used by message listeners to show messages.    
    /// </summary>
    [Obsolete("Please use IMessageManager.Show(...MessageAnswerSet...) instead if you want to display a single message or if implementing this interface, use ISingleMessageView instead.", true)]
    public interface IDialogMessageView : IMessageView
    {
        /// <summary>
        /// Result
        /// </summary>
        /// <value>The message result.</value>
        MessageResult Result { get; }
    }
}
