namespace Torderel.Framework.Events.PresentationModel.ApplicationIdleTimer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>OnHeartbeatEvent</b> provides an opportunity to inspect the application's
	/// state while idling.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHeartbeatAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnHeartbeatAttribute"/> class.
        /// Subscribes the annotated method to the framework's Heartbeat event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnHeartbeatAttribute()
            : base("topic://Torderel.Framework.PresentationModel/ApplicationHeartbeat", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnHeartbeatAttribute"/> class.
        /// Subscribes the annotated method to the framework's Heartbeat event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnHeartbeatAttribute(ThreadOption threadOption)
            : base("topic://Torderel.Framework.PresentationModel/ApplicationHeartbeat", threadOption)
        {
        }
    }
}
