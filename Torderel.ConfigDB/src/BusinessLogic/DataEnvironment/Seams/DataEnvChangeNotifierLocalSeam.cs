using Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory;
using Torderel.ConfigDB.DataStorage;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams
{
    /// <summary>
    /// Change notifier for local storage, bound to a machine-wide named object, that also compares
    /// the install fingerprint.
    /// </summary>
    class DataEnvChangeNotifierLocalSeam : StorageChangeNotification, IDataEnvCheckChangeLocal
    {
        private string _fingerPrint;

        public DataEnvChangeNotifierLocalSeam()
            : base(@"Global\CdbUpdateObject_LocalStorage")
        {
            // The fingerprint at construction is the baseline for the first comparison.
            _fingerPrint = ConfigDBFactory.CreateConfigDBInstance().GetInstallFingerPrint();
        }

        public bool HasChanged
        {
            get
            {
                // Short-circuit: the fingerprint is only read, and its baseline updated, when the
                // base notifier reports a change.
                return base.HasChanged(true) && FingerPrintChanged;
            }
        }

        private bool FingerPrintChanged
        {
            get
            {
                var currentFingerPrint = ConfigDBFactory.CreateConfigDBInstance().GetInstallFingerPrint();
                var changed = _fingerPrint != currentFingerPrint;
                if (changed)
                {
                    // The stored fingerprint is updated so the same change is reported only once.
                    _fingerPrint = currentFingerPrint;
                }
                return changed;
            }
        }

    }
}
