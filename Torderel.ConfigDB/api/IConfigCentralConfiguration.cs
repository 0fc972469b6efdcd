/*
 * Exposes the central configuration: whether one is present, its machine inventory and domain
 * settings, a settable domain security level, a trust check for a machine name, and a UNC lookup
 * built from component id, data category, a template path and a group name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.CentralConfiguration
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigCentralConfiguration
    {
        bool IsPresent { get; }
        IConfigInventory Inventory { get; }
        IConfigDomainSettings DomainSettings { get; }
        int DomainSecurityLevel { get; set; }
        bool IsCcsTrustedMachine(string machineNameToCheck);
        string GetTargetUnc( string compId, string dataCat, string sokoTemplatePath, string sokoSoftwareGroupName);
    }
}
