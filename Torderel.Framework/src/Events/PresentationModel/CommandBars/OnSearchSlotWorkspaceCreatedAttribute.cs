namespace Torderel.Framework.Events.PresentationModel.CommandBars
{
	using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

    /// <summary>
    /// <b>SearchSlotWorkspaceCreatedEvent</b> is raised if the undocked search slot workspace is created.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnSearchSlotWorkspaceCreatedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnSearchSlotWorkspaceCreatedAttribute"/> class.
        /// Subscribes the annotated method to the framework's SearchSlotWorkspaceCreated event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnSearchSlotWorkspaceCreatedAttribute()
            : base("topic://Torderel.Framework.PresentationModel/CommandBars/SearchSlotWorkspaceCreated", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnSearchSlotWorkspaceCreatedAttribute"/> class.
        /// Subscribes the annotated method to the framework's SearchSlotWorkspaceCreated event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnSearchSlotWorkspaceCreatedAttribute(ThreadOption threadOption)
            : base("topic://Torderel.Framework.PresentationModel/CommandBars/SearchSlotWorkspaceCreated", threadOption)
        {
        }
    }
}
