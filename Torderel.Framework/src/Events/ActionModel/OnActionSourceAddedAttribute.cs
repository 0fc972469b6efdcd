namespace Torderel.Framework.Events.ActionModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.EventModel;

    /// <summary>
    /// <b>ActionSourceAddedEvent</b> is raised when an action source has been added to an action source collection.
    /// The actions added can then be accessed through the corresponding action source(s).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnActionSourceAddedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnActionSourceAddedAttribute"/> class.
        /// Subscribes the annotated method to the framework's ActionSourceAdded event and
        /// marks it for execution on the method caller's thread.
        /// </summary>
        public OnActionSourceAddedAttribute()
            : base("topic://IActionManager/ActionSourceAdded", ThreadOption.PublisherThread)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnActionSourceAddedAttribute"/> class.
        /// Subscribes the annotated method to the framework's ActionSourceAdded event and
        /// marks it for execution as specified by the <see cref="ThreadOption"/>.
        /// </summary>
        /// <param name="threadOption">The thread option with which the annotated method should be performed.</param>
        public OnActionSourceAddedAttribute(ThreadOption threadOption)
            : base("topic://IActionManager/ActionSourceAdded", threadOption)
        {
        }
    }
}
