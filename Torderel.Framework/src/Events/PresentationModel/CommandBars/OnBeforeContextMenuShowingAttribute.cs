namespace Torderel.Framework.Events.PresentationModel.CommandBars
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

    /// <summary>
    /// <b>BeforeContextMenuShowingEvent</b>  is raised before the ContextMenu showing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnBeforeContextMenuShowingAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnBeforeContextMenuShowingAttribute"/> class.
        /// Subscribes the annotated method to the framework's BeforeContextMenuShowing event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnBeforeContextMenuShowingAttribute()
            : base("topic://Torderel.Framework.PresentationModel/CommandBars/BeforeContextMenuShowing", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnBeforeContextMenuShowingAttribute"/> class.
        /// Subscribes the annotated method to the framework's BeforeContextMenuShowing event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnBeforeContextMenuShowingAttribute(ThreadOption threadOption)
            : base("topic://Torderel.Framework.PresentationModel/CommandBars/BeforeContextMenuShowing", threadOption)
        {
        }
    }
}
