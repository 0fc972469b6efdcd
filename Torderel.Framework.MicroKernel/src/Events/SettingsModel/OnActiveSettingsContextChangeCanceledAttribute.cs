using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.SettingsModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnActiveSettingsContextChangeCanceledAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Runs the handler on the publisher's thread; use the other constructor to pick a
        /// different thread option.
        /// </summary>
        public OnActiveSettingsContextChangeCanceledAttribute()
            : base("topic://ISettingsManager/ActiveSettingsContextChangeCanceled",
                EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// The topic stays fixed and only the thread option changes; the topic must match the one
        /// the settings manager publishes exactly.
        /// </summary>
        public OnActiveSettingsContextChangeCanceledAttribute(EventModel.ThreadOption threadOption)
            : base("topic://ISettingsManager/ActiveSettingsContextChangeCanceled", threadOption)
        {
        }
    }
}
