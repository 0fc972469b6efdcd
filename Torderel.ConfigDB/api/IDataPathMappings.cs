/*
 * Maps data path ids to the machine, component, data category and internal index of an available
 * directory. Mappings can be added from a directory or from these parts, with or without an id
 * given. They can be listed per machine, looked up, checked for existence and removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IDataPathMappings
    {
        IDataPathMapping AddDataPathMapping(IConfigAvailableDirectory availDir, CdbInfoFallback fallback);
        IDataPathMapping[] GetDataPathMappings(string machineName);
        IDataPathMapping AddDataPathMapping(string machineName, string componentId, string dataCategory, short internalIndex, string dataPathId);
        /// <summary>
        /// Without dataPathId, unlike the overload above; the id is then left to the
        /// implementation.
        /// </summary>
        IDataPathMapping AddDataPathMapping(string machineName, string componentId, string dataCategory, short internalIndex);
        void RemoveDataPathMapping(string machineName, string dataPathId);
        bool ExistsDataPathMapping(string machineName, string dataPathId);
        /// <summary>
        /// Unlike the bool overload, this returns a string for the given parts.
        /// </summary>
        string ExistsDataPathMapping(string machineName, string componentId, string dataCategory, short internalIndex);
        /// <summary>
        /// Searches by id alone and returns the mapping itself, not a bool.
        /// </summary>
        IDataPathMapping ExistsDataPathMapping(string dataPathId);
        bool ExistsDatPathId(string dataPathId);
        IDataPathMapping GetSingleDataPathMapping(string machineName, string dataPathId);
    }
}
