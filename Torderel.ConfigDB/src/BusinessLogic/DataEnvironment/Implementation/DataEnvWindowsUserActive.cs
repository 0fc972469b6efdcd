using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Environment for an interactive user: prefers a user-selected directory per
    /// component/category and falls back to the install directory.
    /// </summary>
    internal class DataEnvWindowsUserActive : DataEnvClientBase
    {
        public DataEnvWindowsUserActive(Func<string> dataEnvIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory)
            : base(DataEnvironmentType.EActiveEnvironment, dataEnvIdGenerator, dataEnvCompCatsFactory)
        {
        }

        public override IConfigDataEnvironment FilterNetworkOnly()
        {
            // das gibt es hier nicht mehr
            return null;
        }

        public override IConfigDataEnvironment FilterLocalOnly()
        {
            // das gibt es hier nicht mehr
            return null;
        }


        internal override DataEnvDataPath DeterminePathReference(DataEnvCompCat componentDataCat)
        {
            DataEnvDataPath dedp;
            // Vom Benutzer ins SelectionDir  gesetzte auswahlverzeichnis?
            bool hasActiveSelDir = HasActiveSelDir(componentDataCat);

            if (hasActiveSelDir)
            {
                dedp = GetActiveDirectory(componentDataCat);
            }
            else
            {
                dedp = GetInstallDirectory(componentDataCat);
            }
            return dedp;
        }

        /// <summary>
        /// Any error, including a missing component, counts as "no selection" so the install
        /// directory is used.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool HasActiveSelDir(DataEnvCompCat componentDataCat)
        {
            bool hasActiveSelDir = false;
            try
            {
                IConfigKey cdcKey = GetBaseKeySelectedDirectories(componentDataCat);

                // wenn das define-Feld da ist...SelectedDirectory selbst muss eigtl auch da sein.
                if (cdcKey.ExistsKey(""))
                {
                    var constants = cdcKey.Value;

                    // The stored value names the selected subkey, with "$" characters removed,
                    // e.g. "$Dir1$" selects key "Dir1".
                    if (!String.IsNullOrEmpty(constants))
                    {
                        var strippedConst = constants.Replace("$", "");
                        if (cdcKey.ExistsKey(strippedConst))
                        {
                            hasActiveSelDir = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return hasActiveSelDir;
        }

        private IConfigKey GetBaseKeySelectedDirectories(DataEnvCompCat componentDataCat)
        {
            IConfigComponent component = GetConfigDb().GetComponent(componentDataCat.ComponentId);

            IConfigKey basekeySelDir;
            // Reads the machine-wide location, not a per-user one.
            var skeletonkey = new ConfigKey(null, string.Empty, ConfigKeyLocation.ELKMMachine);

            // Aufbau: Components\#ComponentID#\Versions\#MainVersion#\SelectedDataDirectories\#DataCategory#
            string keyName = @"Components" + @"\" + componentDataCat.ComponentId + @"\" +
                             @"Versions" + @"\" + component.MainVersion + @"\" +
                             @"SelectedDataDirectories" + @"\" + componentDataCat.DataCategoryName;
            basekeySelDir = skeletonkey.GetKey(keyName);
            return basekeySelDir;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private DataEnvDataPath GetActiveDirectory(DataEnvCompCat componentDataCat)
        {
            var dedp = new DataEnvDataPath();
            IConfigComponent component = GetConfigDb().GetComponent(componentDataCat.ComponentId);
            IConfigDataCategory configDatacat = component.GetDataCategory(componentDataCat.DataCategoryName);

            try
            {
                dedp.AvailDir = configDatacat.GetActiveDirectory();
            }
            catch (Exception ex)
            {
                dedp.Exception = ex;
            }
            return dedp;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private DataEnvDataPath GetInstallDirectory(DataEnvCompCat componentDataCat)
        {
            var dedp = new DataEnvDataPath();
            IConfigComponent component = GetConfigDb().GetComponent(componentDataCat.ComponentId);
            IConfigDataCategory configDatacat = component.GetDataCategory(componentDataCat.DataCategoryName);

            try
            {
                dedp.AvailDir = configDatacat.GetInstallDirectory();
            }
            catch (Exception ex)
            {
                dedp.Exception = ex;
            }
            return dedp;
        }
    }
}
