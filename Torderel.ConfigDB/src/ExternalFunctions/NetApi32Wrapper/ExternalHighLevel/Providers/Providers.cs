/*
 * Providers of the NetApi32 wrapper that turn raw data into its share and ACE objects. AceProvider
 * makes ACE objects from a binary SID, and NetShareProvider picks one share out of the native
 * enumeration. NetShareContainerProvider reads all shares through an injected environment; it
 * either throws a configuration error or reports failure through a bool.
 */
namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.Providers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Principal;

    using ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects;
    using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32Functions;
    using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
    using ExternalFunctions.NetApi32Wrapper.Interfaces;
    using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

    /// <summary>Builds the ACE objects from an access mask and a binary SID.</summary>
    internal class AceProvider : IAceProvider
    {
        public IAce GetAllowedAce(AccessMask accessMask, byte[] sidBytes)
        {
            // The SID bytes are read from offset 0 and kept in their string form, so the ACE holds
            // text, not bytes.
            return new AllowedAce(new SecurityIdentifier(sidBytes, 0).Value, accessMask);
        }

        public IAce GetDeniedAce(AccessMask accessMask, byte[] sidBytes)
        {
            return new DeniedAce(new SecurityIdentifier(sidBytes, 0).Value, accessMask);
        }
    }

    /// <summary>One share of a server, found among the server's shares.</summary>
    internal class NetShareProvider : INetShareProvider
    {
        public INetShare GetNetShare(string servername, string sharename)
        {
            // All shares of the server are enumerated and the first whose name matches regardless
            // of case is returned, or null when none matches. An enumeration error escapes as
            // Win32Exception.
            return NetApi32Native.NetShareEnum(servername)
                .FirstOrDefault(s => string.Equals(s.Sharename, sharename, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>All shares of a server through the NetApi32 environment.</summary>
    internal class NetShareContainerProvider : INetShareContainerProvider
    {
        private readonly INetShareEnvironment environment;

        public NetShareContainerProvider(INetShareEnvironment environment)
        {
            this.environment = environment;
        }

        public IEnumerable<INetShare> GetNetShares(string servername)
        {
            try
            {
                return environment.GetShares(servername);
            }
            catch (Exception ex)
            {
                // Any failure is wrapped: the configuration error names the server, and the
                // environment combines it with the original exception into the exception that is
                // thrown.
                var error = new CdbErrorGeneralError(this, "Die Freigaben von " + servername + " konnten nicht ermittelt werden.");
                throw (Exception)environment.GetConfigException(error, ex);
            }
        }

        public bool TryGetNetShares(string servername, out IEnumerable<INetShare> netShares)
        {
            try
            {
                // Only exceptions from the GetShares call itself are caught. On failure the caller
                // gets false and an empty sequence, never null.
                netShares = environment.GetShares(servername);
                return true;
            }
            catch (Exception)
            {
                netShares = Enumerable.Empty<INetShare>();
                return false;
            }
        }
    }
}
