using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Manages all messages.    
    /// </summary>
    public interface IMessageManager
    {
        /// <summary>
        /// Adds a message listener as an observer, who must be called if happen any messages, which are not dependent in a specified category.
        /// </summary>
        /// <param name="listenerKey">The listener key.</param>
        void AddAllCategoriesMessageListener([NotNull] string listenerKey);

        /// <summary>
        /// Adds a message category.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="category">The category.</param>
        void AddMessageCategory([NotNull] string key, [NotNull] IMessageCategory category);

        /// <summary>
        /// Adds a message listener.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="listener">The listener.</param>
        void AddMessageListener([NotNull] string key, [NotNull] IMessageListener listener);

        /// <summary>
        /// Adds a message provider.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="provider">The provider.</param>
        void AddMessageProvider([NotNull] string key, [NotNull] IMessageProvider provider);

        /// <summary>
        /// Adds a new message category.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="listeners">The listeners.</param>
        [NotNull]
        IMessageCategory AddNewMessageCategory([NotNull] string key, ICollection<string> listeners);

        /// <summary>
        /// Creates and adds a message listener.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="listenerType">Type of the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="parameters">The parameters.</param>
        [NotNull]
        IMessageListener AddNewMessageListener(string key, [NotNull] Type listenerType,
            WorkItem targetWorkItem, IDictionary<string, object> parameters);

        /// <summary>
        /// Creates and adds a message listener with display items, additional print items and parameters.
        /// No longer supported. Use AddNewMessageListener with messageFilters parameter instead.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="listenerType">Type of the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="displayItems">The display items.</param>
        /// <param name="additionalPrintItems">The additional print items.</param>
        /// <param name="parameters">The parameters.</param>
        [Obsolete("Use the version with messageFilters parameter instead")]
        IMessageListener AddNewMessageListener(string key, Type listenerType, WorkItem targetWorkItem,
            IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems,
            IDictionary<string, object> parameters);

        /// <summary>
        /// Creates and adds a message listener with display items, additional print items, parameters and structuring criteria.
        /// No longer supported. Use AddNewMessageListener with messageFilters parameter instead.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="listenerType">Type of the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="displayItems">The display items.</param>
        /// <param name="additionalPrintItems">The additional print items.</param>
        /// <param name="structuringCriteria">The structuring criteria.</param>
        /// <param name="parameters">The parameters.</param>        
        [Obsolete("Use the version with messageFilters parameter instead")]
        IMessageListener AddNewMessageListener(string key, Type listenerType, WorkItem targetWorkItem,
            IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems,
            IDictionary<string, object> parameters, IList<string> structuringCriteria);

        /// <summary>
        /// Creates and adds a message listener with display items, additional print items, parameters, structuring criteria and message filters.
        /// </summary>        
        /// <param name="key">The key.</param>
        /// <param name="listenerType">Type of the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="displayItems">The display items.</param>
        /// <param name="additionalPrintItems">The additional print items.</param>
        /// <param name="parameters">The parameters.</param>        
        /// <param name="structuringCriteria">The structuring criteria.</param>
        /// <param name="messageFilters">The message filters.</param>
        [NotNull]
        IMessageListener AddNewMessageListener(string key, [NotNull] Type listenerType, WorkItem targetWorkItem,
            IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems,
            IDictionary<string, object> parameters, IList<string> structuringCriteria,
            IList<MessageFilterAvailable> messageFilters);

        /// <summary>
        /// Creates and adds a message listener.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="typeKeyRef">Type key ref to the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="parameters">The parameters.</param>
        [NotNull]
        IMessageListener AddNewMessageListener(string key, string typeKeyRef,
            WorkItem targetWorkItem, IDictionary<string, object> parameters);

        /// <summary>
        /// Creates and adds a message listener.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="listenerType">Type of the listener.</param>
        /// <param name="parameters">The parameters.</param>
        [NotNull]
        IMessageListener AddNewMessageListener(string key, Type listenerType,
            IDictionary<string, object> parameters);

        /// <summary>
        /// Creates and adds a message listener.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="typeKeyRef">Type key ref to the listener.</param>
        /// <param name="parameters">The parameters.</param>
        [NotNull]
        IMessageListener AddNewMessageListener(string key, string typeKeyRef,
            IDictionary<string, object> parameters);

        /// <summary>
        /// Creates and adds a message listener with display items, additional print items and parameters.
        /// No longer supported. Use AddNewMessageListener with messageFilters parameter instead.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="typeKeyRef">Type key ref to the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="displayItems">The display items.</param>
        /// <param name="additionalPrintItems">The additional print items.</param>
        /// <param name="parameters">The parameters.</param>
        [Obsolete("Use the version with messageFilters parameter instead")]
        IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem,
            IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems,
            IDictionary<string, object> parameters);

        /// <summary>
        /// Creates and adds a message listener with display items, additional print items, parameters and structuring criteria.
        /// No longer supported. Use AddNewMessageListener with messageFilters parameter instead.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="typeKeyRef">Type key ref to the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="displayItems">The display items.</param>
        /// <param name="additionalPrintItems">The additional print items.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="structuringCriteria">The structuring criteria.</param>
        [Obsolete("Use the version with messageFilters parameter instead")]
        IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem,
            IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems,
            IDictionary<string, object> parameters, IList<string> structuringCriteria);

        /// <summary>
        /// Creates and adds a message listener with display items, additional print items, parameters, structuring criteria and message filters.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="typeKeyRef">Type key ref to the listener.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        /// <param name="displayItems">The display items.</param>
        /// <param name="additionalPrintItems">The additional print items.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="structuringCriteria">The structuring criteria.</param>
        /// <param name="messageFilters">The message filters.</param>
        [NotNull]
        IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem,
            IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems,
            IDictionary<string, object> parameters, IList<string> structuringCriteria,
            IList<MessageFilterAvailable> messageFilters);

        /// <summary>
        /// Adds a new message provider.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="providerType">Type of the provider.</param>
        /// <param name="parameters">The parameters.</param>
        IMessageProvider AddNewMessageProvider(string key, Type providerType, IDictionary<string, object> parameters);

        /// <summary>
        /// Adds a new message provider.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="typeKeyRef">Type key ref to the message provider.</param>
        /// <param name="parameters">The parameters.</param>
        IMessageProvider AddNewMessageProvider(string key, string typeKeyRef,
            IDictionary<string, object> parameters);

        /// <summary>
        /// Adds the structuring criterium.
        /// </summary>
        /// <param name="structuringCriterium">The structuring criterium.</param>
        void AddStructuringCriterium([NotNull] StructuringCriterium structuringCriterium);

        /// <summary>
        /// Creates a message collection.
        /// </summary>
        [Pure]
        [NotNull]
        IMessageCollection CreateMessageCollection();

        /// <summary>
        /// Creates a message object.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        [Pure]
        [NotNull]
        IMessageObject CreateMessageObject(string messageId);

        /// <summary>
        /// Gets a message category.
        /// </summary>
        /// <param name="categoryKey">The category key.</param>
        [CanBeNull]
        IMessageCategory GetMessageCategory([NotNull] string categoryKey);

        /// <summary>
        /// Gets a message listener.
        /// </summary>
        /// <param name="listenerKey">The listener key.</param>
        /// <param name="targetWorkItem">The target work item.</param>
        [CanBeNull]
        IMessageListener GetMessageListener([NotNull] string listenerKey, UIWorkItem targetWorkItem);

        /// <summary>
        /// Gets a message object.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        [CanBeNull]
        IMessageObject GetMessageObject(string messageId);

        /// <summary>
        /// Gets a message object.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="behaviour">What should be done if there is no message object for the the specified message id in all the known message sources.</param>
        [CanBeNull]
        IMessageObject GetMessageObject(string messageId, MessageNotFoundBehaviour behaviour);

        /// <summary>
        /// Gets a message object.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="behaviour">What should be done if there is no message object for the the specified message id in all the known message sources.</param>
        /// <param name="getTurnedOffMessages">True, if turned off messages should also be returned.</param>
        [CanBeNull]
        IMessageObject GetMessageObject(string messageId, MessageNotFoundBehaviour behaviour, bool getTurnedOffMessages);

        /// <summary>
        /// Return a message provider by its key.
        /// </summary>
        /// <param name="providerKey">Key of the message provider.</param>
        [CanBeNull]
        IMessageProvider GetMessageProvider(string providerKey);

        /// <summary>
        /// Returns a structuring criterium.
        /// </summary>
        /// <param name="key">The key.</param>
        [Pure]
        [CanBeNull]
        StructuringCriterium GetStructuringCriterium(string key);

        /// <summary>
        /// Determines whether a message with the specified message id was turned off.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        bool IsMessageTurnedOff(string messageId);

        /// <summary>
        /// Removes an "AllCategoriesMessageListener".
        /// </summary>
        /// <param name="listenerKey">The listener key.</param>
        /// <seealso cref="AddAllCategoriesMessageListener"/>
        void RemoveAllCategoriesMessageListener([NotNull] string listenerKey);

        /// <summary>
        /// Removes a message category.
        /// </summary>
        /// <param name="key">The key.</param>
        void RemoveMessageCategory([NotNull] string key);

        /// <summary>
        /// Removes a message listener.
        /// </summary>
        /// <param name="key">The key.</param>
        void RemoveMessageListener([NotNull] string key);

        /// <summary>
        /// Removes a message provider.
        /// </summary>
        /// <param name="key">The key.</param>
        void RemoveMessageProvider([NotNull] string key);

        /// <summary>
        /// Removes a structuring criterium.
        /// </summary>
        /// <param name="key">The key.</param>
        void RemoveStructuringCriterium([NotNull] string key);

        /// <summary>
        /// Sets a message display settings.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="displayMessage">if set to <c>true</c> then display the message.</param>
        void SetMessageDisplaySettings(string messageId, bool displayMessage);

        /// <summary>
        /// Shows a message specified by a message id.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="parameters">The parameters.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(string messageId, params object[] parameters);

        /// <summary>
        /// Shows a message specified by a message id and returns the result of one message listener if this is supported.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="messageId">The message id.</param>
        /// <param name="parameters">The parameters.</param>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(string messageId, params object[] parameters);

        /// <summary>
        /// Shows messages.
        /// </summary>
        /// <param name="messages">The messages.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(IMessageCollection messages);

        /// <summary>
        /// Shows messages and returns the result of one message listener if this is supported.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="messages">The messages.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(IMessageCollection messages);

        /// <summary>
        /// Shows messages specified by a message category.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(IMessageCollection messages, string messageCategory);

        /// <summary>
        /// Shows messages.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(IMessageCollection messages, string messageCategory);

        /// <summary>
        /// Shows a message specified by a message category.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        /// <param name="append">if set to <c>true</c> append the message category.</param>
        /// <returns>The listener result.</returns>
        [NotNull]
        ReadOnlyCollection<object> Show(IMessageCollection messages, string messageCategory, bool append);


        /// <summary>
        /// Shows messages.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        /// <param name="append">if set to <c>true</c> attaches the message category.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(IMessageCollection messages, string messageCategory, bool append);

        /// <summary>
        /// Shows a message.
        /// </summary>
        /// <param name="message">The message.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(IMessageObject message);

        /// <summary>
        /// Shows a message and returns the result of one message listener if this is supported.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="message">The message.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(IMessageObject message);

        /// <summary>
        /// Shows a message specified by a message id.
        /// </summary>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messageId">The message id.</param>
        /// <param name="parameters">The parameters.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(UIWorkItem workItem, string messageId, params object[] parameters);

        /// <summary>
        /// Shows a message specified by a message id and returns the result of one message listener if this is supported.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messageId">The message id.</param>
        /// <param name="parameters">The parameters.</param>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(UIWorkItem workItem, string messageId, params object[] parameters);

        /// <summary>
        /// Shows messages.
        /// </summary>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messages">The messages.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageCollection messages);

        /// <summary>
        /// Shows messages and returns the result of one message listener if this is supported.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messages">The messages.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageCollection messages);

        /// <summary>
        /// Shows messages specified by a message category.
        /// </summary>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageCollection messages, string messageCategory);

        /// <summary>
        /// Shows messages.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageCollection messages,
            string messageCategory);

        /// <summary>
        /// Shows a message specified by a message category.
        /// </summary>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        /// <param name="append">if set to <c>true</c> append the message category.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageCollection messages, string messageCategory,
            bool append);

        /// <summary>
        /// Shows messages.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="messages">The messages.</param>
        /// <param name="messageCategory">The message category.</param>
        /// <param name="append">if set to <c>true</c> attaches the message category.</param>
        /// <returns>The listener result.</returns>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageCollection messages, string messageCategory,
            bool append);

        /// <summary>
        /// Shows a message.
        /// </summary>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="message">The message.</param>
        [NotNull]
        ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageObject message);

        /// <summary>
        /// Shows a message and returns the result of one message listener if this is supported.
        /// </summary>
        /// <typeparam name="TListenerResult">The type of the listener result.</typeparam>
        /// <param name="workItem">The workitem instance executing this method.</param>
        /// <param name="message">The message.</param>
        [CanBeNull]
        TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageObject message);

        /// <summary>
        /// Shows a message specified by given parameters. Message identification shapes the message category.
        /// </summary>
        /// <param name="workItem">The work item instance executing this method.</param>
        /// <param name="identification">The message identification.</param>
        /// <param name="title">The message title.</param>
        /// <param name="text">The message text.</param>
        /// <param name="severity">The message severity.</param>
        /// <param name="answers">The message answers.</param>
        /// <param name="helpKey">The message help key.</param>
        MessageResult Show(UIWorkItem workItem, string identification, string title, string text,
            MessageSeverity severity, MessageAnswerSet answers, string helpKey);

        /// <summary>
        /// Gets a collection of all categories message listener references.
        /// </summary>
        [NotNull]
        ReadOnlyCollection<string> AllCategoriesMessageListeners { get; }

        /// <summary>
        /// Gets a readonly dictionary of categories (<see cref="IMessageCategory" />).
        /// </summary>
        [NotNull]
        Torderel.Framework.Collections.ReadOnlyDictionary<string, IMessageCategory> MessageCategories { get; }

        /// <summary>
        /// Gets a readonly dictionary of listeners (<see cref="IMessageListener" />).
        /// </summary>
        [NotNull]
        Torderel.Framework.Collections.ReadOnlyDictionary<string, IMessageListener> MessageListeners { get; }

        /// <summary>
        /// Gets a readonly dictionary of sources (<see cref="IMessageProvider" />).
        /// </summary>
        [NotNull]
        Torderel.Framework.Collections.ReadOnlyDictionary<string, IMessageProvider> MessageProviders { get; }

        /// <summary>
        /// Gets a dictionary of the structuring criteria (<see cref="StructuringCriterium" />).
        /// </summary>
        [NotNull]
        Torderel.Framework.Collections.ReadOnlyDictionary<string, StructuringCriterium> StructuringCriteriaCollection { get; }

        /// <summary>
        /// Gets a readonly collection of turned off messages - ids.
        /// </summary>
        [NotNull]
        ReadOnlyCollection<string> TurnedOffMessages { get; }

        /// <summary>
        /// Gets or sets a value indicating whether to use cache.    
        /// </summary>
        /// <value>True, if the cache should be used.</value>
        bool UseCache { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use message versions.    
        /// </summary>
        /// <value>True, if message versions should be used.</value>
        bool UseMessageVersions { get; set; }
    }
}
