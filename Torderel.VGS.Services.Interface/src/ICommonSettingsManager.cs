using Torderel.VGS.Data;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Reads and writes settings by key. The keys used across the tool are collected in
    /// SettingsKeys.
    /// </summary>
    public interface ICommonSettingsManager
    {
        #region Methods

        ISetting GetSetting(string key);

        ISettingList GetSettings();

        /// <summary>
        /// The isGlobal flag picks the scope the value is written to.
        /// </summary>
        void WriteSetting(string key, string value, bool isGlobal);

        void FlushSettings();

        /// <summary>
        /// Reloads the settings from their store.
        /// </summary>
        void ReloadSettings();

        #endregion Methods
    }
}
