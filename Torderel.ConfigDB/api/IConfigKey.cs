using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigKey : IConfigRoot
    {
        Dictionary<string, string> AllStringValues { get; }
        string ComponentId { get; }
        bool ExistsEntry(string entryName);
        bool ExistsKey(string keyPath = "");
        IConfigEntry[] GetEntries();
        IConfigEntry GetEntry(string entryName);
        IConfigKey[] GetKeys();
        string GetValueOrDefault(string defaultValue);
        string KeyPath { get; }
        ConfigKeyLocation Location { get; }
        string MachineName { get; }
        string Name { get; set; }
        void RemoveEntry(string entryName);
        void RemoveKey(string keyPath = "");
        ConfigKeySection Section { get; }
        string Value { get; set; }
    }

    /// <summary>A root of the configuration tree (local machine, current user, server ...).</summary>
    public interface IConfigRoot
    {
        IConfigKey GetKey(string keyPath);
    }
}
