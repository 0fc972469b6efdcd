using System;

namespace Torderel.ConfigDB.InternalSettings
{
    /// <summary>
    /// Describes a typed internal setting: its storage name, its default value, the group it
    /// belongs to and a description; the KdbSettings service call reports these.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    internal sealed class ConfigSettingInfoAttribute : Attribute
    {
        public ConfigSettingInfoAttribute(string settingName, object defaultValue, string group, string description)
        {
            SettingName = settingName;
            DefaultValue = defaultValue;
            Group = group;
            Description = description;
        }

        public string SettingName { get; private set; }

        public object DefaultValue { get; private set; }

        public string Group { get; private set; }

        public string Description { get; private set; }
    }
}
