using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.SettingsModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnActiveSettingsContextChangingAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Defaults to the publisher thread, so the handler runs synchronously with the publisher
        /// while the change is in progress.
        /// </summary>
        public OnActiveSettingsContextChangingAttribute()
            : base("topic://ISettingsManager/ActiveSettingsContextChanging",
                EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic, delivered on the thread chosen by threadOption.
        /// </summary>
        public OnActiveSettingsContextChangingAttribute(EventModel.ThreadOption threadOption)
            : base("topic://ISettingsManager/ActiveSettingsContextChanging", threadOption)
        {
        }
    }
}
