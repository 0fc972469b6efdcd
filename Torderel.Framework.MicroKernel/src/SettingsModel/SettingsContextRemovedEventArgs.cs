using System;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Arguments of the SettingsContextRemovedEventArgs-Event
    /// </summary>
    public sealed class SettingsContextRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContextRemovedEventArgs"/> class.
        /// </summary>
        /// <param name="settingsContextKey">Key of the settingscontext being removed</param>
        public SettingsContextRemovedEventArgs( string settingsContextKey )
        {
            // The key is stored as given, so null or empty is passed through unchanged.
            SettingsContextKey = settingsContextKey;
        }

        /// <summary>
        /// Gets or sets the settings context key of the settingscontext being removed
        /// </summary>
        /// <value>
        /// The settings context key.
        /// </value>
        public string SettingsContextKey { get; set; }
    }
}
