/*
 * Describes one plug-in registration, identified by name and micro kernel version. It covers
 * separate read and write keys, where the assembly and source are found, the service connection,
 * and custom parameters that may sit inside named categories. Create and Remove act on the
 * registration as a whole. ClearCache drops cached data, and Clone produces a copy tied to another
 * IConfigDB context.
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
    public interface IConfigPlugIn
    {
        string Name { get; }
        string MicroKernelVersion { get; }
        /// <summary>
        /// Writes go through this key and reads through PlugInKeyForRead, and both can be set
        /// separately.
        /// </summary>
        IConfigKey PlugInKeyForWrite { get; set; }
        IConfigKey PlugInKeyForRead { get; set; }
        bool IsInGlobalAssemblyCache { get; set; }
        bool IsInProgPathLocal { get; set; }
        string ConfigProfileTypeRef { get; set; }
        string SubPath { get; set; }
        string ConnectionType { get; set; }
        string ServiceEndpointAddress { get; set; }
        string ServiceEndpointKey { get; set; }
        string AssemblyName { get; set; }
        string SourceName { get; set; }
        string Handler { get; set; }
        /// <summary>
        /// Exposed read-only; changes go through AddCustomParameter and RemoveCustomParameter.
        /// </summary>
        Framework.Collections.ReadOnlyDictionary<string, string> CustomParameters { get; }
        string ComponentId { get; }
        string SourcePath { get; }
        void Create();
        void Remove();
        /// <summary>
        /// Each custom-parameter method has a form without a category and one with categoryName in
        /// front.
        /// </summary>
        void AddCustomParameter(string nameOfCustomParameter, string valueOfCustomParameter);
        void AddCustomParameter(string categoryName, string nameOfCustomParameter, string valueOfCustomParameter);
        void RemoveCustomParameter(string nameOfCustomParameter);
        void RemoveCustomParameter(string categoryName, string nameOfCustomParameter);
        void AddCategory(string categoryName);
        void RemoveCategory(string categoryName);
        bool HasCustomParameter(string nameOfCustomParameter);
        bool HasCustomParameter(string categoryName, string nameOfCustomParameter);
        string[] GetCategoryNames();
        bool HasCategory(string categoryName);
        IConfigEntry[] GetCategoryCustomParameters(string categoryName);
        /// <summary>
        /// Returns a string array built from the parameter name, unlike the bool
        /// HasCustomParameter.
        /// </summary>
        string[] HasCategoryCustomParameter(string nameOfCustomParameter);
        void ClearCache();
        void RemovePlugIn(string plugInName, string microKernelVersion);
        /// <summary>
        /// Takes the target IConfigDB, so the copy belongs to that context.
        /// </summary>
        IConfigPlugIn Clone(IConfigDB context);
    }
}
