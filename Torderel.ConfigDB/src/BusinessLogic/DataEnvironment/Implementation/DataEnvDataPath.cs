using System;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Result of one lookup: a mapping, a directory, or an exception, where the directory may be
    /// filled in later.
    /// </summary>
    internal class DataEnvDataPath : IDataEnvDataPath
    {
        public IDataPathMapping DataPathMapping { get; set; }
        public IConfigAvailableDirectory AvailDir { get; set; }
        public Exception Exception { get; set; }
        public string DataPathId { get; set; }


        public DataEnvCompCat MakeDataEnvCompCat()
        {
            if (HasDataPathMapping)
            {
                return new DataEnvCompCat(DataPathMapping.ComponentId, DataPathMapping.DataCategory);
            }
            // Without a mapping, the raw dpId is used as both component and category so the failed
            // entry still gets a unique key and its exception can be reported.
            return new DataEnvCompCat(DataPathId, DataPathId);
        }


        public bool HasDataPathMapping
        {
            get
            {
                return DataPathMapping != null;
            }
        }

        public bool HasAvailDir
        {
            get
            {
                return AvailDir != null;
            }
        }

        public bool HasException
        {
            get
            {
                return Exception != null;
            }
        }
    }
}
