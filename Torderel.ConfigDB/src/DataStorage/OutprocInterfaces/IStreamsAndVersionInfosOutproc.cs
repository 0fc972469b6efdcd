using System.Collections.Generic;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    internal interface IStreamsAndVersionInfosOutproc
    {
        /// <summary>
        /// Streams are keyed by name and carried as raw bytes.
        /// </summary>
        string DatabaseInfoIncludingQoSAsString { get; set; }

        IDictionary<string, byte[]> Streams { get; set; }
        IDictionary<string, string> EnvironmentAndParameters { get; set; }
    }
}
