/*
 * Describes one data environment: its id, display name, the data path for a component and data
 * category, and all data paths. It can produce filtered environments that hold only network or
 * only local paths, and can turn itself into a serialized string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.DataEnvironment
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigDataEnvironment
    {
        IConfigAvailableDirectory GetDatapath(string componentId, string datacategory);
        IConfigAvailableDirectory[] GetDatapathes();
        /// <summary>
        /// Returns a new IConfigDataEnvironment rather than changing this one, so the two filters
        /// can be chained or used side by side.
        /// </summary>
        IConfigDataEnvironment FilterNetworkOnly();
        IConfigDataEnvironment FilterLocalOnly();
        string ConvertToSerializedDataEnv();
        string Id { get; }
        string DisplayName { get; set; }
    }
}
