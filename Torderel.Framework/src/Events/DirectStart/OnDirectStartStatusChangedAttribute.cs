namespace Torderel.Framework.Events.DirectStart
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnDirectStartStatusChangedEvent</b> is raised when the inbox control is informed
    /// by the direct start framework service that its direct start client has successfully
    /// changed the dossier status.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnDirectStartStatusChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnDirectStartStatusChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnDirectStartStatusChanged event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnDirectStartStatusChangedAttribute()
            : base("topic://DirectStart/OnDirectStartStatusChanged", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnDirectStartStatusChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnDirectStartStatusChanged event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnDirectStartStatusChangedAttribute(ThreadOption threadOption)
            : base("topic://DirectStart/OnDirectStartStatusChanged", threadOption)
        {
        }
    }
}
