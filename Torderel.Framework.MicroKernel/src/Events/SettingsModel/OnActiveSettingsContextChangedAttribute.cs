using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.SettingsModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnActiveSettingsContextChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Defaults to the publisher thread; the topic must match the published one exactly, or the
        /// handler is never called.
        /// </summary>
        public OnActiveSettingsContextChangedAttribute()
            : base("topic://ISettingsManager/ActiveSettingsContextChanged", EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic as the parameterless constructor, delivered on the thread chosen by
        /// threadOption.
        /// </summary>
        public OnActiveSettingsContextChangedAttribute(EventModel.ThreadOption threadOption)
            : base("topic://ISettingsManager/ActiveSettingsContextChanged", threadOption)
        {
        }
    }
}
