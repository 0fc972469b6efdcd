namespace Torderel.ConfigDB.InternalSettings
{
    internal class InternalSettingsFactory
    {
        /// <summary>
        /// Always returns a new SimpleSettingsStorage, never null.
        /// </summary>
        public IInternalSettingsStorage GetInternalSettingsStorage()
        {
            return new SimpleSettingsStorage();
        }
    }
}
