namespace Torderel.Framework.Events.PresentationModel.ObjectExplorer
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

	/// <summary>
	/// <b>NodeExecutedEvent</b> is raised after the hoster has executed a node action.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnNodeExecutedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnNodeExecutedAttribute"/> class.
        /// Subscribes the annotated method to the framework's NodeExecuted event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnNodeExecutedAttribute()
            : base("topic://PresentationModel/ObjectExplorer/NodeExecuted", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnNodeExecutedAttribute"/> class.
        /// Subscribes the annotated method to the framework's NodeExecuted event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnNodeExecutedAttribute(ThreadOption threadOption)
            : base("topic://PresentationModel/ObjectExplorer/NodeExecuted", threadOption)
        {
        }
    }
}
