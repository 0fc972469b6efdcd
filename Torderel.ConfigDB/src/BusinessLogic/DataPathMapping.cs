using System;
using Torderel.ConfigDB.BusinessLogic;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal sealed class DataPathMapping : IDataPathMapping
    {
        /// <summary>
        /// One shared cache for the whole process, created at type load.
        /// </summary>
        public static DataPathMappingCache Cache { get; private set; } = new DataPathMappingCache();

        public DataPathMapping(string host, string compId, string dataCat, short index, string dpId)
        {
            MachineName = host;
            ComponentId = compId;
            DataCategory = dataCat;
            InternalIndex = index;
            // The id is stored in upper case for comparison; null stays null.
            DataPathId = dpId?.ToUpperInvariant();
        }

        public DataPathMapping(IConfigAvailableDirectory availDir, string dataPathId)
            : this(availDir.MachineName, availDir.ComponentId, availDir.DataCategory, availDir.InternalIndex, dataPathId)
        {
            AvailDir = availDir;
        }

        public IConfigAvailableDirectory AvailDir { get; set; }

        public string DataPathId { get; private set; }

        public string MachineName { get; }

        public string ComponentId { get; }

        public string DataCategory { get; }

        public short InternalIndex { get; }

        /// <summary>
        /// Unlike the constructor this does not upper-case the id, so the caller must pass it in
        /// the stored form.
        /// </summary>
        public void SetNewDpId(string dpId)
        {
            DataPathId = dpId;
        }
    }
}
