using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigEntryReadOnly
    {
        IConfigEntry ShadowEntry { get; }
        T GetValueOrDefault<T>( T defaultValue );
        string MachineName { get; }
        string Name { get; }
        object Value { get; }
    }
}
