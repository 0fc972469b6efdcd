using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.ConfigDBComSlim {
    /// <summary>
    /// COM interface: the Guid and member order form the binary contract, so add members only at
    /// the end.
    /// </summary>
    [ComVisible (true)]
    [Guid ("C5734976-7C00-4208-A429-339E991F6FC0")]
    public interface ICdbTorderelDirectorySlimAx {
        #region Explicit DataPath Handling
        /// <summary>
        /// returns the absolute path for a drive letter from the registered DataPath of a dataCategory (without creating datapaths).
        /// </summary>
        /// <param name="driveLetter">The drive letter.</param>
        /// <param name="componentId">The component id.</param>
        /// <param name="dataCatName">Name of the data cat.</param>
        /// <returns>absolute path for a drive letter from the registered DataPath of a dataCategory</returns>
        string GetCompletePathForDrive (string driveLetter, string componentId, string dataCatName);

        /// <summary>
        /// Shortens the path if required.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>
        /// Path, shortened to TORDEREL conventions (e.g. removes the dush at the end or extracts share: part)
        /// </returns>
        string ShortenPathIfRequired (string path);

        /// <summary>
        /// Creates an available directory with UAC.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="dataCatName">Name of the data cat.</param>
        /// <param name="machine">The machine.</param>
        /// <param name="path">The path.</param>
        /// <param name="description">The description.</param>
        int CreateAvailableDirectoryWithUAC (string componentId, string dataCatName, string machine, string path, string description);

        /// <summary>
        /// Deletes the available directory if the given user has write access to its datapath entry; if not an error is returned.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="dataCatName">Name of the data cat.</param>
        /// <param name="machine">The machine.</param>
        /// <param name="internalIndex">The internal index.</param>
        void DeleteAvailableDirectoryWithUAC (string componentId, string dataCatName, string machine, int internalIndex);

        /// <summary>
        /// Returns the price id if available (otherwise an empty string); we need (app only developer) access to a price id here to find out whether the requested datapath already exist in ConfigDB; if no
        /// price id is available we assume there is no entry in ConfigDB. We will rightfully create a new dpid and thus fulfill the code blueprint.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="dataCategory">The data category.</param>
        /// <param name="machine">The machine.</param>
        /// <param name="internalIndex">The internal index.</param>
        /// <returns>Returns the price id if available (otherwise an empty string)</returns>
        string GetDpId (string componentId, string dataCategory, string machine, int internalIndex);
        #endregion

        #region Transparent DataPath Handling
        /// <summary>
        /// Gibt den Price f³r den angegebenen Datenpfad zur³ck / <para />
        /// Diese Methode betrachtet unbedingt nur den angegebenen Pfad, keine Serverpfade etc.., und versucht auf jeden Fall den Price zu Fund zu bringen.
        /// </summary>
        string GetDpIdByPath (string anyPath, string componentId, string dataCategory);

        /// <summary>
        /// Returns the requested datapath as machine independent absolute path.
        /// </summary>
        /// <param name="dpid">Id of the requested datapath.</param>
        /// <returns>Requested datapath as machine independent absolute path.</returns>
        string GetDatapathById (string dpid);
        #endregion


        #region Find DataPath Infos (without or with prices)

        /// <summary>
        /// The overload without recoverMode is the plain lookup; recoverMode selects the recovery
        /// behaviour.
        /// </summary>
        void GetDatapathInfos (string anyPath, string componentId, string dataCategory, out int index, out string machineName, out string dpid);

        void GetDatapathInfos (string anyPath, string componentId, string dataCategory, out int index, out string machineName, out string dpid,
            bool recoverMode);

        /// <summary>
        /// Same lookup, but with no dpid returned.
        /// </summary>
        void GetDatapathInfosWithoutDpId (string anyPath, string componentId, string dataCategory, out int index, out string machineName);

        #endregion
    }
}
