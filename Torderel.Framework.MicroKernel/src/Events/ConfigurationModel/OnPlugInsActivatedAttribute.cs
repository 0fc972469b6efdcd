using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.ConfigurationModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnPlugInsActivatedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Defaults to the publisher thread; the topic string must match the plug-in manager's
        /// exactly.
        /// </summary>
        public OnPlugInsActivatedAttribute()
            : base("topic://IPlugInManager/PlugInsActivated", EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic, delivered on the thread chosen by threadOption.
        /// </summary>
        public OnPlugInsActivatedAttribute(EventModel.ThreadOption threadOption)
            : base("topic://IPlugInManager/PlugInsActivated", threadOption)
        {
        }
    }
}
