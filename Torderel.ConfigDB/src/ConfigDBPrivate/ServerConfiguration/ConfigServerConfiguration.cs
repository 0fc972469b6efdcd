using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.Helpers;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    /// <summary>
    /// Default implementation of the IConfigServerConfiguration interface object.
    /// These are lazy initialized objects. The partition configuration is created by the 
    /// first GetPartitionConfigurations() method called from client using the
    /// IConfigServerConfiguration interface object.
    /// </summary>
    internal class ConfigServerConfiguration : IConfigServerConfiguration
    {
        /*
         * Diese Property ist vorerst dazu da zu erkennen, ob der ConfigDB.ConfigDBHiddenPartitionServer seit seinem letzten Start
         * wieder im Server-Modus konfiguriert wurde. Wenn der H-Server zuvor im Client-Modus lief und dann nach Änderung der 
         * B0001502-Konfiguration im Server-Modus neu gestartet wird, so kann es sein, dass der H-Server nach seinem Neustart noch für 1 Stunde 
         * sich im Client-Modus befindet.
         * 
         * Durch IsServerNewStart können H-Servers veranlassen, dass sie sich ihre Partitionsconfiguration neu erzeugen, um im Server-Modus freigeschaltet
         * zu sein.
         */
        private static bool _isServerNewStart = false;
        /// <summary>
        /// Volatile so the unlocked first read in GetOrBuildPartitionConfigurations sees a fully
        /// published array; null means "not built yet" and triggers a rebuild under the lock.
        /// </summary>
        private volatile IConfigPartitionConfiguration[] m_lstConfigDBDataPartitions;
        private IConfigPartitionConfiguration m_masterPartition;

        public static bool IsServerNewStart
        {
            get
            {
                OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Server gerade neugestartet? {0}", _isServerNewStart);
                return ConfigServerConfiguration._isServerNewStart;
            }
            set { _isServerNewStart = value; }
        }
        
        public ConfigServerConfiguration()
        {
            this.HiddenCentralConfiguration = new ConfigHiddenCentralConfigurationPartition();
        }

        public ConfigHiddenCentralConfigurationPartition HiddenCentralConfiguration { get; private set; }

        public IConfigPartitionConfiguration[] GetPartitionConfigurations()
        {
            // A copy is returned, so callers cannot change the cached array.
            List<IConfigPartitionConfiguration> lst = new List<IConfigPartitionConfiguration>();
            lst.AddRange(this.GetOrBuildPartitionConfigurations());
            return lst.ToArray();
        }

        public void ClearPartitionConfiguration()
        {
            // Resetting under the same lock as the build keeps the list, the master and the hidden
            // configuration consistent; the next access rebuilds all three.
            lock (this)
            {
                m_lstConfigDBDataPartitions = null;
                m_masterPartition = null;    
                this.HiddenCentralConfiguration = new ConfigHiddenCentralConfigurationPartition();
            }
        }

        /// <summary>
        /// Rebuilds the partition configuration from the current settings, so an inconsistent
        /// configuration surfaces as the exception of the build.
        /// </summary>
        public void CheckConsistence()
        {
            ClearPartitionConfiguration();
            GetOrBuildPartitionConfigurations();
        }

        /// <summary>
        /// Double-checked build: a fast unlocked read, then a second read under the lock, so only
        /// one caller runs the factory while later callers get the cached array.
        /// </summary>
        public IConfigPartitionConfiguration[] GetOrBuildPartitionConfigurations()
        {
            var result = this.m_lstConfigDBDataPartitions;
            if (result != null)
            {
                return result;
            }

            lock (this)
            {
                // Read again under the lock, because another thread may have finished the build
                // while this one waited.
                result = this.m_lstConfigDBDataPartitions;
                if (result != null)
                {
                    return result;
                }

                // An empty array from the factory is cached as well, so a server with no
                // partitions is not searched again until ClearPartitionConfiguration runs.
                result = PartitionConfigurationsFactory.Create().GetPartitionConfigurations(this);

                /*
                 * Durch folgenden Code wird verhindert, dass ein H-Server aufgrund eines H-Server-Neustarts im Server-Modus 
                 * sich direkt im Client-Modus wiederfindet
                 */
                ConfigServerConfiguration.IsServerNewStart = false;

                // The master is elected from the new list inside the same lock, before the list is
                // published, so a reader that gets the array via
                // GetSharedCentralConfigurationMasterPartition also sees the matching master.
                m_masterPartition = MasterPartitionFactory.Create().Elect(result);
                m_lstConfigDBDataPartitions = result;
            }
            return result;
        }

        public IConfigPartitionConfiguration GetPartitionForUser(string userSid)
        {
            return this.GetPartitionForUserReadAccess(userSid);
        }

        /// <summary>
        /// Liefert die Partition, auf die der Benutzer Lese-Zugriff hat.
        /// </summary>
        /// <param name="userSid">an der Authentifizierung beteiligter Benutzer</param>
        /// <returns>die entsprechende Partition</returns>
        public IConfigPartitionConfiguration GetPartitionForUserReadAccess(string userSid)
        {
            IConfigPartitionConfiguration[] lstConfigDBDataPartitions = this.GetOrBuildPartitionConfigurations();
            ValidateIsConfigDBServerOrThrow(lstConfigDBDataPartitions);

            return AccessCheckFunctionFactory.CreateReadAccessForUser().GetPartition(lstConfigDBDataPartitions, userSid);
        }

        /// <summary>
        /// Ein ConfigDB-Client kann schreibend arbeiten, wenn es ein 
        /// ConfigDBPartition-Kandidat gibt, der ReadAccess und WriteAccess für 
        /// den eingeloggten Benutzer hat.<para> Wenn so eine Partition gefunden
        /// wird, wird diese Partition zurückgeliefert, ansonsten NULL.</para>
        /// </summary>
        /// <param name="userSid">ConfigDB-Client-Benutzer</param>
        /// <returns>korrespondierende Partition-Configuration oder NULL</returns>
        public IConfigPartitionConfiguration GetPartitionForUserWriteAccess(string userSid)
        {
            IConfigPartitionConfiguration[] lstConfigDBDataPartitions = this.GetOrBuildPartitionConfigurations();
            ValidateIsConfigDBServerOrThrow(lstConfigDBDataPartitions);

            IConfigPartitionConfiguration cpcRead = AccessCheckFunctionFactory.CreateReadAccessForUser().GetPartition(lstConfigDBDataPartitions, userSid);
            if (cpcRead != null)
            {
                IConfigPartitionConfiguration cpcWrite = AccessCheckFunctionFactory.CreateWriteAccessForUser().GetPartition(lstConfigDBDataPartitions, userSid);
                // Write access counts only when the read and write checks pick the same partition;
                // read access alone, or a different write partition, gives null.
                if (object.Equals(cpcRead, cpcWrite))
                {
                    return cpcWrite;
                }
            }

            return null;
        }

        public IConfigPartitionConfiguration GetSharedCentralConfigurationMasterPartition()
        {
            // Called only to make sure the master has been elected; the list it returns is not
            // needed here.
            this.GetOrBuildPartitionConfigurations();
            return m_masterPartition;
        }

        public static string PartitionListToStringForTestIssues(ConfigPartitionConfiguration[] partList2Dump)
        {
            return PartitionListToString.OutputToString(partList2Dump);
        }

        /// <summary>
        /// These three properties each force the partition build on first use, so reading them can
        /// be slow.
        /// </summary>
        public bool IsMultiPartitionConfigDBServer { get { bool hasData = this.GetOrBuildPartitionConfigurations().Length > 1; return hasData; } }

        public bool IsSinglePartitionConfigDBServer { get { bool hasData = this.GetOrBuildPartitionConfigurations().Length == 1; return hasData; } }

        public bool IsConfigDBServer { get { bool hasData = this.GetOrBuildPartitionConfigurations().Length > 0; return hasData; } }

        public bool IsAutoConfiguration { get { return true; } }

        private static void ValidateIsConfigDBServerOrThrow(IConfigPartitionConfiguration[] partitionConfig2Validate)
        {
            // An empty list means this machine has no data partition, so user lookups throw
            // instead of returning null.
            if (partitionConfig2Validate.Length < 1)
            {
                ErrorHandling.CdbErrorCaSServerError.CdbErrorNoDataPartitionConfigured cdbError = new ErrorHandling.CdbErrorCaSServerError.CdbErrorNoDataPartitionConfigured(null, SystemHelpers.MachineNameCached);
                throw new ConfigException(cdbError);
            }
        }
    }
}
