using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// EventClass for the <see cref="IConfigurationContextManager"/> service.
    /// </summary>
    public class ConfigurationContextEventArgs : EventArgs
    {
        private readonly IConfigurationContext configContext;

        /// <summary>
        /// The context is not checked and may be null, so handlers should allow for that.
        /// </summary>
        public ConfigurationContextEventArgs(IConfigurationContext configurationContext)
        {
            configContext = configurationContext;
        }

        [CanBeNull]
        public IConfigurationContext ConfigurationContext => configContext;
    }
}
