namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams
{
    /// <summary>
    /// Asks the storage configuration whether the process runs as a Windows service; a new
    /// configuration object is created on every call.
    /// </summary>
    static class IsInServiceContextSeam
    {
        public static  bool IsInServiceContext()
        {
            IConfigDataStorageConfiguration ccdbstorageconfiguration = new ConfigDataStorageConfiguration();
            return ccdbstorageconfiguration.IsInWindowsServiceContext;
        }
    }
}
