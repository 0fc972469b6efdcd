namespace Torderel.Framework.Events.Messages
{
	using System;
    using Torderel.Framework.EventModel;

    /// <summary>
    /// <b>OnMessageGoToLinkEvent</b> is designed to allow an UI item
    /// to react to a user executing a message link.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false), Obsolete("Use OnLinkExecuteRequestAttribute instead")]
    public sealed class OnGoToLinkAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnGoToLinkAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages go to link event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnGoToLinkAttribute()
            : base("topic://Messages/MessageGoToLink", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnGoToLinkAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages go to link event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnGoToLinkAttribute(ThreadOption threadOption)
            : base("topic://Messages/MessageGoToLink", threadOption)
        {
        }
    }
}
