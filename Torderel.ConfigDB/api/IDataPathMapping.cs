using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IDataPathMapping
    {
        IConfigAvailableDirectory AvailDir { get; set; }
        string DataPathId { get; }
        string MachineName { get; }
        string ComponentId { get; }
        string DataCategory { get; }
        short InternalIndex { get; }
        void SetNewDpId(string dpId);
    }
}
