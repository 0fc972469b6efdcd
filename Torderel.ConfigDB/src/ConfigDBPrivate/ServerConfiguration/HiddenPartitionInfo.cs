using System.Collections.Generic;
using System.Text;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class HiddenPartitionInfo : IPartitionShareInfo
    {
        private string[] m_SubpathsToConfigDb;
        /// <summary>
        /// The local path always points to this folder under the B0001502 data path, whatever
        /// subpaths were found on the network.
        /// </summary>
        private const string hiddenServerConfigDBFolderName = "ServerConfigDBData";
        private static string b1502DataPath;

        public HiddenPartitionInfo(string networkBasePath, string[] subpathsToConfigDb, HashSet<IPartitionShareInfo> alternativePartitionShareInfos)
        {
            Subpath = string.Empty;
            NetworkBasePath = networkBasePath;
            // Must come before SubpathsToConfigDB, whose setter uses LocalBasePath.
            LocalBasePath = GetB0001502InstallationDataPath();
            SubpathsToConfigDB = subpathsToConfigDb;
            this.AlternativePartitionShareInfos = alternativePartitionShareInfos;
        }

        public string LocalBasePath { get; private set; }
        public string Subpath { get; private set; }
        public string NetworkBasePath { get; private set; }
        public string LocalFullPath { get; private set; }
        public string NetworkFullPath { get; private set; }
        public HashSet<IPartitionShareInfo> AlternativePartitionShareInfos { get; }

        public string[] SubpathsToConfigDB
        {
            private set
            {
                m_SubpathsToConfigDb = value;
                GenerateSubPath();
                GenerateLocalFullPath();
                GenerateNetworkFullPath();
            }

            get
            {
                return m_SubpathsToConfigDb;
            }
        }

        private void GenerateNetworkFullPath()
        {
            NetworkFullPath = NetworkBasePath + Subpath;
        }

        private void GenerateLocalFullPath()
        {
            LocalFullPath = LocalBasePath + "\\" + hiddenServerConfigDBFolderName;
        }

        private void GenerateSubPath()
        {
            Subpath = string.Empty;
            if (m_SubpathsToConfigDb == null || m_SubpathsToConfigDb.Length == 0)
                return;

            var sb = new StringBuilder();
            for (var index = m_SubpathsToConfigDb.Length - 1; index >= 0; index--)
            {
                sb.Append("\\").Append(m_SubpathsToConfigDb[index]);
            }
            Subpath = sb.ToString();
        }

        /// <summary>
        /// Only a non-empty path is cached, so a failed or empty lookup is tried again on the next
        /// call. The static field is not locked, and concurrent callers may each run the lookup.
        /// </summary>
        public static string GetB0001502InstallationDataPath()
        {
            //if it is chached the return it
            if (!string.IsNullOrEmpty(b1502DataPath))
                return b1502DataPath;

            //if not, then check if the installation data is changed and use it, e.g. on virtualization
            string path = string.Empty;
            try
            {
                var iCompPrivate = ConfigDBFactory.CreateConfigDBInstance().GetComponent("B0001502");
                var iDataCategoryPrivate = iCompPrivate.GetDataCategory("Data");
                if (iDataCategoryPrivate != null && iDataCategoryPrivate.HasInstallDirectorySetting)
                {
                    var iInstallDir = iDataCategoryPrivate.GetInstallDirectory();
                    // Only an install directory that has no machine name, meaning a local one, is
                    // used; otherwise the result stays empty.
                    if (string.IsNullOrEmpty(iInstallDir.MachineName))
                        path = iInstallDir.Path;
                }
            }
            catch { }
            //B0001502 not available or and B0001502-InstallDir setting not available or System.ComponentModel.Win32Exception happend (beacuase of some .NET environment problems)

            b1502DataPath = path;
            return path;
        }
    }
}
