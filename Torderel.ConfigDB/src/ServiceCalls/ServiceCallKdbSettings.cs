using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Ermittelt alle Settings, die aktuell von KonfigDB geladen sind. Diese stehen aus auch durch dies
    /// BL-ServiceCalls: CurrentStorage-Namespace mit dem Pfad direkt unter den Namen der
    /// Settings: z.B.: CoDB/DataStorage/CurrentStorageType statt CoDB.DataStorage.CurrentStorageType
    /// </summary>
    [ServiceCall("Ermittelt alle internen Einstellungen der KonfigDB-Pro")]
    internal class ServiceCallKdbSettings : ServiceCallBase, IServiceCall
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ServiceCallKdbSettings()
        {
            // Starts empty, so callers get an empty list rather than null when no settings are
            // added.
            GenericProperties = new List<GenericSettingInfo>();
        }

        /// <summary>
        /// Alle Settings-Properties als Strings
        /// </summary>
        [ServiceCallOutParam("Alle Settings generisch")]
        public List<GenericSettingInfo> GenericProperties { get; set; }

        /// <summary>
        /// Pfad zur Settings-Datei, die von der aktuellen CoDB-Instanz benutzt wird.
        /// </summary>
        [ServiceCallOutParam("Pfad zur Settings-Datei, die von der aktuellen Instanz benutzt wird.")]
        public string CurrentSettingsFilePath { get; set; }

        /// <summary>
        /// Generischer Setting Bundle mit Name, Type und Value
        /// </summary>
        internal class GenericSettingInfo
        {
            /// <summary>
            /// Name des Properties
            /// </summary>
            [ServiceCallOutParam("Name des Properties")]
            public string PropName { get; set; }

            /// <summary>
            /// Typ des Properties
            /// </summary>
            [ServiceCallOutParam("Typ des Properties")]
            public string PropType { get; set; }

            /// <summary>
            /// Der Wert des Properties
            /// </summary>
            [ServiceCallOutParam("Wert des Properties")]
            public string PropValue { get; set; }

            /// <summary>
            /// Die Beschreibung des Properties
            /// </summary>
            [ServiceCallOutParam("Beschreibung des Properties")]
            public string PropDescription { get; set; }
        }
    }
}
