namespace Torderel.Framework.Events.DirectStart
{
    using Torderel.Framework.EventModel;
    using System;

    /// <summary>
    /// <b>OnClientCreatesConnectionEvent</b> is raised when the inbox control is informed
    /// by the direct start framework service that its direct start client has
    /// created a service connection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnClientCreatesConnectionAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnClientCreatesConnectionAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnClientCreatesConnection event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnClientCreatesConnectionAttribute()
            : base("topic://DirectStart/OnClientCreatesConnection", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnClientCreatesConnectionAttribute"/> class.
        /// Subscribes the annotated method to the framework's OnClientCreatesConnection event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnClientCreatesConnectionAttribute(ThreadOption threadOption)
            : base("topic://DirectStart/OnClientCreatesConnection", threadOption)
        {
        }
    }
}
