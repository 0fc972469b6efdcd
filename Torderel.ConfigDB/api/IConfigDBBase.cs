/*
 * Declares the component and package registry of one machine's configuration database. It adds,
 * gets, lists and removes components and packages, optionally by main version, and lists all
 * products. It also looks up a resource language block by extended component id and language id.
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
    public interface IConfigDBBase
    {
        string MachineName { get; }
        IConfigComponent AddComponent(string componentId);
        /// <summary>
        /// The overload without mainVersion leaves the version choice to the implementation; this
        /// one names it.
        /// </summary>
        IConfigComponent AddComponent(string componentId, string mainVersion);
        IConfigPackage AddPackage(string packageId);
        IConfigPackage AddPackage(string packageId, string mainVersion);
        IConfigComponent GetComponent(string componentId);
        IConfigComponent GetComponent(string componentId, string mainVersion);
        IConfigComponent[] GetComponents();
        IConfigPackage GetPackage(string packageId);
        IConfigPackage[] GetPackages();
        IConfigProduct[] GetProducts();
        void RemoveComponent(string componentId);
        void RemovePackage(string packageId);
        IConfigResourceLanguageBlock GetResourceLanguageBlock(string extendedComponentId, int languageId);
        /// <summary>
        /// Returns the common IConfigProduct view, so one id can resolve to either a component or a
        /// package.
        /// </summary>
        IConfigProduct GetComponentOrPackage(string productId);
    }
}
