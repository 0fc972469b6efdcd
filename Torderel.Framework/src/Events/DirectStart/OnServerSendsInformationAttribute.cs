namespace Torderel.Framework.Events.DirectStart
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnServerSendsInformationEvent</b> is raised when the inbox control is informed
    /// by the direct start framework service that its direct start client has
    /// received information from the DirectStart server.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnServerSendsInformationAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnServerSendsInformationAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnServerSendsInformation event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnServerSendsInformationAttribute()
            : base("topic://DirectStart/OnServerSendsInformation", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnServerSendsInformationAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnServerSendsInformation event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnServerSendsInformationAttribute(ThreadOption threadOption)
            : base("topic://DirectStart/OnServerSendsInformation", threadOption)
        {
        }
    }
}
