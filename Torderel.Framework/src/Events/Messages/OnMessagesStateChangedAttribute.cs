namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnMessageStateChangedEvent</b> is raised after a band/item has
    /// changed its state (read or unread).
    /// </summary>    
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnMessagesStateChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnMessagesStateChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages state changed event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnMessagesStateChangedAttribute()
            : base("topic://Messages/MessageStateChanged", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnMessagesStateChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages state changed event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnMessagesStateChangedAttribute(ThreadOption threadOption)
            : base("topic://Messages/MessageStateChanged", threadOption)
        {
        }
    }
}
