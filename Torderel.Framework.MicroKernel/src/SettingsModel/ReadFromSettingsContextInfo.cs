namespace Torderel.Framework.SettingsModel
{
    internal class ReadFromSettingsContextInfo
    {
        /// <summary>
        /// Pairs a context key with a revision number; both are fixed at construction.
        /// </summary>
        public ReadFromSettingsContextInfo(string settingsContextKey, int revision)
        {
            this.settingsContextKey = settingsContextKey;
            this.revision = revision;
        }

        public int Revision
        {
            get { return revision; }
        }

        public string SettingsContextKey
        {
            get { return settingsContextKey; }
        }

        private readonly string settingsContextKey;
        private readonly int revision;
    }
}
