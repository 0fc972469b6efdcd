using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigProduct
    {
        int BuildNumber { get; set; }
        string ComponentId { get; }
        string CompVersion { get; set; }
        string CopyrightYear { get; set; }
        string InstallDate { get; set; }
        string InstallLocation { get; }
        ConfigInstallType InstallType { get; }
        bool IsPatch { get; set; }
        bool IsPilot { get; set; }
        string MachineName { get; }
        string MainVersion { get; }
        /// <summary>
        /// Renames the version that MainVersion reports; MainVersion has no setter.
        /// </summary>
        void RenameMainVersion(string newMainVersion);
        string ProductName { get; set; }
        string ProductNameWithVersion { get; }
        string ProductVersion { get; set; }
        void AddWorkstationWithWSInstallation(string computerName);
        IConfigKey GetAppSectionMachine(ConfigKeySection section);
        string[] GetWorkstationsWithWSInstallation();
        bool IsAvailable();
        bool IsSuccessfullyInstalled();
        void RemoveWorkstationWithWSInstallation(string computerName);
        /// <summary>
        /// Type and location are set together, matching the read-only properties InstallType and
        /// InstallLocation.
        /// </summary>
        void SetInstallType(ConfigInstallType installType, string installLocation);
        /// <summary>
        /// Returns an int comparing CompVersion with versionToCompare.
        /// </summary>
        int CompareCompVersion(string versionToCompare);
        void ThrowExceptionIfNoMainVersion();
        /// <summary>
        /// forceLocal and isWriteAccess choose which key comes back; bIgnoreErrors is passed only
        /// here, not to GetComponentOrPackageBaseKey.
        /// </summary>
        IConfigKey GetComponentOrPackageVersionBaseKey(bool forceLocal, bool isWriteAccess, bool bIgnoreErrors);
        IConfigKey GetComponentOrPackageBaseKey(bool forceLocal, bool isWriteAccess);
    }
}
