using Torderel.VGS.BusinessCore.MainController.Data;
using Torderel.VGS.Services.Interface;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    public class Settings
    {
        public Settings(Torderel.Framework.WorkItemModel.WorkItem workItem)
        {
            this.workItem = workItem;
        }

        private FilterSettings FilterSettings
        {
            // The local store is created on first use, so it does not exist unless the local path
            // is used.
            get { return this.filterSettings ?? (this.filterSettings = new FilterSettings()); }
        }

        private ICommonSettingsManager CommonSettingsManager
        {
            get
            {
                // The lookup returns null if the work item, root or service is missing. In that
                // case it is tried again on every access, because null is never cached.
                return this.commonSettingsManager ??
                       (this.commonSettingsManager = this.workItem?.RootWorkItem?.Services?.Get<ICommonSettingsManager>());
            }
        }

        public void FlushSettings()
        {
            // With no shared service available, nothing is flushed.
            this.CommonSettingsManager?.FlushSettings();
        }

        public string ReadSetting(string settingsKey)
        {
            return this.ReadSetting(settingsKey, useCommonSettingsManager: true);
        }

        public void WriteSetting(string settingsKey, string value)
        {
            this.WriteSetting(settingsKey, value, useCommonSettingsManager: true);
        }

        public string ReadSetting(string settingsKey, bool useCommonSettingsManager)
        {
            // Without the service, reading falls back to the local filter settings. With the
            // service, a missing key returns null and does not fall back.
            if (useCommonSettingsManager && this.CommonSettingsManager != null)
            {
                if (this.CommonSettingsManager.GetSetting(settingsKey) != null)
                    return this.CommonSettingsManager.GetSetting(settingsKey).SettingValue;
            }
            else
            {
                // This also runs when the service was asked for but none could be obtained.
                return this.FilterSettings.GetValue(settingsKey);
            }

            return null;
        }

        public void WriteSetting(string settingsKey, string value, bool useCommonSettingsManager)
        {
            // Writing never falls back. With no service, a shared write is dropped.
            if (useCommonSettingsManager)
                this.CommonSettingsManager?.WriteSetting(settingsKey, value, false);
            else
                this.FilterSettings.SetValue(settingsKey, value);
        }

        /// <summary>
        /// Löscht alle FilterEinstellungen die in der FilterSettingsklasse als Static definiert sind aus der Locale App.Config
        /// </summary>
        public void ClearFilterSettings()
        {
            this.FilterSettings.Clear();
        }

        /// <summary>
        /// Löscht einen FilterSetting mit dem übergebenen Namen aus der Locale App.Config
        /// </summary>
        /// <param name="settingskey">
        /// Name des FilterSettings das gelöscht werden soll
        /// </param>
        public void RemoveFilterSetting(string settingskey)
        {
            this.FilterSettings.Remove(settingskey);
        }

        private readonly Torderel.Framework.WorkItemModel.WorkItem workItem;
        private ICommonSettingsManager commonSettingsManager;
        private FilterSettings filterSettings;
    }
}
