namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>HostDetachedEvent</b> proceeds after the host has been detached from the hosted control's style and other settings.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHostDetachedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostDetachedAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostDetached event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnHostDetachedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/HostDetached", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostDetachedAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostDetached event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnHostDetachedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/HostDetached", threadOption)
        {
        }
    }
}
