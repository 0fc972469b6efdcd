// Stand-in for the central install environments of the external console program CdbConsolePro.exe
// (component B0001502): the factory that Torderel.ConfigDB's ConfigCentralConfiguration.GetTargetUnc
// loads by name, and the publishing of this machine's install data environment ("dataenvpublished
// /publish") into the central configuration key Components\PublishedDataEnvironments, laid out as
// ConfigDataCategory.RemoveDatapathFromInstallDu reads it: <environment>\<datapath>\<id key holding the DpId>.
using System;
using System.Globalization;
using System.Reflection;
using Torderel.ConfigDB;

namespace KDBPro.Console.DataEnvironmentCentral
{
    /// <summary>Created by Torderel.ConfigDB through Activator and called late-bound.</summary>
    public class CentralInstallEnvironmentsFactory
    {
        public CentralInstallEnvironment GetCentralInstallEnvironment()
        {
            return new CentralInstallEnvironment();
        }
    }

    public class CentralInstallEnvironment
    {
        internal const string PublishedEnvironmentsKeyPath = @"Components\PublishedDataEnvironments";
        private const string LastPublishedEntryName = "LastPublished";
        private const string TimeFormat = "dd.MM.yyyy HH:mm:ss";

        /// <summary>
        /// The UNC path of the published install data directory of the component's data category, or
        /// null when no environment has published one. The Soko template path and software group are
        /// not used by this stand-in.
        /// </summary>
        public string GetTargetUnc(string compId, string dataCat, string sokoTemplatePath, string sokoSoftwareGroupName)
        {
            IConfigKey published = GetPublishedEnvironmentsKey();
            if (!published.ExistsKey(string.Empty))
            {
                return null;
            }
            string dataPathKeyName = DataPathKeyName(compId, dataCat);
            foreach (IConfigKey environment in published.GetKeys())
            {
                if (environment.ExistsKey(dataPathKeyName))
                {
                    return environment.GetKey(dataPathKeyName).GetEntry("Unc").GetValueOrDefault<string>(null);
                }
            }
            return null;
        }

        /// <summary>
        /// Publishes the install data directories of all components of this machine as its environment.
        /// Nothing is done when the last publishing is less than trackDelaySeconds ago.
        /// </summary>
        public static void Publish(int trackDelaySeconds)
        {
            IConfigKey environment = GetPublishedEnvironmentsKey().GetKey(Environment.MachineName);
            DateTime lastPublished;
            if (environment.ExistsKey(string.Empty) &&
                DateTime.TryParseExact(environment.GetEntry(LastPublishedEntryName).GetValueOrDefault<string>(string.Empty),
                    TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out lastPublished) &&
                DateTime.Now < lastPublished.AddSeconds(trackDelaySeconds))
            {
                return;
            }

            if (environment.ExistsKey(string.Empty))
            {
                environment.RemoveKey(string.Empty);
            }
            foreach (IConfigComponent component in ConfigDBFactory.CreateConfigDBInstance().GetComponents())
            {
                foreach (IConfigDataCategory dataCategory in component.GetDataCategories())
                {
                    if (!dataCategory.HasInstallDirectorySetting)
                    {
                        continue;
                    }
                    string machineName, unc, id;
                    try
                    {
                        IConfigAvailableDirectory installDirectory = dataCategory.GetInstallDirectory();
                        machineName = installDirectory.MachineName ?? string.Empty;
                        unc = installDirectory.PathDnc;
                        id = installDirectory.Id;
                    }
                    catch (Exception)
                    {
                        continue;   // as in the install environment: a directory that cannot be read is left out
                    }
                    IConfigKey dataPath = environment.GetKey(DataPathKeyName(component.ComponentId, dataCategory.Name));
                    dataPath.GetEntry("ComponentId").Value = component.ComponentId;
                    dataPath.GetEntry("DataCategory").Value = dataCategory.Name;
                    dataPath.GetEntry("MachineName").Value = machineName;
                    dataPath.GetEntry("Unc").Value = unc;
                    dataPath.GetKey("Id").Value = id;
                }
            }
            environment.GetEntry(LastPublishedEntryName).Value = DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The root of the central configuration is reached through the configuration database's own
        /// (internal) intern instance, as the console of the configuration database does.
        /// </summary>
        private static IConfigKey GetPublishedEnvironmentsKey()
        {
            const BindingFlags anyStatic = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            object intern = typeof(ConfigDBFactory).GetMethod("CreateConfigDBInternInstance", anyStatic).Invoke(null, null);
            var root = (IConfigKey)intern.GetType().GetMethod("GetRootCentralConfiguration", Type.EmptyTypes).Invoke(intern, null);
            return root.GetKey(PublishedEnvironmentsKeyPath);
        }

        private static string DataPathKeyName(string compId, string dataCat)
        {
            return compId + "." + dataCat;
        }
    }
}
