using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.SettingsModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnAllSettingsRemovedInSettingsContextAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Defaults to the publisher thread; the topic is matched by exact string, so the text must
        /// stay identical to the publisher's.
        /// </summary>
        public OnAllSettingsRemovedInSettingsContextAttribute()
            : base("topic://ISettingsManager/AllSettingsRemovedInSettingsContext",
                EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic, delivered on the thread chosen by threadOption.
        /// </summary>
        public OnAllSettingsRemovedInSettingsContextAttribute(EventModel.ThreadOption threadOption)
            : base("topic://ISettingsManager/AllSettingsRemovedInSettingsContext", threadOption)
        {
        }
    }
}
