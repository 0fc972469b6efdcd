namespace Torderel.Framework.Events.Messages
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnMessageStructuringCriteriumChangedEvent</b> proceeds after the structuring
    /// of a list is changed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnStructuringCriteriumChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnStructuringCriteriumChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages structuring criterium changed event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnStructuringCriteriumChangedAttribute()
            : base("topic://Messages/StructuringCriteriumChanged", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnStructuringCriteriumChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's messages structuring criterium changed event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnStructuringCriteriumChangedAttribute(ThreadOption threadOption)
            : base("topic://Messages/StructuringCriteriumChanged", threadOption)
        {
        }
    }
}
