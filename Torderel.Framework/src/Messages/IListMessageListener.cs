using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Message listener which display the messages in a grid.  
    /// </summary>                       
    public interface IListMessageListener : IMessageListener, IKeyedObject
    {
        /// <summary>
        /// Gets the added IMessageCollection for the view.
        /// </summary>
        IMessageCollection Messages { get; }

        /// <summary>
        /// Gets the number of warnings, listed in the current collection of messages.
        /// </summary>
        int Warnings { get; }

        /// <summary>
        /// Gets the number of errors, listed in the current collection of messages.
        /// </summary>
        int Errors { get; }

        /// <summary>
        /// Gets the number information items, listed in the current collection of messages.
        /// </summary>
        int Information { get; }

        /// <summary>
        /// Gets the number of errors, warnings, information and questions listed in the current collection of messages like 2 | 0 E | 2 W | 0 I | 0 Q.
        /// </summary>
        [NotNull]
        string SummaryErrorWarningInfo { get; }

        /// <summary>
        /// Gets the display items currently in use - combination of framework predefined and custom.
        /// </summary>
        [NotNull]
        IList<DisplayItem> DisplayItems { get; }

        /// <summary>
        /// Gets the structuring criteria currently available.
        /// </summary>
        [NotNull]
        IList<StructuringCriterium> StructuringCriteria { get; }

        /// <summary>
        /// Gets the message filters available.
        /// </summary>
        [NotNull]
        System.Collections.ObjectModel.ReadOnlyCollection<MessageFilterAvailable> MessageFilters { get; }

        /// <summary>
        /// Gets or sets the structuring criterium currently in use by the message list.
        /// </summary>
        StructuringCriterium StructuringCriterium { get; set; }

        /// <summary>
        /// If a message list shows sub messages like list exceptions or checklist items, these sub messages are not simply 
        /// flattened but will be represented as hierarchical messages where these sub messages can be shown or not.
        /// No longer supported, use SupportsSubMessages instead.
        /// Show sub messages
        /// </summary>
        [Obsolete("Use SupportSubMessages instead.")]
        ShowSubMessages ShowSubMessages { get; set; }

        /// <summary>
        /// If a message list shows sub messages, these sub messages are not simply flattened but will be represented as hierarchical messages.
        /// </summary>
        /// <value>
        /// <c>true</c> if showing sub messages is supported; otherwise, <c>false</c>.
        /// </value>
        bool SupportsSubMessages { get; set; }

        /// <summary>
        /// Passes messages to the view.
        /// </summary>		
        /// <param name="messages">The collection of messages to show.</param>
        /// <param name="append">True if the new messages should be appended to the current messages shown. False if the former messages should be cleared.</param>
        /// <returns>The parameter is N/A for this message listener - always null.</returns>
        /// <exception cref="Torderel.Framework.NestedException">When this message listener did not have an associated view, or was not in the correct context for the execution.</exception>
        object Show(IMessageCollection messages, bool append);

        /// <summary>
        /// Passes messages to the view with explicit defined workitem.
        /// </summary>
        /// <param name="workItem">Reference to the current workitem.</param>
        /// <param name="messages">The collection of messages to show.</param>
        /// <param name="append">True if the new messages should be appended to the current messages shown. False if the former messages should be cleared.</param>
        /// <returns>The parameter is N/A for this message listener - always null.</returns>
        /// <exception cref="Torderel.Framework.NestedException">When this message listener did not have an associated view, or was not in the correct context for the execution.</exception>
        object Show(UIWorkItem workItem, IMessageCollection messages, bool append);

        /// <summary>
        /// Adds a new message filter extension.
        /// </summary>
        /// <param name="messageFilter">The message filter.</param>
        /// <param name="msgFilterEnum">The message filter enum.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="warnings">The warnings.</param>
        /// <param name="info">The info.</param>
        /// <param name="questions">The questions.</param>
        void NewMessageFilter(string messageFilter, MessageFilterAvailable msgFilterEnum, int errors, int warnings, int info,
            int questions);

        /// <summary>
        /// Occurs when new messages are available for this message listener.
        /// </summary>
        [EventPublication(EventTopics.MessagesAdded)]
        event EventHandler MessagesAdded;

        /// <summary>
        /// Occurs when a message state is changed.
        /// </summary>
        [EventPublication(EventTopics.MessageStateChanged)]
        event EventHandler<DataEventArgs<IMessageObject>> MessageStateChanged;

        /// <summary>
        /// Occurs when the structure criterium changed.    
        /// </summary>
        [EventPublication(EventTopics.StructuringCriteriumChanged)]
        event EventHandler<StructuringCriteriumChangedEventArgs> StructuringCriteriumChanged;
    }
}
