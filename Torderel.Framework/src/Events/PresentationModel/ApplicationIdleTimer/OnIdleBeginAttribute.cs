namespace Torderel.Framework.Events.PresentationModel.ApplicationIdleTimer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>OnIdleBeginEvent</b> allows to initialize for features that can run
	/// in idle time. <see cref="OnHeartbeatAttribute"/> should be used for crawling.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnIdleBeginAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnIdleBeginAttribute"/> class.
        /// Subscribes the annotated method to the framework's IdleBegin event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnIdleBeginAttribute()
            : base("topic://Torderel.Framework.PresentationModel/ApplicationIdleBegin", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnIdleBeginAttribute"/> class.
        /// Subscribes the annotated method to the framework's IdleBegin event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnIdleBeginAttribute(ThreadOption threadOption)
            : base("topic://Torderel.Framework.PresentationModel/ApplicationIdleBegin", threadOption)
        {
        }
    }
}
