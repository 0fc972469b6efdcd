using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.Internal
{
    /// <summary>
    /// Diese interne Klasse bietet Methoden zum Arbeiten in der Datenbasis,
    /// wenn die alten Installationen von Configurationsmanagement-Programmen zum Zugriff verwendet werden.
    /// Methoden dieser Klasse dürfen nur verwendet werden, wenn noch nicht auf die Arbeitsweise 4.0 umgestellt worden ist.
    /// </summary>
    internal sealed class ConfigWorkstationInfo
    {
        /// <summary>
        /// Kontext des Aufrufers.
        /// </summary>
        private ConfigDBBase m_context;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigWorkstationInfo"/> class.
        /// </summary>
        /// <param name="callerContext">The caller context.</param>
        public ConfigWorkstationInfo(ConfigDBBase callerContext)
        {
            m_context = callerContext;
        }

        /// <summary>
        /// Ermittelt den Datenserver und dessen Freigabe für den aktuellen Mandanten, die für die Kanzleineuanlage verwendet werden
        /// sollen, im DNC-Format.
        /// </summary>
        public DatatypeDirPath DefaultDataServerAndShare
        {
            get
            {
                DatatypeDirPath defaultDataServerPath = null;

                // Nachsehen, ob der Eintrag "InstallInfos\\DefaultDataServers" überhaupt in der Kanzleirechnerinformations-Datenbasis existiert.
                IConfigKey localMachineEntryKey = new ConfigKey(m_context, string.Empty, ConfigKeyLocation.LocalMachine);

                // Returns null when the key is missing or no client id is stored there, so callers
                // must handle a null path.
                if (localMachineEntryKey.ExistsKey(CoWiConsts.DefaultDataServersSubKey))
                {
                    IConfigKey defaultDataServersKey = localMachineEntryKey.GetKey(CoWiConsts.DefaultDataServersSubKey);

                    // The default value of the DefaultDataServers key holds the current client id,
                    // which names the subkey to read next.
                    string currClientID = defaultDataServersKey.GetValueOrDefault(string.Empty);

                    if (!string.IsNullOrEmpty(currClientID))
                    {
                        string dataServerSubkey = currClientID;

                        IConfigKey defaultDataServerKey = defaultDataServersKey.GetKey(dataServerSubkey);

                        var dataServerEntry = defaultDataServerKey.GetEntry(CoWiConsts.DefaultDataServerEntry);

                        // Value.ToString() assumes the DefaultVolume entry exists under the client
                        // subkey; an absent entry is not guarded here.
                        string defaultDataServerString = dataServerEntry.Value.ToString();

                        defaultDataServerPath = new DatatypeDirPath(defaultDataServerString);
                    }
                }

                return defaultDataServerPath;
            }
        }

        /// <summary>
        /// Method specific consts for ConfigWS-Info DatabaseAccess.
        /// </summary>
        private static class CoWiConsts
        {
            /// <summary>
            /// The ConfigWS subtree for all default dataservers for all clients
            /// </summary>
            public const string DefaultDataServersSubKey = @"InstallInfos\DefaultDataServers";

            /// <summary>
            /// Current data server
            /// </summary>
            public const string DefaultDataServerEntry = "DefaultVolume";
        }
    }
}
