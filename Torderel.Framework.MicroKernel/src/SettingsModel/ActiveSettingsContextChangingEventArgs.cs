using Torderel.Framework.Diagnostics;
using System.ComponentModel;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Arguments of the ActiveSettingsContextChanging-Event
    /// </summary>
    public class ActiveSettingsContextChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveSettingsContextChangingEventArgs"/> class.
        /// </summary>
        public ActiveSettingsContextChangingEventArgs( string fromSettingsContextKey,  string toSettingsContextKey )
            : base( false )
        {
            // The base call passes false, so the change starts out not cancelled; handlers set
            // Cancel to veto it.
            FromSettingsContextKey = fromSettingsContextKey;
            ToSettingsContextKey = toSettingsContextKey;
        }

        /// <summary>
        /// Gets the current active settings context key.
        /// </summary>
        /// <value>
        /// Settings context key.
        /// </value>
        public string FromSettingsContextKey
        {
            // Null when no settings context was active before the change.
            [CanBeNull]
            get { return fromSettingsContextKey; }
            private set { fromSettingsContextKey = value; }
        }

        /// <summary>
        /// Gets the settings context key of the settings context that will become active.
        /// </summary>
        /// <value>
        /// Settings context key.
        /// </value>
        public string ToSettingsContextKey { get; private set; }

        private string fromSettingsContextKey;
    }
}
