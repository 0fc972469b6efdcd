using System;
using System.Diagnostics;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// This class represent the default ConfigurationContext class.
    /// It can be used by the IConfigurationContextManager to represent
    /// a ConfigurationContext on a logical and a physical way.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ConfigurationContext for {Key}")]
    public class ConfigurationContext : IConfigurationContext, IKeyedObject
    {
        [NotNull]
        private readonly string key;

        private readonly IConfigurationManagerProfile configProfile;

        [CanBeNull]
        private readonly string location;

        /// <summary>
        /// Defaults to false.
        /// </summary>
        internal bool NeverBeObsolete { get; set; } = false;

        /// <summary>
        /// Initializes a new instance of the ConfigurationContext class with the passed arguments.
        /// </summary>
        /// <param name="key">The context string key</param>
        /// <param name="configProfile">The <see cref="IConfigurationManagerProfile"/> instance.</param>
        public ConfigurationContext([NotNull] string key, IConfigurationManagerProfile configProfile)
        {
            this.key = key;
            this.configProfile = configProfile;
        }

        /// <summary>
        /// Initializes a new instance of the ConfigurationContext class with the passed arguments.
        /// </summary>
        /// <param name="key">The context string key</param>
        /// <param name="configProfile">The <see cref="IConfigurationManagerProfile"/> instance.</param>
        /// <param name="location">The physical location of the context, usually looks like a file path.</param>
        public ConfigurationContext([NotNull] string key, IConfigurationManagerProfile configProfile,
            string location)
        {
            // The location is kept as passed and may be null; the two-argument constructor always
            // leaves it null.
            this.key = key;
            this.configProfile = configProfile;
            this.location = location;
        }

        /// <summary>
        /// Gets the IConfigurationManagerProfile instance of this ConfigurationContext.
        /// </summary>
        public IConfigurationManagerProfile ConfigurationProfile => configProfile;

        /// <summary>
        /// Gets the physical location of this ConfigurationContext. It represents, for example, the data file path.
        /// </summary>
        public string Location => location;

        /// <summary>
        /// Identity of the context: Equals and GetHashCode use only this key.
        /// </summary>
        public string Key => key;

        /// <summary>
        /// Equal to any IConfigurationContext with the same key under a case-sensitive ordinal
        /// comparison, whatever its profile or location. For example, "App" and "app" are different
        /// contexts, while two instances keyed "App" with different locations are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var configurationContext = obj as IConfigurationContext;
            return configurationContext != null &&
                   configurationContext.Key.Equals(key, StringComparison.Ordinal);
        }

        /// <summary>
        /// Consistent with Equals, since equal keys give equal hash codes, so contexts can safely
        /// be used as dictionary or set keys.
        /// </summary>
        public override int GetHashCode()
        {
            return key.GetHashCode();
        }
    }
}
