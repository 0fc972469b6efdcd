using System;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams
{
    /// <summary>
    /// Gives the data environment logic access to directories, mappings and view keys of one
    /// configuration database.
    /// </summary>
    class DataPathAccessSeam : IDataPathAccess
    {
        private Intern.IConfigDBIntern _ConfigDBIntern;

        private readonly IConfigDB _configDB;

        private Intern.IConfigDBIntern ConfigDBIntern
        {
            get
            {
                // Created lazily; the cast throws when the database passed in is not a
                // ConfigDBAccess, and that only shows up here, not in the constructor.
                if (_ConfigDBIntern == null)
                {
                    _ConfigDBIntern = new Intern.ConfigDBIntern((ConfigDBAccess)_configDB);
                }
                return _ConfigDBIntern;
            }
        }

        public DataPathAccessSeam(IConfigDB configDb)
        {
            _configDB = configDb;
        }

        public IConfigAvailableDirectory GetAvailableDirectoryByDpId(string dpId)
        {
            return _configDB.GetAvailableDirectory(dpId);
        }

        public IConfigKey GetDataEnvCompCatsViewKey()
        {
            // The path starts with the $(Views) placeholder under the local root.
            string sViewKeyPath = @"$(Views)\View_DataEnv";

            var configKey = ConfigDBIntern.GetRootLocal();

            configKey = configKey.GetKey(sViewKeyPath);

            // When the view key does not exist this returns null; the error object is built but
            // never thrown, so callers must check for null.
            if (!configKey.ExistsKey(String.Empty))
            {
                var error = new CdbErrorKeyPathEmpty(this);
                new ConfigException(error);
                configKey = null;
            }
            return configKey;
        }

        public IDataPathMapping GetDataPathMappingByDpId(string dpId)
        {
            return ConfigDBIntern.DataPathMappings.ExistsDataPathMapping(dpId);
        }

        public IConfigAvailableDirectory GetActiveDirectory(String componentId, String dataCategory)
        {
            // Each step in the chain is used as returned, so an unknown component or category
            // fails inside this call.
            return _configDB.GetComponent(componentId).GetDataCategory(dataCategory).GetActiveDirectory();
        }

        public IConfigAvailableDirectory GetInstallDirectory(String componentId, String dataCategory)
        {
            return _configDB.GetComponent(componentId).GetDataCategory(dataCategory).GetInstallDirectory();
        }

    }
}
