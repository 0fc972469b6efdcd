using System.Diagnostics;
using Torderel.Framework.Diagnostics;
using Microsoft.Win32;

namespace Torderel.Framework.Utility.FeatureToggles
{
    [DebuggerDisplay("ConfigDbFeatureToggle for: {toggleName}")]
    [PublicApi]
    public class ConfigDbFeatureToggle : FeatureToggleBase
    {
        [NotNull]
        private readonly string registryKey;

        [NotNull]
        private readonly string toggleName;

        public ConfigDbFeatureToggle([NotNull] string componentName, [NotNull] string toggleName, bool defaultState, bool cacheState)
            : base(defaultState, cacheState)
        {
            Guard.ArgumentNotNull(componentName, nameof(componentName));
            Guard.ArgumentNotNullOrWhiteSpace(toggleName, nameof(toggleName));

            // One registry key per component under HKLM; each toggle is a value named by
            // toggleName.
            this.registryKey = "SOFTWARE\\DATEVeG\\AdditionalInfos\\Toggles\\" + componentName;
            this.toggleName = toggleName;
        }

        protected override bool ReadStateFromStorage(bool defaultState)
        {
            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
            {
                using (var subKey = hklm.OpenSubKey(this.registryKey))
                {
                    if (subKey != null)
                    {
                        object value = subKey.GetValue(this.toggleName);
                        // Only the opposite of the default changes the result: with default true
                        // only a DWORD or QWORD 0 returns false, with default false only 1 returns
                        // true. A missing key, missing value, string value or any other number
                        // gives the default.
                        if (defaultState)
                        {
                            if (value as int? == 0 || value as long? == 0L)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (value as int? == 1 || value as long? == 1L)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return defaultState;
        }
    }
}
