using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Defines and identifies a Configuration Context for an Assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ConfigurationContextAttribute : Attribute
    {
        /// <summary>
        /// Identifies the context for the whole assembly; only one such attribute is allowed per
        /// assembly.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// Exactly one of the type and the instance is set, depending on the constructor used; the
        /// other stays null.
        /// </summary>
        [CanBeNull]
        private readonly Type configProfileType;

        [CanBeNull]
        private readonly IConfigurationManagerProfile configProfile;

        /// <summary>
        /// The only mutable field; it is set through the named Location property in the attribute
        /// usage.
        /// </summary>
        [CanBeNull]
        private string location;

        /// <summary>
        /// Attribute
        /// </summary>
        /// <param name="key"></param>
        /// <param name="configurationProfileType"></param>
        // ReSharper disable once SuggestBaseTypeForParameter
        public ConfigurationContextAttribute(string key, Type configurationProfileType)
        {
            this.key = key;
            configProfileType = configurationProfileType;
        }

        /// <summary>
        /// Attribute
        /// </summary>
        /// <param name="key"></param>
        /// <param name="configurationProfile"></param>
        public ConfigurationContextAttribute(string key, IConfigurationManagerProfile configurationProfile)
        {
            // Passing a profile instance works only from code, because an attribute declaration
            // can take only constant arguments such as a type.
            this.key = key;
            configProfile = configurationProfile;
        }

        public string Key => key;

        [CanBeNull]
        public IConfigurationManagerProfile ConfigurationProfile => configProfile;

        [CanBeNull]
        public Type ConfigurationProfileType => configProfileType;

        [CanBeNull]
        public string Location
        {
            get => location;
            set => location = value;
        }
    }
}
