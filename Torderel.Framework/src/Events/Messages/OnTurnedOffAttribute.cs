namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnMessageTurnedOffEvent</b> is raised when a list is switched to
    /// be in off state, i.e. no actual filter valid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnTurnedOffAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnTurnedOffAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages turned off event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnTurnedOffAttribute()
            : base("topic://Messages/MessageTurnedOff", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnTurnedOffAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages turned off event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnTurnedOffAttribute(ThreadOption threadOption)
            : base("topic://Messages/MessageTurnedOff", threadOption)
        {
        }
    }
}
