using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// A collection of messages.    
    /// </summary>
    public interface IMessageCollection : IList<IMessageObject>
    {
        /// <summary>
        /// Gets or sets a value indicating whether to hides message duplicates.    
        /// </summary>
        /// <value>
        /// If true duplicated messages will be hidden within message lists which use this collection
        /// </value>
        bool HidesMessageDuplicates { get; set; }

        /// <summary>
        /// True, if the current collection contains a message with the specified message id.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="searchSub">True, if the search should be extended to subordinated sub messages.</param>
        [Pure]
        bool ContainsMessage(string messageId, bool searchSub);

        /// <summary>
        /// True, if the current collection contains a message with the specified category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="searchSub">if set to <c>true</c>, the search should be extended to subordinated sub messages.</param>
        [Pure]
        bool ContainsCategory(string category, bool searchSub);

        /// <summary>
        /// True, if the current collection contains a message with the specified severity.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="searchSub">if set to <c>true</c>, the search should be extended to subordinated sub messages.</param>
        [Pure]
        bool ContainsSeverity(string severity, bool searchSub);

        /// <summary>
        /// Replaces the message object at the specified index with a new one.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="newMessage">The new message.</param>
        void Replace(int index, [NotNull] IMessageObject newMessage);

        /// <summary>
        /// Sorts this instance.
        /// </summary>
        void Sort();

        /// <summary>
        /// Sorts with the specified comparer.
        /// </summary>
        /// <param name="comparer">The comparer.</param>
        void Sort(IComparer<IMessageObject> comparer);

        /// <summary>
        /// Returns a messages at an index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The message object.</returns>
        [Pure]
        IMessageObject GetAt(int index);

        /// <summary>
        /// Returns a message at a given message id.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <returns>The first message with the specified message id.</returns>
        [Pure]
        [NotNull]
        IMessageCollection Get(string messageId);

        /// <summary>
        /// Returns a message at a given key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The specified message or <c>null</c> if no message with the specified key can be found.</returns>
        [Pure]
        [CanBeNull]
        IMessageObject GetMessageObject(string key);

        /// <summary>
        /// Gets a collection of message items at a given category.  
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns>A collection with all messages with the specified category.</returns>
        [Pure]
        [NotNull]
        IMessageCollection GetByCategory(string category);

        /// <summary>
        /// Gets a collection of message items at a given severity.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <returns>A collection with all messages with the specified severity.</returns>
        [Pure]
        [NotNull]
        IMessageCollection GetBySeverity(string severity);

        /// <summary>
        /// Gets the number of messages with a given category.  
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns>The number of messages with the specified category.</returns>
        int CountByCategory(string category);

        /// <summary>
        /// Gets the number of messages with a given severity.  
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <returns>The number of messages with the specified severity.</returns>
        int CountBySeverity(string severity);

        /// <summary>
        /// Finds messages which matches a given predicate.  
        /// </summary>
        /// <param name="match">The predicate.</param>
        /// <returns>An message collection containing collection of messages matching the specified predicate.</returns>
        [Pure]
        [NotNull, ContractAnnotation("match:null => halt")]
        IMessageCollection FindAll([NotNull] Predicate<IMessageObject> match);

        /// <summary>
        /// Finds first message which matches a given predicate.  
        /// </summary>
        /// <param name="match">The predicate.</param>
        /// <returns>Instance of <see cref="IMessageObject"/>.</returns>
        [Pure]
        [CanBeNull, ContractAnnotation("match:null => halt")]
        IMessageObject Find([NotNull] Predicate<IMessageObject> match);

        /// <summary>
        /// Checks if there is a message which matches a given predicate.  
        /// </summary>
        /// <param name="match">The predicate.</param>
        /// <returns>True if there is a message which matches the specified predicate.</returns>
        [Pure]
        bool Exists([NotNull] Predicate<IMessageObject> match);

        /// <summary>
        /// Removes the object with the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        bool Remove(string key);

        /// <summary>
        /// Gets or sets a value indicating whether list changed events are raised.
        /// </summary>
        bool RaiseListChangedEvents { get; set; }

        /// <summary>
        /// Occurs when the list changes.
        /// </summary>
        event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Raises a list reset notification.
        /// </summary>
        void DoRaiseListReset();
    }
}
