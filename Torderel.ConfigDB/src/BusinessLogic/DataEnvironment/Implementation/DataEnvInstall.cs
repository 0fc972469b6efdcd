using System;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Environment that always uses each component's install directory and ignores user selections.
    /// </summary>
    internal class DataEnvInstall : DataEnvClientBase
    {
        public DataEnvInstall(Func<string> dataEnvIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory)
            : base(DataEnvironmentType.EInstallEnvironment, dataEnvIdGenerator, dataEnvCompCatsFactory)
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

        /// <summary>
        /// Throws if the component or category lookup fails; only the directory read itself is
        /// caught.
        /// </summary>
        internal override DataEnvDataPath DeterminePathReference(DataEnvCompCat componentDataCat)
        {
            var dedp = new DataEnvDataPath();
            var comp = GetConfigDb().GetComponent(componentDataCat.ComponentId);
            var cdc = comp.GetDataCategory(componentDataCat.DataCategoryName);

            if (cdc.HasInstallDirectorySetting)
            {
                try
                {
                    dedp.AvailDir = cdc.GetInstallDirectory();
                }
                catch (Exception ex)
                {
                    dedp.Exception = ex;
                }
            }
            else
            {
                dedp.Exception = new Exception("Der Installationspfad für die Komponente kann nicht ermittelt werden, weil sie nicht installiert ist. " + componentDataCat);
            }
            return dedp;
        }
    }
}
