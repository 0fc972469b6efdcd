using System.Globalization;

using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// Manages a Assist specific Topic for <see cref="State"/> events for specified workitems.
    /// It uses a prefix and the given workitem id to assemble an Topic.
    /// </summary>
    internal static class StateChangedTopic
    {
        private const string TOPIC_PREFIX = "topic://WorkitemStateChanged/{0}";

        /// <summary>
        /// Builds an EventTopic string based on a given workitem id.
        /// The string is used between publisher &amp; subscriber in that package.
        /// The format of the returned string is initially "topic://WorkitemStateChanged/{0}
        /// </summary>
        /// <param name="stateName">Name of the state which publishes the changed event.</param>
        /// <returns>An assist specific eventTopic string for <see cref="State"/> changed events.</returns>
        internal static string BuildStateChangedTopicString(string stateName)
        {
            // Invariant culture keeps topic strings identical under any UI culture, so publisher
            // and subscriber topics match. A null name yields the bare prefix ending in a slash.
            return string.Format(CultureInfo.InvariantCulture, TOPIC_PREFIX, stateName);
        }
    }
}
