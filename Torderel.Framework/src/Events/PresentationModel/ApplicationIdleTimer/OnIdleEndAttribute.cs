namespace Torderel.Framework.Events.PresentationModel.ApplicationIdleTimer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>IdleEndEvent</b> recognizes a working application
	/// when idle features should be shut down.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnIdleEndAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnIdleEndAttribute"/> class.
        /// Subscribes the annotated method to the framework's IdleEnd event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnIdleEndAttribute()
            : base("topic://Torderel.Framework.PresentationModel/ApplicationIdleEnd", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnIdleEndAttribute"/> class.
        /// Subscribes the annotated method to the framework's IdleEnd event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnIdleEndAttribute(ThreadOption threadOption)
            : base("topic://Torderel.Framework.PresentationModel/ApplicationIdleEnd", threadOption)
        {
        }
    }
}
