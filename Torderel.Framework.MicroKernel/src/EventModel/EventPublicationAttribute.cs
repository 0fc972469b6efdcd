using System;
using Torderel.Framework.Diagnostics;
using Microsoft.Win32;

namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// This attribute is used to mark an event publishing method explicitly as publisher in <see cref="EventBroker"/>.
    /// The hooking event needs to be public as the event broker will hook later on this event.
    /// </summary>
    /// <remarks>
    /// An example <c>[EventPublication(&quot;TopicNameString&quot;)]</c>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public class EventPublicationAttribute : Attribute
    {
        /// <summary>
        /// Multiple attributes are allowed, so one event can publish to several topics, each wired
        /// separately.
        /// </summary>
        private readonly string topic;
        /// <summary>
        /// Global when the one-argument constructor is used.
        /// </summary>
        private readonly PublicationScope scope;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventPublicationAttribute"/> class.
        /// </summary>
        /// <param name="topic">The topic.</param>
        public EventPublicationAttribute(string topic)
            : this(topic, PublicationScope.Global)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventPublicationAttribute"/> class.
        /// </summary>
        /// <param name="topic">The topic.</param>
        /// <param name="scope">The scope.</param>
        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            // Stored unchecked. It must name a topic in the work item's EventTopics when the owner
            // is built, or the build throws InvalidOperationException.
            this.topic = topic;
            this.scope = scope;
        }

        /// <summary>
        /// Gets the topic string.
        /// </summary>
        public string Topic
        {
            get { return this.topic; }
        }

        /// <summary>
        /// Gets the Scope.
        /// </summary>
        public PublicationScope Scope
        {
            get { return this.scope; }
        }
    }
}
