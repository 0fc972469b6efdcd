using System;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Arguments of the SettingsContextFlushedEventArgs-Event
    /// </summary>
    public sealed class SettingsContextFlushedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContextFlushedEventArgs"/> class.
        /// </summary>
        /// <param name="settingsContextKey">Key of the settingscontext being flushed</param>
        public SettingsContextFlushedEventArgs( string settingsContextKey )
        {
            // The key is stored as given, so null or empty is passed through unchanged.
            SettingsContextKey = settingsContextKey;
        }

        /// <summary>
        /// Gets or sets the settings context key of the settingscontext being flushed
        /// </summary>
        /// <value>
        /// The settings context key.
        /// </value>
        public string SettingsContextKey { get; set; }
    }
}
