/*
 * Decides whether a server name refers to the local machine, first by comparing names and then
 * through DNS. OwnMachineChecker gets its DNS access through IDnsHost, and DnsHost implements it
 * with System.Net.Dns.
 */
using System;
using System.Linq;
using System.Net;

using Torderel.ConfigDB.Interfaces;

namespace Torderel.ConfigDB.Helpers.OwnMachineHelper
{
    /// <summary>DNS access of the own-machine check (replaceable in tests).</summary>
    internal class DnsHost : IDnsHost
    {
        public string GetHostName
        {
            get { return Dns.GetHostName(); }
        }

        public IIPHostEntry GetIPHostEntry(string hostOrAddress)
        {
            return new OwnMachineIPHostEntry(Dns.GetHostEntry(hostOrAddress));
        }

        public string GetIPHostEntryByAliasname(string aliasName)
        {
            // Returns the host name that DNS reports for the alias.
            return Dns.GetHostEntry(aliasName).HostName;
        }
    }

    /// <summary>
    /// Decides whether a name (NetBIOS name, DNS name, alias, IP address or "localhost") means
    /// this machine.
    /// </summary>
    internal class OwnMachineChecker : IOwnMachineChecker
    {
        private readonly IDnsHost dnsHost;

        public OwnMachineChecker(IDnsHost dnsHost)
        {
            this.dnsHost = dnsHost;
        }

        public bool IsOwnMachineWithoutAlias(string name2Check)
        {
            // A missing name counts as the own machine.
            if (string.IsNullOrEmpty(name2Check))
            {
                return true;
            }

            // Leading backslashes are dropped and only the first path part is kept. For example,
            // \\srv01.corp.local\share gives srv01.corp.local, whose short name srv01 is compared
            // with the machine name and with the DNS host name without its domain part.
            string name = name2Check.Trim('\\').Split('\\')[0];
            string shortName = name.Split('.')[0];
            return string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, ".", StringComparison.Ordinal)
                || string.Equals(shortName, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(shortName, dnsHost.GetHostName.Split('.')[0], StringComparison.OrdinalIgnoreCase);
        }

        public bool IsOwnMachine(string name2Check)
        {
            if (IsOwnMachineWithoutAlias(name2Check))
            {
                return true;
            }

            string name = name2Check.Trim('\\').Split('\\')[0];
            try
            {
                IPAddress address;
                // The own entry is resolved before the name is examined, so a DNS failure here
                // answers false even for an IP address.
                IIPHostEntry own = dnsHost.GetIPHostEntry(dnsHost.GetHostName);
                if (IPAddress.TryParse(name, out address))
                {
                    return IPAddress.IsLoopback(address) || own.AddressList.Contains(address);
                }

                IIPHostEntry other = dnsHost.GetIPHostEntry(name);
                // Any other name is resolved, and it matches when one of its addresses is loopback
                // or one of the own addresses.
                return other.AddressList.Any(a => IPAddress.IsLoopback(a) || own.AddressList.Contains(a));
            }
            catch (System.Net.Sockets.SocketException)
            {
                // Resolution failures and invalid names answer false instead of throwing.
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
