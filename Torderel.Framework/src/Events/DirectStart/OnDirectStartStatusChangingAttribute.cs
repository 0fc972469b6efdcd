namespace Torderel.Framework.Events.DirectStart
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnDirectStartStatusChangingEvent</b> is raised when the direct start framework service forwards
    /// a dossier status change request from an external service owner to the inbox panel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnDirectStartStatusChangingAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnDirectStartStatusChangingAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnDirectStartStatusChanging event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnDirectStartStatusChangingAttribute()
            : base("topic://DirectStart/OnDirectStartStatusChanging", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnDirectStartStatusChangingAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnDirectStartStatusChanging event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnDirectStartStatusChangingAttribute(ThreadOption threadOption)
            : base("topic://DirectStart/OnDirectStartStatusChanging", threadOption)
        {
        }
    }
}
