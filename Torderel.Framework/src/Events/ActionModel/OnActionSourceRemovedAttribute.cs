namespace Torderel.Framework.Events.ActionModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

    /// <summary>
    /// <b>ActionSourceRemovedEvent</b> is raised when an action source has been removed from an action source collection.
    /// The actions removed cannot be accessed any more through the corresponding action source(s).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnActionSourceRemovedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnActionSourceRemovedAttribute"/> class.
        /// Subscribes the annotated method to the framework's ActionSourceRemoved event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnActionSourceRemovedAttribute()
            : base("topic://IActionManager/ActionSourceRemoved", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnActionSourceRemovedAttribute"/> class.
        /// Subscribes the annotated method to the framework's ActionSourceRemoved event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnActionSourceRemovedAttribute(ThreadOption threadOption)
            : base("topic://IActionManager/ActionSourceRemoved", threadOption)
        {
        }
    }
}
