namespace Torderel.Framework.Events.DirectStart
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnDirectStartServerActivatingEvent</b> occurs when the DirectStart server is being activated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnDirectStartServerActivatingAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnDirectStartServerActivatingAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnDirectStartServerActivating event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnDirectStartServerActivatingAttribute()
            : base("topic://DirectStart/OnDirectStartServerActivating", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnDirectStartServerActivatingAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnDirectStartServerActivating event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnDirectStartServerActivatingAttribute(ThreadOption threadOption)
            : base("topic://DirectStart/OnDirectStartServerActivating", threadOption)
        {
        }
    }
}
