using Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory;
using Torderel.ConfigDB.DataStorage;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams
{
    /// <summary>
    /// Change notifier for user storage, bound to a session-local named object.
    /// </summary>
    class DataEnvChangeNotifierUserSeam : StorageChangeNotification, IDataEnvCheckChangeUser
    {
        public DataEnvChangeNotifierUserSeam()
            : base(@"Local\CdbUpdateObject_UserStorageEx")
        { }

        public bool HasChanged
        {
            // The argument passed is true on every read.
            get { return base.HasChanged(true); }
        }

    }
}
