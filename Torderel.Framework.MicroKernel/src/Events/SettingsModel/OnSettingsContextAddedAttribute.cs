using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.SettingsModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnSettingsContextAddedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Defaults to delivery on the publisher thread; the topic string must match the settings
        /// manager's exactly.
        /// </summary>
        public OnSettingsContextAddedAttribute()
            : base("topic://ISettingsManager/SettingsContextAdded", EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic, delivered on the thread chosen by threadOption.
        /// </summary>
        public OnSettingsContextAddedAttribute(EventModel.ThreadOption threadOption)
            : base("topic://ISettingsManager/SettingsContextAdded", threadOption)
        {
        }
    }
}
