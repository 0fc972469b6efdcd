/*
 * Reads prefixed keys from the cached appSettings section. Every write goes through Change, which
 * opens the executable's configuration file, applies one edit to its appSettings collection, and
 * saves only modified sections. It then refreshes the cached section so the next GetValue sees the
 * new value.
 */
namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System.Configuration;
    using System.Linq;

    /// <summary>
    /// Filter settings kept locally in the application's configuration file (appSettings), used
    /// when no common settings service is there. Keys get the prefix "VGS.Filter.", so Clear only
    /// removes these.
    /// </summary>
    public class FilterSettings
    {
        private const string Prefix = "VGS.Filter.";

        public string GetValue(string key)
        {
            // Returns null for a key that was never set or was removed or cleared.
            return ConfigurationManager.AppSettings[Prefix + key];
        }

        public void SetValue(string key, string value)
        {
            Change(settings =>
            {
                // Removing first makes the stored value exactly the new one, whether or not the
                // key already existed.
                settings.Remove(Prefix + key);
                settings.Add(Prefix + key, value);
            });
        }

        public void Remove(string key)
        {
            Change(settings => settings.Remove(Prefix + key));
        }

        public void Clear()
        {
            Change(settings =>
            {
                // The prefix is matched ordinally and case-sensitively, so keys with a differently
                // cased prefix are kept.
                foreach (var key in settings.AllKeys.Where(k => k.StartsWith(Prefix, System.StringComparison.Ordinal)).ToList())
                {
                    settings.Remove(key);
                }
            });
        }

        private static void Change(System.Action<KeyValueConfigurationCollection> change)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            change(configuration.AppSettings.Settings);
            configuration.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, GetValue would keep returning the value cached before the
            // save.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
