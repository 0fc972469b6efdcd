namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnLinkExecuteRequestAttribute</b> is designed to allow a UI item
    /// to react to a user executing a message link.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnLinkExecuteRequestAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnLinkExecuteRequestAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages link execute request event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnLinkExecuteRequestAttribute()
            : base("topic://Messages/LinkExecuteRequest", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnLinkExecuteRequestAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages link execute request event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnLinkExecuteRequestAttribute(ThreadOption threadOption)
            : base("topic://Messages/LinkExecuteRequest", threadOption)
        {
        }
    }
}
