namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>HostStyleChangedEvent</b> proceeds after the style has been applied to the host and its navigator, and additional host settings have been changed.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHostStyleChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostStyleChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostStyleChanged event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnHostStyleChangedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/HostStyleChanged", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostStyleChangedAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostStyleChanged event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnHostStyleChangedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/HostStyleChanged", threadOption)
        {
        }
    }
}
