using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Microsoft.Win32;
using System.IO;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class ConfigHiddenCentralConfigurationPartition : ConfigHiddenPartitionConfiguration
    {
        private const string CentralConfigurationFolderName = "CentralConfigurationData";

        public ConfigHiddenCentralConfigurationPartition()
            : base("$HCC$")
        {
            var pathLocalView = GetHiddenCentralConfigurationPath();
            PathLocalView = pathLocalView;
        }

        /// <summary>
        /// The data path of B0001502 is preferred. Only when it is empty is the fallback from the
        /// internal settings used, and that folder is created if it does not exist.
        /// </summary>
        public static string GetHiddenCentralConfigurationPath()
        {
            var path2UseFromDatapath = GetTheHiddenPath2UseFromDatapath();
            if (string.IsNullOrEmpty(path2UseFromDatapath))
            {
                // Erstmal für die ConfigDB-Server in der GTM (abhängig von Setting in GTM)
                path2UseFromDatapath = InternalSettingsTyped.GetTypedInternalSettings()
                                                            .GtmRemoteServiceHiddenCentralConfigurationFallBackPath;
                // If the fallback setting is null or empty, the path is relative to the current
                // directory.
                path2UseFromDatapath = Path.Combine(path2UseFromDatapath, CentralConfigurationFolderName);

                if (!Directory.Exists(path2UseFromDatapath))
                    TorderelSecureDirectory.Create(path2UseFromDatapath);
            }

            return path2UseFromDatapath;
        }

        private static string GetTheHiddenPath2UseFromDatapath()
        {
            var b1502Datapath = GetB0001502InstallationDataPath();
            if (!string.IsNullOrEmpty(b1502Datapath))
                b1502Datapath = Path.Combine(b1502Datapath, CentralConfigurationFolderName);
            return b1502Datapath;
        }

        private static string _b1502DataPath = null;

        /// <summary>
        /// The result is cached only when it is not empty. An empty result is therefore looked up
        /// again on every call.
        /// </summary>
        public static string GetB0001502InstallationDataPath()
        {
            // Wegen Performance -> schon mal wer geholt?
            if (!string.IsNullOrEmpty(_b1502DataPath))
                return _b1502DataPath;

            var datapath = string.Empty;
            try
            {
                // B0001502 Data category Data
                var b1502Data = ConfigDBFactory.CreateConfigDBInstance().GetComponent("B0001502").GetDataCategory("Data");
                if (b1502Data != null && b1502Data.HasInstallDirectorySetting)
                {
                    var installDirectory = b1502Data.GetInstallDirectory();
                    // Only an install directory with no machine name is taken, meaning a local
                    // one; a directory on another machine leaves the path empty.
                    if (string.IsNullOrEmpty(installDirectory.MachineName))
                    {
                        datapath = installDirectory.Path;
                    }
                }
            }
            catch
            {}

            _b1502DataPath = datapath;
            return datapath;
        }

        protected override bool HasReadRightsForUser(string userSid)
        {
            return HiddenCentralConfigurationSecurityAccessProviders.SecurityAccessProviderFactory.GetSap()
                                                                                  .HasReadableRightForUser(userSid);
        }

        protected override bool HasWriteRightsForUser(string userSid)
        {
            return HiddenCentralConfigurationSecurityAccessProviders.SecurityAccessProviderFactory.GetSap()
                                                                                  .HasWrittableRightForUser(userSid);
        }
    }
}
