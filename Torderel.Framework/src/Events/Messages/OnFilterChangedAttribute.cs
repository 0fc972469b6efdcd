namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnMessageFilterChangedEvent</b> proceeds after the filter
    /// of a list is changed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnFilterChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnFilterChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages filter changed event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnFilterChangedAttribute()
            : base("topic://Messages/MessageFilterChanged", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnFilterChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages filter changed event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnFilterChangedAttribute(ThreadOption threadOption)
            : base("topic://Messages/MessageFilterChanged", threadOption)
        {
        }
    }
}
