using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;

using Microsoft.Win32;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// This attribute is used to mark an event handling method explictly to handle a specific <see cref="State"/> change event in <see cref="WorkItem"/>.
    /// The method needs to be public because the event brokers takes later on &amp; then will invoke it.
    /// </summary>
    /// <remarks>
    /// Example <c>[StateChanged("MyStateName", ThreadOption.Publisher)]</c>.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public partial class StateChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Initializes a new state change event method attribute.
        /// </summary>
        /// <param name="topic">The name of the hooked state.</param>
        /// <param name="option">Event handling thread options.</param>
        public StateChangedAttribute(string topic)
            : this(topic, ThreadOption.Publisher)
        {
        }

        public StateChangedAttribute(string topic, ThreadOption option)
            : base(StateChangedTopic.BuildStateChangedTopicString(topic))
        {
            // The base receives the state name wrapped by StateChangedTopic, so callers pass the
            // bare state name. Thread is set here because the base constructor has already
            // defaulted it to Publisher.
            Thread = option;
        }
    }
}
