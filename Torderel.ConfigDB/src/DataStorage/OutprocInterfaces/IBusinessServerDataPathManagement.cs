using System.Collections.Generic;
using System.ServiceModel;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces {
    /// <summary>
    /// Three DeleteDatapath overloads share one C# name, so each OperationContract gets its own
    /// Name; WCF rejects a contract with duplicate operation names, and renaming one breaks
    /// existing clients.
    /// </summary>
    [ServiceContract (Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public interface IBusinessServerDataPathManagement {
        #region Create

        /// <summary>
        /// The caller picks which fields to fill in the returned info through infoLevelRequired;
        /// fields outside that level are not guaranteed to be set.
        /// </summary>
        [OperationContract]
        BusinessServerDataPathInfo CreateDatapath (string compId, string dataCat, string unc, string description,
            DatapathInfoLevel infoLevelRequired, Dictionary<string, string> compContext);

        #endregion

        #region Read/Get

        /// <summary>
        /// infoProvided identifies the datapath by whatever fields the caller already knows, and
        /// infoLevelRequired names the fields to return.
        /// </summary>
        [OperationContract]
        BusinessServerDataPathInfo GetDatapathInfo (string compId, string dataCat, BusinessServerDataPathInfo infoProvided,
            DatapathInfoLevel infoLevelRequired);

        #endregion

        #region Delete

        [OperationContract (Name = "DeleteDatapath")]
        BusinessServerDataPathInfo DeleteDatapath (string compId, string dataCat, BusinessServerDataPathInfo infoProvided);

        /// <summary>
        /// Same as DeleteDatapath, with an added choice of whether the files on disk are removed
        /// too.
        /// </summary>
        [OperationContract (Name = "DeleteDatapathWhetherRemoveFiles")]
        BusinessServerDataPathInfo DeleteDatapath (string compId, string dataCat, bool removeFiles,
            BusinessServerDataPathInfo infoProvided);

        /// <summary>
        /// physAction and changeConfigDB let the physical action and the database change be
        /// requested separately.
        /// </summary>
        [OperationContract (Name = "DeleteDatapathWithPhyAction")]
        BusinessServerDataPathInfo DeleteDatapath (string compId, string dataCat, bool removeFiles,
            ConfigAvailDirRemovePhysAction physAction, bool changeConfigDB, BusinessServerDataPathInfo infoProvided);

        #endregion

        #region Update

        [OperationContract]
        BusinessServerDataPathInfo RenameDatapath (string compId, string dataCat, string newDirName,
            BusinessServerDataPathInfo infoProvided);

        /// <summary>
        /// Only the fields named in infoLevelToSet are written; the other fields of
        /// newBusinessServerDataPathInfo are not applied.
        /// </summary>
        [OperationContract]
        BusinessServerDataPathInfo SetDatapathInfo (string compId, string dataCat, BusinessServerDataPathInfo newBusinessServerDataPathInfo,
            DatapathInfoLevel infoLevelToSet);

        /// <summary>
        /// filesToIgnore lists files left out of the copy to newPath; changeConfigDB decides
        /// whether the stored entry is updated as well.
        /// </summary>
        [OperationContract]
        BusinessServerDataPathInfo ChangeDatapath (string compId, string dataCat, BusinessServerDataPathInfo infoProvided,
            string newPath, string[] filesToIgnore, ConfigAvailDirCopyPhysAction physAction, bool changeConfigDB);

        #endregion

        #region Other

        [OperationContract]
        void ClearHighLevelCaches ();

        #endregion

    }
}
