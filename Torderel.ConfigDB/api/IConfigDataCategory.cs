/*
 * Declares what a data category of a component can do with its directories. It creates, checks,
 * changes, deletes, selects, deselects and activates available directories. It manages the install
 * directory, can repair it from a template, and holds limits on path length and description
 * length. Errors from the description-length check return through an out parameter. Several limits
 * have an Exist companion so callers can tell "not set" apart from a value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigDataCategory
    {
        IConfigAvailableDirectory CreateAvailableDirectory(string datapathToCreate, string descriptionOfDatapathToCreate);
        /// <summary>
        /// Gives no return value; the outcome is only in outConfigError.
        /// </summary>
        void CheckMaxDescriptionLength(string description, string path, out IConfigDBError outConfigError);
        /// <summary>
        /// Returns the directory after the change. physAction chooses what happens with the files,
        /// filesToIgnore lists files left out, and changeConfigDB says whether the database entry
        /// is updated too.
        /// </summary>
        IConfigAvailableDirectory ChangeAvailableDirectory(IConfigAvailableDirectory availDir, string newPath, string[] filesToIgnore, ConfigAvailDirCopyPhysAction physAction, bool changeConfigDB);
        string GetCorrectDataPath(IConfigAvailableDirectory availDir, string oldInstallDir, string newInstallUserDir);
        /// <summary>
        /// Three overloads: without removeFiles, with it, and with a physical action plus the
        /// choice whether to change the configuration database.
        /// </summary>
        void DeleteAvailableDirectory(IConfigAvailableDirectory availDir, bool removeFiles);
        void DeleteAvailableDirectory(IConfigAvailableDirectory availDir);
        void DeleteAvailableDirectory(IConfigAvailableDirectory availDir, bool removeFiles, ConfigAvailDirRemovePhysAction physAction, bool changeConfigDB);
        void Deselect(IConfigSelectedDirectory selDir);
        IConfigAvailableDirectory GetActiveDirectory();
        /// <summary>
        /// Works on a selected directory, which is the result of Select; Deselect reverses it.
        /// </summary>
        void Activate(IConfigSelectedDirectory selectedDirectory);
        IConfigSelectedDirectory[] GetSelectedDirectories();
        IConfigSelectedDirectory Select(IConfigAvailableDirectory availDir);
        string MainVersion { get; }
        ConfigDataCategoryAttributes Attributes { get; set; }
        string CompletePath { get; }
        string ComponentId { get; }
        string Description { get; set; }
        string FixedPathPart { get; set; }
        string MachineName { get; }
        int MaxDataPathLength { get; set; }
        int MaxDescription { get; set; }
        string Name { get; }
        string SubPathPart { get; set; }
        bool IsAvailable();
        IConfigAvailableDirectory CheckAvailableDirectory(string path);
        IConfigAvailableDirectory[] GetAvailableDirectories();
        void SetInstallDirectory(IConfigAvailableDirectory theNewInstallDir);
        IConfigAvailableDirectory GetInstallDirectory();
        /// <summary>
        /// Unlike GetInstallDirectory, this takes a path template used for the repair.
        /// </summary>
        IConfigAvailableDirectory GetInstallDirectoryWithRepair(string pathTemplate);
        /// <summary>
        /// Tells whether MaxDataPathLength is set, so the value is read only when it exists.
        /// </summary>
        bool ExistMaxDataPathLength { get; }
        bool ExistMaxDescriptionLength { get; }
        bool HasInstallDirectorySetting { get; }
        IConfigAvailableDirectory GetAvailableDirectory(string dncPath);
        bool DataCategoryExist { get; }
        bool IsRemoteProxyRequired(string machine);
    }
}
