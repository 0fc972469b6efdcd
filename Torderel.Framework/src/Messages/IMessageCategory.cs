using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// A category of messages.    
    /// </summary>
    public interface IMessageCategory : IKeyedObject
    {
        /// <summary>
        /// Gets a readonly collection of listeners.    
        /// </summary>
        [NotNull]
        ReadOnlyCollection<string> MessageListenerRefs { get; }

        /// <summary>
        /// Add listener to category.    
        /// </summary>
        /// <param name="messageListenerRef">The listener which should be added.</param>
        void AddMessageListenerRef(string messageListenerRef);

        /// <summary>
        /// Remove listener from category.    
        /// </summary>
        /// <param name="messageListenerRef">The listener which should be removed.</param>
        void RemoveMessageListenerRef(string messageListenerRef);
    }
}
