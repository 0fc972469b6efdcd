using System;
using System.Threading;
using System.ComponentModel;

using Torderel.Framework.Diagnostics;
using Microsoft.Win32;

namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// This attribute is used to mark an event handling method explictly to handle a specific event in event broker.
    /// The method needs to be public because the event brokers takes later on &amp; then will invoke it.
    /// </summary>
    /// <remarks>
    /// Example <c>[EventSubscription(&quot;MyTopicNameString&quot;)]</c>.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    [MeansImplicitUse]
    public class EventSubscriptionAttribute : Attribute
    {
        /// <summary>
        /// Multiple attributes are allowed, so one method can subscribe to several topics.
        /// </summary>
        private readonly string topic;
        /// <summary>
        /// Not readonly because Thread has a setter, used by StateChangedAttribute and by named
        /// attribute arguments.
        /// </summary>
        private ThreadOption threadOption;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventSubscriptionAttribute"/> class.
        /// </summary>
        /// <param name="topic">The topic.</param>
        public EventSubscriptionAttribute([NotNull]string topic)
            : this(topic, ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventSubscriptionAttribute"/> class.
        /// </summary>
        /// <param name="topic">The topic.</param>
        /// <param name="threadOption">The thread option.</param>
        public EventSubscriptionAttribute([NotNull]string topic, ThreadOption threadOption)
        {
            // Stored unchecked. It must name a topic in the work item's EventTopics when the
            // subscriber is built, or the build throws InvalidOperationException.
            this.topic = topic;
            this.threadOption = threadOption;
        }

        /// <summary>
        /// Gets the topic string.
        /// </summary>
        public string Topic
        {
            get { return this.topic; }
        }

        /// <summary>
        /// Gets or sets the <see cref="ThreadOption"/> that defines how the event handling will be done.
        /// </summary>
        /// <value>The thread option.</value>
        [DefaultValue(ThreadOption.Publisher)]
        public ThreadOption Thread
        {
            get { return this.threadOption; }
            // Only takes effect for subscriptions registered after the change.
            set { this.threadOption = value; }
        }
    }
}
