namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>LeafExecutedEvent</b> proceeds after the hoster has executed a leaf action.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnLeafExecutedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnLeafExecutedAttribute"/> class.
        /// Subscribes the annotated method to the framework's LeafExecuted event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnLeafExecutedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/LeafExecuted", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnLeafExecutedAttribute"/> class.
        /// Subscribes the annotated method to the framework's LeafExecuted event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnLeafExecutedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/LeafExecuted", threadOption)
        {
        }
    }
}
