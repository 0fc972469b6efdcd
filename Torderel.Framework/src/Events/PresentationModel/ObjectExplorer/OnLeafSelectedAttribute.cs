namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>LeafSelectedEvent</b> is raised, when a leaf in the hoster has been selected.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnLeafSelectedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnLeafSelectedAttribute"/> class.
        /// Subscribes the annotated method to the framework's LeafSelected event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnLeafSelectedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/LeafSelected", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnLeafSelectedAttribute"/> class.
        /// Subscribes the annotated method to the framework's LeafSelected event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnLeafSelectedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/LeafSelected", threadOption)
        {
        }
    }
}
