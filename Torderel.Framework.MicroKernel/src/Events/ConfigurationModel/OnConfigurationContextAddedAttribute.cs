using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.ConfigurationModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnConfigurationContextAddedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// This exact topic string is also compared in ConfigurationContextNotificationStrategy,
        /// which replays the existing contexts to a new subscriber; change both together.
        /// </summary>
        public OnConfigurationContextAddedAttribute()
            : base("topic://IConfigurationContextManager/ConfigurationContextAdded",
                EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Subscribers made with this constructor also receive the replay of existing contexts when
        /// they are built.
        /// </summary>
        public OnConfigurationContextAddedAttribute(EventModel.ThreadOption threadOption)
            : base("topic://IConfigurationContextManager/ConfigurationContextAdded", threadOption)
        {
        }
    }
}
