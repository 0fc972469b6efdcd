namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnMessagesAddedEvent</b> is raised when messages are to be added
    /// to a messages list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnMessagesAddedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnMessagesAddedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages added event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnMessagesAddedAttribute()
            : base("topic://Messages/MessagesAdded", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnMessagesAddedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages added event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnMessagesAddedAttribute(ThreadOption threadOption)
            : base("topic://Messages/MessagesAdded", threadOption)
        {
        }
    }
}
