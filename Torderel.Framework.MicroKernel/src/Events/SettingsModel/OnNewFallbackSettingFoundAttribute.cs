using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.SettingsModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnNewFallbackSettingFoundAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// The topic ends in "Settings" although the class name says "Setting"; the string has to
        /// match the publisher's, not the class name.
        /// </summary>
        public OnNewFallbackSettingFoundAttribute()
            : base("topic://ISettingsManager/NewFallbackSettingsFound", EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic, delivered on the thread chosen by threadOption.
        /// </summary>
        public OnNewFallbackSettingFoundAttribute(EventModel.ThreadOption threadOption)
            : base("topic://ISettingsManager/NewFallbackSettingsFound", threadOption)
        {
        }
    }
}
