using System;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Arguments of the NewFallbackSettingsFound-Event
    /// </summary>
    public class NewFallbackSettingsFoundEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NewFallbackSettingsFoundEventArgs"/> class.
        /// </summary>
        public NewFallbackSettingsFoundEventArgs( string settingsContextKey, string settingsKey, ISettings settings, string fallbackSettingsContextKey, ISettings fallbackSettings )
        {
            // Only the treatment can change after construction; handlers set it to tell the raiser
            // what to do with the fallback settings.
            this.settingsContextKey = settingsContextKey;
            this.settingsKey = settingsKey;
            this.settings = settings;
            this.fallbackSettingsContextKey = fallbackSettingsContextKey;
            this.fallbackSettings = fallbackSettings;
        }

        /// <summary>
        /// Gets the fallback settings found.
        /// </summary>
        /// <value>The fallback settings.</value>
        public ISettings FallbackSettings
        {
            get { return fallbackSettings; }
        }

        /// <summary>
        /// Gets the fallback settings context key of the settings context where the fallback settings were found.
        /// </summary>
        /// <value>The fallback settings context key.</value>
        public string FallbackSettingsContextKey
        {
            get { return fallbackSettingsContextKey; }
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public ISettings Settings
        {
            get { return settings; }
        }

        /// <summary>
        /// Gets the key of the settings.
        /// </summary>
        /// <value>
        /// The settings key.
        /// </value>
        public string SettingsKey
        {
            get { return settingsKey; }
        }

        /// <summary>
        /// Gets the key of the settings context.
        /// </summary>
        /// <value>
        /// The settings context key.
        /// </value>
        public string SettingsContextKey
        {
            get { return settingsContextKey; }
        }

        /// <summary>
        /// What to do with the found settings.
        /// </summary>
        public NewFallbackSettingsFoundTreatment NewFallbackSettingsFoundTreatment
        {
            // Defaults to the first member of the enum until a handler sets it.
            get { return newFallbackSettingsFoundTreatment; }
            set { newFallbackSettingsFoundTreatment = value; }
        }

        /// <summary>
        /// Not readonly, because handlers of the event write it.
        /// </summary>
        private NewFallbackSettingsFoundTreatment newFallbackSettingsFoundTreatment;
        private readonly string settingsContextKey;
        private readonly string settingsKey;
        private readonly ISettings settings;
        private readonly string fallbackSettingsContextKey;
        private readonly ISettings fallbackSettings;
    }
}
