namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>NodeSelectedEvent</b> is raised, when a node has been selected in the hoster.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnNodeSelectedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnNodeSelectedAttribute"/> class.
        /// Subscribes the annotated method to the framework's NodeSelected event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnNodeSelectedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/NodeSelected", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnNodeSelectedAttribute"/> class.
        /// Subscribes the annotated method to the framework's NodeSelected event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnNodeSelectedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/NodeSelected", threadOption)
        {
        }
    }
}
