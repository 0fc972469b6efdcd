namespace Torderel.ConfigDB.QS
{
    /// <summary>
    /// Quality-assurance view of the configuration database: lets test tools reset the internal
    /// settings and clear the data path id cache of the running instance.
    /// </summary>
    internal interface IQsConfigDB
    {
        void ResetInternalSettings();

        void ClearDataPathIdCache();
    }
}
