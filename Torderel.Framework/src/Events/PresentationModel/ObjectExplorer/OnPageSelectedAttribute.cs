namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>PageSelectedEvent</b> is raised after a new page has been selected in the Hoster's page switcher.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnPageSelectedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnPageSelectedAttribute"/> class.
        /// Subscribes the annotated method to the framework's PageSelected event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnPageSelectedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/PageSelected", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnPageSelectedAttribute"/> class.
        /// Subscribes the annotated method to the framework's PageSelected event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnPageSelectedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/PageSelected", threadOption)
        {
        }
    }
}
