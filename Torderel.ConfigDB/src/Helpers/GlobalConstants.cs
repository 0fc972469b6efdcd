using System.Globalization;

namespace Torderel.ConfigDB
{
    /// <summary>Names the configuration tree uses for its sections and well-known texts.</summary>
    internal static class GlobalConstants
    {
        /// <summary>Ids of texts that are stored localized (one entry per language).</summary>
        public enum LocalizedWellKnownID
        {
            eNone = 0,
            ePIN = 1,
        }

        /// <summary>Name of the key that holds a section below a component version or machine root.</summary>
        public static string ConfigKeySectionToString(ConfigKeySection section)
        {
            switch (section)
            {
                case ConfigKeySection.None:
                    return string.Empty;
                case ConfigKeySection.softwareSlash:
                    return "Software";
                default:
                    return section.ToString();
            }
        }
    }

    /// <summary>
    /// The numeric sub regions of the old COM interface and the sections they mean:
    /// 0 none, 1 ConfigDB, 2 Windows (Software) sub key, 3 DotNet, 4 Debug, 5 LanguageSettings,
    /// 6 UserEnv.
    /// </summary>
    internal static class ConfigKeySectionMappings
    {
        private static readonly ConfigKeySection[] legacySubregions =
        {
            ConfigKeySection.None,
            ConfigKeySection.ConfigDB,
            ConfigKeySection.softwareSlash,
            ConfigKeySection.DotNet,
            ConfigKeySection.Debug,
            ConfigKeySection.LanguageSettings,
            ConfigKeySection.UserEnv,
        };

        public static ConfigKeySection GetSectionFromLegacySubregion(int subRegion)
        {
            if (subRegion < 0 || subRegion >= legacySubregions.Length)
            {
                throw new ConfigException(new ErrorHandling.CdbErrorMisc4.CdbErrorWrongEnumConfigKeySection(null, subRegion.ToString(CultureInfo.InvariantCulture)));
            }
            return legacySubregions[subRegion];
        }

        /// <summary>Name of the key of a section (see GlobalConstants.ConfigKeySectionToString).</summary>
        public static string GetSectionName(ConfigKeySection section)
        {
            return GlobalConstants.ConfigKeySectionToString(section);
        }

        public static string GetSectionNameFromLegacySubregion(int subRegion)
        {
            return GlobalConstants.ConfigKeySectionToString(GetSectionFromLegacySubregion(subRegion));
        }
    }
}
