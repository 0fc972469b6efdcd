using System;

namespace Torderel.Ixrenex.VVpro.Interface.TempFolderManager
{
    /// <summary>
    /// Use this object to create and delete a unique folder for VVpro
    /// </summary>
    public interface IEuvvTempFolderManager
    {

        /// <summary>
        /// Creates a unique temporary folder for the use in VVpro
        /// </summary>
        /// <returns>Object that encapsulates the path to created folder</returns>
        IEuvvTempFolder CreateTempFolder();

        /// <summary>
        /// Deletes one temporary folder
        /// </summary>
        /// <param name="tempFolderToDelete">Unique folder object that should be deleted</param>
        /// <returns>Returns True when the folder delete was good or folder was not found => no error. Returns false on exception.</returns>
        bool DeleteTempFolder(IEuvvTempFolder tempFolderToDelete);


        /// <summary>
        /// Deletes all temporary folders
        /// </summary>
        /// <returns>Returns True when the folder delete was good or the folder could be deleted => no error. Returns false on exception.</returns>
        bool DeleteAllTempFolders();

        /// <summary>
        /// Deletes the main temp folder of EUVV and my subfolders
        /// </summary>
        /// <param name="componentId">SoftwareId of EUVV</param>
        /// <param name="centralClientNumber">ClientID/CCN</param>
        /// <param name="year">Year to select the correct VAT return eras temp folder.</param>
        bool DeleteEuvvMainTempFolder(string componentId, string centralClientNumber, string year);
    }
}
