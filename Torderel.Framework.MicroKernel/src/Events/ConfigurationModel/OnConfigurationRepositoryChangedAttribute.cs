using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Events.ConfigurationModel
{
    /// <summary>
    /// Attribute to Subscribe to the new corresponding topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class OnConfigurationRepositoryChangedAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Defaults to the publisher thread; the topic belongs to the configuration repository
        /// rather than the context manager.
        /// </summary>
        public OnConfigurationRepositoryChangedAttribute()
            : base("topic://IConfigurationRepository/RepositoryChanged", EventModel.ThreadOption.Publisher)
        {
        }

        /// <summary>
        /// Same topic, delivered on the thread chosen by threadOption.
        /// </summary>
        public OnConfigurationRepositoryChangedAttribute(EventModel.ThreadOption threadOption)
            : base("topic://IConfigurationRepository/RepositoryChanged", threadOption)
        {
        }
    }
}
