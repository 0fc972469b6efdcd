/*
 * Gives a read-only view of a configuration key. It offers its name, value and machine, its
 * entries and subkeys, existence checks, all string values as a dictionary, and the writable
 * IConfigKey it shadows.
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
    public interface IConfigKeyReadOnly
    {
        IConfigKey ShadowConfigKey { get; }
        /// <summary>
        /// Dictionary&lt;string, string&gt;: one value per entry name.
        /// </summary>
        Dictionary<string, string> AllStringValues { get; }
        bool ExistsEntry(string entryName);
        bool ExistsKey(string keyPath);
        IConfigEntryReadOnly[] GetEntries();
        IConfigEntryReadOnly GetEntry(string entryName);
        IConfigKeyReadOnly GetKey(string keyPath);
        IConfigKeyReadOnly[] GetKeys();
        /// <summary>
        /// Returns the caller's default when there is no value, as the parameter name shows; Value
        /// has no such default.
        /// </summary>
        string GetValueOrDefault(string defaultValue);
        string MachineName { get; }
        string Name { get; }
        string Value { get; }
    }
}
