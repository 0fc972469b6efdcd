namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>HostAttachedEvent</b> proceeds after the host has been attached to the hosted control's style and other settings.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHostAttachedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostAttachedAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostAttached event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnHostAttachedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/HostAttached", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostAttachedAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostAttached event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnHostAttachedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/HostAttached", threadOption)
        {
        }
    }
}
