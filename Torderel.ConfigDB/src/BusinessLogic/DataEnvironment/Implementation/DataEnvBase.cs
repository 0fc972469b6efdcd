using System;
using System.Collections.Generic;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Common state for all environment kinds: the serialized string "&lt;id&gt;::&lt;dirIds&gt;"
    /// and the id taken from its first part.
    /// </summary>
    internal abstract class DataEnvBase : IConfigDataEnvironment
    {
        /// <summary>
        ///     Verzeichnis für gegebene DataEnv-gültige ComponentID / DataCategory Kombination
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="datacategory"></param>
        /// <returns></returns>
        public abstract IConfigAvailableDirectory GetDatapath(string componentId, string datacategory);

        /// <summary>
        ///     Liste der Verzeichnisse der Datenumgebung erzeugen oder abrufen
        ///     (mglw. beim ersten Mal je nach Typ noch Datapathes bzgl. der
        ///     Komponenten/Datenkategorien aktiv ermitteln)
        /// </summary>
        /// <returns>Array der IConfigAvailableDirectory der Datenumgebung</returns>
        public abstract IConfigAvailableDirectory[] GetDatapathes();

        /// <summary>
        ///     intersect einer Serversicht mit der physikalischen Realität, nur netzwerkfähige Daten
        /// </summary>
        /// <returns>neue, gefilterte DU</returns>
        public abstract IConfigDataEnvironment FilterNetworkOnly();

        /// <summary>
        ///     intersect einer Serversicht mit der physikalischen Realität, nur nicht-netzwerkfähige Daten
        /// </summary>
        /// <returns>neue, gefilterte DU</returns>
        public abstract IConfigDataEnvironment FilterLocalOnly();

        /// <summary>
        ///     DataEnv serialisieren
        /// </summary>
        /// <returns></returns>
        public abstract string ConvertToSerializedDataEnv();


        /// <summary>
        ///     Pfad für eine definierte Kombination von Komponente/Datenkategorie raus suchen
        /// </summary>
        /// <param name="componentDataCat"> Komponente/Datenkategorie </param>
        /// <returns> Pfad und ggf. Exception in DataEnvDataPath verpackt </returns>
        internal abstract DataEnvDataPath DeterminePathReference(DataEnvCompCat componentDataCat);

        /// <summary>
        ///     Liste der Komponente/Datenkategorie-Kombinationen
        /// </summary>
        /// <returns></returns>
        internal abstract IEnumerable<DataEnvCompCat> GetDataEnvironmentComponents();

        protected DataEnvBase(DataEnvironmentType environmentType)
        {
            DataEnvironmentType = environmentType;
        }

        protected DataEnvironmentType DataEnvironmentType { get; private set; }
        /// <summary>
        /// Expected to contain exactly one "::"; otherwise Id resolves to null.
        /// </summary>
        protected string SerializedDataEnvironment { get; set; }

        /// <summary>
        /// Returns a fresh instance from the factory on each call.
        /// </summary>
        protected IConfigDB GetConfigDb()
        {
            return ConfigDBFactory.CreateConfigDBInstance();
        }


        protected string InternalDuId { get; set; }

        /// <summary>
        /// Derived lazily from SerializedDataEnvironment; stays null and is re-evaluated on every
        /// read while that string is null, blank or malformed.
        /// </summary>
        public virtual string Id
        {
            get
            {
                if (InternalDuId == null)
                {
                    InternalDuId = DuId.ExtractDuIdFromSerializedDataEnv(SerializedDataEnvironment);
                }
                return InternalDuId;
            }
        }

        public string DisplayName { get; set; }
    }  // DataEnvBase
}
