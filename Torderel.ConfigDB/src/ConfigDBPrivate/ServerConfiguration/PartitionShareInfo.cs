using System.Collections.Generic;
using System.Text;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class PartitionShareInfo : IPartitionShareInfo
    {
        private string[] m_SubpathsToConfigDb;

        public PartitionShareInfo(string networkBasePath, string localBasePath, string[] subpathsToConfigDb)
        {
            // Subpath is set first because the SubpathsToConfigDB setter derives both full paths
            // from it.
            Subpath = string.Empty;
            NetworkBasePath = networkBasePath;
            LocalBasePath = localBasePath;
            // The full paths are computed from the base paths, so both base paths must be set
            // before this assignment.
            SubpathsToConfigDB = subpathsToConfigDb;
            AlternativePartitionShareInfos = new HashSet<IPartitionShareInfo>();
        }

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
            LocalFullPath = LocalBasePath + Subpath;
        }

        private void GenerateSubPath()
        {
            Subpath = string.Empty;
            if (m_SubpathsToConfigDb == null || m_SubpathsToConfigDb.Length == 0)
                return;

            var sb = new StringBuilder();
            // Iterates backwards because the array comes from Stack.ToArray, deepest folder first.
            // For example {"5350","5","3"} gives "\3\5\5350".
            for (var index = m_SubpathsToConfigDb.Length - 1; index >= 0 ; index--)
            {
                sb.Append("\\").Append(m_SubpathsToConfigDb[index]);
            }
            Subpath = sb.ToString();
        }

        public string LocalBasePath { get; private set; }
        public string Subpath { get; private set; }
        public string NetworkBasePath { get; private set; }
        public string LocalFullPath { get; private set; }
        public string NetworkFullPath { get; private set; }
        public HashSet<IPartitionShareInfo> AlternativePartitionShareInfos { get; private set; }
    }
}
