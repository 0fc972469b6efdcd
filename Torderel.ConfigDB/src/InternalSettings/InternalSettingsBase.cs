using System.Collections.Generic;

namespace Torderel.ConfigDB.InternalSettings
{
    /// <summary>
    /// Settings are loaded once, in the constructor. A later value for the same name replaces an
    /// earlier one.
    /// </summary>
    internal class InternalSettingsBase
    {
        private Dictionary<string, string> internalSettingsDataBase;
        private object lockObject = new object();

        public InternalSettingsBase()
        {
            this.Init();
        }

        protected Dictionary<string, string> InternalSettingsDataBase
        {
            // The dictionary is created on first access, so Init's reset to null yields a fresh,
            // empty store.
            get => this.internalSettingsDataBase ?? (this.internalSettingsDataBase = new Dictionary<string, string>());

            set => this.internalSettingsDataBase = value;
        }

        protected void Init()
        {
            this.internalSettingsDataBase = null;

            InternalSettingsBase.FillWithDefaultValues();

            InternalSettingsFactory factory = new InternalSettingsFactory();
            IInternalSettingsStorage storage = factory.GetInternalSettingsStorage();
            if (storage != null)
            {
                // The storage is disposed once reading ends, even if a read throws.
                using (storage)
                {
                    string setting, val;
                    while (storage.ReadSettings(out setting, out val))
                    {
                        this.Add(setting, val);
                    }

                    // Set only when a storage exists. Otherwise it stays null.
                    this.SettingsSource = storage.SettingsSource;
                }
            }
        }

        public string SettingsSource { get; private set; }

        public bool HasSetting(string settingsName)
        {
            if (this.InternalSettingsDataBase.ContainsKey(settingsName))
            {
                return true;
            }

            return false;
        }

        private static void FillWithDefaultValues()
        {
        }

        private void Add(string settingsName, string settingsValue)
        {
            // The remove-then-add sequence is locked so that duplicate names overwrite instead of
            // throwing.
            lock (this.lockObject)
            {
                if (this.InternalSettingsDataBase.ContainsKey(settingsName))
                {
                    this.InternalSettingsDataBase.Remove(settingsName);
                }

                this.InternalSettingsDataBase.Add(settingsName, settingsValue);
            }
        }
    }
}
