/*
 * Describes one configuration entry: its name, value, key path, section, location, machine and
 * component. The value can be read raw, through a TryGet, or typed with a default.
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
    public interface IConfigEntry
    {
        string ComponentId { get; }
        /// <summary>
        /// The caller supplies the default, and its type T also fixes the type of the result.
        /// </summary>
        T GetValueOrDefault<T>(T defaultValue);
        string KeyPath { get; }
        ConfigKeyLocation Location { get; }
        string MachineName { get; }
        string Name { get; set; }
        ConfigKeySection Section { get; }
        /// <summary>
        /// Returns a bool and hands the value back through entryValue.
        /// </summary>
        bool TryGetValue(out object entryValue);
        object Value { get; set; }
    }
}
