using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Factories;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class ConfigPartitionConfiguration : IConfigPartitionConfiguration
    {
        public ConfigPartitionConfiguration(IConfigServerConfiguration context, string partitionName
            , IPartitionShareInfo partitionShareInfo)
        {
            ContextServerConfiguration = context;
            Name = partitionName;

            ConfigDBPathLocalView = partitionShareInfo.LocalFullPath;
            ConfigDBPathShareLocalView = ConfigDBPathLocalView;
            // With the legacy layout, all paths point into the configdb subfolder. With the hidden
            // layout, the local path is the share root itself.
            if (!InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceUseHiddenServerConfigDB)
            {
                ConfigDBPathLocalView = partitionShareInfo.LocalFullPath + @"\configdb";
                ConfigDBPathShareLocalView = ConfigDBPathLocalView;
                AlternativeConfigDBPathNetworkViews = GenerateAlternativeConfigDbPathNetworkViews(partitionShareInfo.AlternativePartitionShareInfos);
            }
            else
            {
                // Wenn das Setting für Hidden ist, dann sind die Alternative Paths die normalen Freigaben-Namen
                // Darum müssen wir die \configdb anhängen!
                var infos = partitionShareInfo.AlternativePartitionShareInfos.ToArray();
                // Under the hidden layout, the share path and the alternative views come from the
                // legacy share only when there is exactly one alternative. Otherwise
                // AlternativeConfigDBPathNetworkViews stays null.
                if (infos.Length == 1)
                {
                    ConfigDBPathShareLocalView = infos[0].LocalFullPath + @"\configdb";
                    AlternativeConfigDBPathNetworkViews =
                        GenerateAlternativeConfigDbPathNetworkViews(infos[0].AlternativePartitionShareInfos);
                }
            }
            
            // The network view always ends in \configdb, whatever the layout, for example
            // \\SRV01\share\configdb.
            ConfigDBPathNetworkView = @"\\" + SystemHelpers.MachineNameCached + @"\" +
                                      partitionShareInfo.NetworkFullPath + @"\configdb";
            ConfigDBShareName = partitionShareInfo.NetworkBasePath;
            VirtualPathConfigDB = ConfigDBPathNetworkView;
            VirtualPathCentralConfiguration = ConfigHiddenPartitionConfiguration.BuildVirtualPath(partitionName);
        }

        private static IEnumerable<string> GenerateAlternativeConfigDbPathNetworkViews(
            HashSet<IPartitionShareInfo> alternativePartitionShareInfos)
        {
            var alternativeConfigDbPathNetworkViews = new List<string>();
            foreach (var partitionShareInfo in alternativePartitionShareInfos)
            {
                alternativeConfigDbPathNetworkViews.Add(@"\\" + SystemHelpers.MachineNameCached + @"\" +
                                                        partitionShareInfo.NetworkFullPath + @"\configdb");
            }
            return alternativeConfigDbPathNetworkViews;
        }

        public IConfigServerConfiguration ContextServerConfiguration { get; private set; }

        public string ConfigDBPathLocalView { get; private set; }

        public string ConfigDBPathShareLocalView { get; private set; }

        public string ConfigDBPathNetworkView { get; private set; }

        public string ConfigDBShareName { get; private set; }

        public string VirtualPathConfigDB { get; private set; }
        
        public string VirtualPathCentralConfiguration { get; private set; }

        public IEnumerable<string> AlternativeConfigDBPathNetworkViews { get; private set; }

        public IAccessCheckProvider[] AccessCheckProviders
        {
            get
            {
                var partitionInfos = new ConfigPartitionConfigurations.PartitionInfos
                {
                    Server = SystemHelpers.MachineNameCached,
                    ConfigDBPathLocalView = ConfigDBPathLocalView,
                    ConfigDBPathNetworkView = ConfigDBPathNetworkView,
                    ConfigDBShareName = ConfigDBShareName
                };
                return SecurityAccessCheckProviderFactory.GetProviders(partitionInfos);
            }
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return ConfigDBPathLocalView;
        }

        /// <summary>
        /// Uses the same three fields as Equals, so equal objects give equal hash codes. Adding the
        /// hashes can overflow, which wraps around without an error in an unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return ConfigDBPathLocalView.GetHashCode() + ConfigDBPathNetworkView.GetHashCode() + Name.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj == this)
                return true;
            var configPartitionConfiguration = obj as ConfigPartitionConfiguration;
            if (configPartitionConfiguration == null)
                return false;

            // The comparison is ordinal and case-sensitive, so paths that differ only in case
            // count as different partitions.
            if (!ConfigDBPathLocalView.Equals(configPartitionConfiguration.ConfigDBPathLocalView))
                return false;

            if (!ConfigDBPathNetworkView.Equals(configPartitionConfiguration.ConfigDBPathNetworkView))
                return false;

            if (!Name.Equals(configPartitionConfiguration.Name))
                return false;

            return true;
        }

        /// <returns>-1, wenn CentralConfiguration überhaupt nicht vorhanden ist. Andernfalls Wert >= 0 </returns>
        public int GetCentralConfigurationDataWeight()
        {
            int weight = -1;
            try
            {
                var hashDbPath = System.IO.Path.Combine(CentralConfigurationPathLocalView, "_version.fvt");
                if (System.IO.File.Exists(hashDbPath))
                {
                    var versionFileAccess = new ReaderWriterLockWrapperVersionFvt(hashDbPath, 30);
                    var databaseInfo = versionFileAccess.AquireReadDatabaseInfoWithExceptionOnTimeout();
                    var streamInfo = databaseInfo.GetStreamInfo("centralinventory", true);
                    if (streamInfo != null)
                        weight = streamInfo.WriteCounter;
                }
            }
            catch
            {}
            return weight;
        }

        public string CentralConfigurationPathLocalView
        {
            get
            {
                string centralConfigurationFolderName = "CentralConfiguration";
                return System.IO.Path.Combine(ConfigDBPathLocalView,
                    centralConfigurationFolderName);
            }
        }

        /// <summary>
        /// Ermittelt Liste der Trustees für einem ConfigDB-Share
        /// </summary>
        public IConfigPartitionTrustee[] GetTrustees()
        {
            // Each access to AccessCheckProviders builds a new provider array through the factory.
            if (this.AccessCheckProviders.Length == 1)
            {
                return this.AccessCheckProviders[0].GetTrustees();
            }

            // With several providers, only trustees returned by all of them are kept. This depends
            // on how trustees implement equality. With no providers, the result is empty.
            HashSet<IConfigPartitionTrustee> trustees = new HashSet<IConfigPartitionTrustee>();
            for (int i = 0; i < this.AccessCheckProviders.Length; i++)
            {
                IAccessCheckProvider provider = this.AccessCheckProviders[i];
                IConfigPartitionTrustee[] configPartitionTrustees = provider.GetTrustees();
                // The first provider's trustees fill the set; every later provider's trustees
                // are intersected with it.
                if (i == 0)
                {
                    trustees.UnionWith(configPartitionTrustees);
                }
                else
                {
                    trustees.IntersectWith(configPartitionTrustees);
                }
            }

            return trustees.ToArray();
        }
    }
}
