namespace Torderel.Framework.Events.DirectStart
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnClassifierChangedEvent</b> is raised when the inbox control is informed
    /// by the direct start framework service that its direct start client has
    /// changed its classifier.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnClassifierChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnClassifierChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnClassifierChanged event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnClassifierChangedAttribute()
            : base("topic://DirectStart/OnClassifierChanged", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnClassifierChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnClassifierChanged event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnClassifierChangedAttribute(ThreadOption threadOption)
            : base("topic://DirectStart/OnClassifierChanged", threadOption)
        {
        }
    }
}
