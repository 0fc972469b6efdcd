namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnMessageHelpRequestedEvent</b> allows a help provider
    /// to show a particular help topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHelpRequestedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnHelpRequestedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages help requested event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnHelpRequestedAttribute()
            : base("topic://Messages/MessageHelpRequested", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnHelpRequestedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages help requested event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnHelpRequestedAttribute(ThreadOption threadOption)
            : base("topic://Messages/MessageHelpRequested", threadOption)
        {
        }
    }
}
