namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>PageAddedEvent</b> is raised after a new page has been added to the Hoster's page switcher.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnPageAddedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnPageAddedAttribute"/> class.
        /// Subscribes the annotated method to the framework's PageAdded event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnPageAddedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/PageAdded", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnPageAddedAttribute"/> class.
        /// Subscribes the annotated method to the framework's PageAdded event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnPageAddedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/PageAdded", threadOption)
        {
        }
    }
}
