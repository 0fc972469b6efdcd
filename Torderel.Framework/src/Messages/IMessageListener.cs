using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// An instance of a message listener - a message listener is used to display messages to the user.    
    /// </summary>
    public interface IMessageListener : IKeyedObject
    {
        /// <summary>
        /// Shows a message.
        /// </summary>        
        /// <param name="message">The message which should be shown.</param>
        /// <param name="parameters">Additional parameters used by the instance</param>
        /// <returns>Returns an instance depending on the used message listener.</returns>
        /// <exception cref="NestedException">In case of severe exceptions when calling the view, the layout structure, using wrong context, non existing view, etc.</exception>
        [CanBeNull]
        object Show(IMessageObject message, params object[] parameters);

        /// <summary>
        /// Shows a message.
        /// </summary>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="message">The message which should be shown.</param>
        /// <param name="parameters">Additional parameters used by the instance</param>
        /// <returns>Returns an instance depending on the used message listener.</returns>
        /// <exception cref="NestedException">In case of severe exceptions when calling the view, the layout structure, using wrong context, non existing view, etc.</exception>
        [CanBeNull]
        object Show(UIWorkItem workItem, IMessageObject message, params object[] parameters);

        /// <summary>
        /// Gets a list of additional display items for this message listener instance.    
        /// </summary>
        /// <value>The additional display items.</value>                
        [Obsolete("Do not use this property, it will be deleted in the next version. If necessary use IListMessageListener.DisplayItems property instead!")]
        IList<DisplayItem> AdditionalDisplayItems { get; }

        /// <summary>
        /// Supports the asynchronous calling.
        /// </summary>
        /// <value><c>true</c> if the asynchronous calling is supported; otherwise, <c>false</c>.</value>
        bool SupportsAsyncCalling { get; }

        /// <summary>
        /// In case of a link design time, this event passes the specified link to this method.    
        /// </summary>
        /// <remarks>
        /// Using design-time definition of a link <see cref="IMessageObject.Links" />.
        /// </remarks>
        [Obsolete("Use LinkExecuteRequest instead")]
        event EventHandler<DataEventArgs<IMessageObject>> GoToLink;

        /// <summary>
        /// Occurs just before the help module handles a link. Connect your code to this event to be notified when the help module is called.  
        /// </summary>
        [EventPublication(EventTopics.LinkExecuteRequest)]
        event EventHandler<LinkExecuteRequestEventArgs> LinkExecuteRequest;

        /// <summary>
        /// In case of a help design time, this event passes the specified help context to this method.    
        /// </summary>
        /// <remarks>
        /// Using design-time definition of a help <see cref="IMessageObject.HelpKey" />.
        /// </remarks>
        [EventPublication(EventTopics.MessageHelpRequested)]
        event EventHandler<DataEventArgs<IMessageObject>> HelpRequested;
    }
}
