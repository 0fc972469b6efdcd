namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>HostStyleChangingEvent</b> proceeds before the new host style is applied to host and navigator.
	/// The new host style will be applied afterwards, allowing to modify the host before.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHostStyleChangingAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostStyleChangingAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostStyleChanging event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnHostStyleChangingAttribute()
            : base("topic://PresentationModel/ObjectExplorer/HostStyleChanging", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnHostStyleChangingAttribute"/> class.
        /// Subscribes the annotated method to the framework's HostStyleChanging event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnHostStyleChangingAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/HostStyleChanging", threadOption)
        {
        }
    }
}
