using System;

namespace Torderel.ConfigDB.InternalSettings
{
    internal interface IInternalSettingsStorage : IDisposable
    {
        /// <summary>
        /// Returns false when there are no more settings, so callers loop until it does.
        /// </summary>
        bool ReadSettings(
            out string settingsName,
            out string settingsValue);

        string SettingsSource { get; }
    }
}
