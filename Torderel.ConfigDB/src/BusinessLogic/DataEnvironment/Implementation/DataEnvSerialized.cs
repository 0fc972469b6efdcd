using System.Collections.Generic;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Environment reconstructed from a serialized string; its directory set is fixed by the
    /// container's keys.
    /// </summary>
    internal class DataEnvSerialized : DataEnvBase
    {
        private readonly IDataEnvDataPaths _container;

        public DataEnvSerialized(string serializedDataEnvironment, IDataEnvDataPaths container) : base(
            DataEnvironmentType.EGenericEnvironment)
        {
            _container = container;
            SerializedDataEnvironment = serializedDataEnvironment;
        }

        public override IConfigAvailableDirectory GetDatapath(string componentId, string datacategory)
        {
            var compCat = new DataEnvCompCat(componentId, datacategory);

            return DeterminePathReference(compCat).AvailDir;
        }

        public override IConfigAvailableDirectory[] GetDatapathes()
        {
            var pathes = new List<IConfigAvailableDirectory>();

            IEnumerable<DataEnvCompCat> keys = GetDataEnvironmentComponents();

            foreach (var key in keys)
            {
                // GetAvailDir throws for a failed entry, so one bad registration aborts the whole
                // list.
                var availDir = _container.GetAvailDir(key);

                if (availDir != null)
                    pathes.Add(availDir);
            }

            return pathes.ToArray();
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

        public override string ConvertToSerializedDataEnv()
        {
            return SerializedDataEnvironment;
        }

        internal override DataEnvDataPath DeterminePathReference(DataEnvCompCat componentDataCat)
        {
            var dedp = new DataEnvDataPath();
            dedp.AvailDir = _container.GetAvailDir(componentDataCat);
            return dedp;
        }

        internal override IEnumerable<DataEnvCompCat> GetDataEnvironmentComponents()
        {
            return _container.GetAllKeys();
        }
    }
}
