/*
 * Describes a directory selected within a data category. It gives its component and category, the
 * available directory it points to, whether that directory is local and on which machine, its own
 * index and the index of the available directory, and its key.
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
    public interface IConfigSelectedDirectory
    {
        string ComponentId { get; }
        string DataCategory { get; }
        IConfigAvailableDirectory AvailableDirectory { get; }
        bool AvailableDirectoryIsLocal { get; }
        string AvailableDirectoryMachineName { get; }
        short InternalIndex { get; }
        /// <summary>
        /// Differs from InternalIndex, which is this selection's own index.
        /// </summary>
        short SelAvailDirInternalIndex { get; }
        IConfigKey GetSelectedDirectoryKey();
    }
}
