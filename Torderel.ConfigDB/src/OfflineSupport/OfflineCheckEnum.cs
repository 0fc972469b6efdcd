namespace Torderel.ConfigDB.OfflineSupport
{
    public enum OfflineCheckEnum
    {
        /// <summary>
        /// Same numbering as IsOfflineEnum, so converting between the two by value keeps the
        /// meaning.
        /// </summary>
        Machine_OFFLINE   = 0,
        Machine_ONLINE    = 1,
        Cannot_DECIDE     = 2,
        NO_OFFLINE_CHECK  = 3,
        Config_OFFLINE    = 4
    }
}
