/*
 * Lists a server's disk shares through WMI by querying name, path and type from Win32_Share. Each
 * result becomes a share object without an ACL. A try wrapper turns any failure into false and an
 * empty list. Two Win32 error code constants are kept beside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// The disk shares of a server through WMI (Win32_Share); WMI gives no ACL, so the shares come
    /// without one.
    /// </summary>
    internal class WmiShareListGetter : INetShareContainerProvider
    {
        public IEnumerable<INetShare> GetNetShares(string servername)
        {
            var shares = new List<INetShare>();
            // With a null or empty servername, "." is used, which addresses the local machine in
            // the WMI path.
            var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", string.IsNullOrEmpty(servername) ? "." : servername));
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT Name, Path, Type FROM Win32_Share")))
            {
                foreach (ManagementBaseObject share in searcher.Get())
                {
                    // WMI returns Type boxed; it is converted to uint and then cast to ShareType.
                    uint type = Convert.ToUInt32(share["Type"]);
                    shares.Add(new NetShareWithoutAcl((string)share["Name"], (string)share["Path"], (ShareType)type));
                }
            }
            return shares;
        }

        public bool TryGetNetShares(string servername, out IEnumerable<INetShare> netShares)
        {
            // Every exception from the query is caught, so the caller sees only false, never the
            // cause.
            try
            {
                netShares = GetNetShares(servername);
                return true;
            }
            catch (Exception)
            {
                // Set to an empty sequence and not null, so callers can enumerate it without a
                // check.
                netShares = Enumerable.Empty<INetShare>();
                return false;
            }
        }
    }

    /// <summary>Win32 error codes the native calls check.</summary>
    internal static class NativeErrorDefinitions
    {
        public const int NO_ERROR = 0;
        /// <summary>
        /// Win32 code for "more data is available", used when a native result does not fit the
        /// buffer given.
        /// </summary>
        public const int ERROR_MORE_DATA = 234;
    }
}
