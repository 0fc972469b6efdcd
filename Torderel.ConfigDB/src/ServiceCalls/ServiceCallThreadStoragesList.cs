using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Ermittelt alle threadspezifischen Storages
    /// </summary>
    [ServiceCall("Ermittelt alle threadspezifischen Storages")]
    internal class ServiceCallThreadStoragesList : ServiceCallBase, IServiceCall
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ServiceCallThreadStoragesList()
        {
            // Starts empty, so callers get an empty dictionary rather than null when nothing is
            // added.
            ListOfCurrentStorages = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Liste der ermittelten threadspezifischen Storages
        /// </summary>
        [ServiceCallOutParam("Liste aller ermittelten threadspezifischen Storages")]
        public Dictionary<string, List<string>> ListOfCurrentStorages { get; set; }
    }
}
