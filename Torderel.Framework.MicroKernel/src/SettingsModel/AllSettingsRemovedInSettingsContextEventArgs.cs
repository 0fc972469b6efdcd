using System;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Arguments of the AllSettingsRemovedInSettingsContextEventArgs-Event
    /// </summary>
    public sealed class AllSettingsRemovedInSettingsContextEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AllSettingsRemovedInSettingsContextEventArgs"/> class.
        /// </summary>
        /// <param name="settingsContextKey">Key of the settingscontext in which all settings were removed</param>
        public AllSettingsRemovedInSettingsContextEventArgs( string settingsContextKey )
        {
            // The key is stored as given, so null or empty is passed through unchanged.
            SettingsContextKey = settingsContextKey;
        }

        /// <summary>
        /// Gets or sets the settings context key of the settingscontext in which all settings were removed
        /// </summary>
        /// <value>
        /// The settings context key.
        /// </value>
        public string SettingsContextKey { get; set; }
    }
}
