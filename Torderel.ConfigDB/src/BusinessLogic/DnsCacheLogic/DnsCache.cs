using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;

namespace Torderel.ConfigDB.BusinessLogic.DnsCacheLogic
{
    /// <summary>
    /// Maps resolved IP addresses back to the server name they were resolved from.
    /// </summary>
    internal class DnsCache : IDnsCache
    {
        private readonly Dictionary<IPAddress, string> netbiosIpCache = new Dictionary<IPAddress, string>();

        public void Create(ICollection<string> allServersRaw)
        {
            // Nothing is resolved unless the list mixes plain IP addresses with names.
            if (!ShouldBeRebuildServerCollection(allServersRaw))
                return;

            foreach (var serverIpString in allServersRaw)
            {
                IPAddress result;
                // Loopback names and literal IP addresses are not resolved; only names go through
                // DNS.
                if (ValidateLocalServerName.IsLoopBack(serverIpString))
                    continue;
                if (IPAddress.TryParse(serverIpString, out result))
                    continue;
                try
                {
                    var ipAddresses = Dns.GetHostAddresses(serverIpString);
                    foreach (var ip in ipAddresses)
                    {
                        // Loopback results are dropped so a local name never answers for a
                        // loopback address.
                        if (ValidateLocalServerName.IsLoopBack(ip.ToString()))
                            continue;

                        // Add throws on a duplicate address, and that ArgumentException is caught
                        // below, which ends the loop over this name's remaining addresses.
                        netbiosIpCache.Add(ip, serverIpString);
                    }
                }
                catch (SocketException)
                {
                    //could not be translated
                }
                catch(System.ArgumentOutOfRangeException)
                {
                    //do nothing
                }
                catch(System.ArgumentNullException)
                {
                    //do nothing
                }
                catch(System.ArgumentException)
                {
                    //do nothing
                }


            }
        }

        /// <summary>
        /// Returns an empty string for unparsable input or an address that is not cached.
        /// </summary>
        public string GetNebiosByIp(string ipAdressName)
        {
            IPAddress address;
            string resolvedServer;
            return IPAddress.TryParse(ipAdressName, out address)
                && netbiosIpCache.TryGetValue(address, out resolvedServer)
                ? resolvedServer
                : string.Empty;
        }

        public bool IsEmpty
        {
            get { return netbiosIpCache.Count == 0; }
        }

        /// <summary>
        /// True when the list holds both IP literals and names. For an empty list both flags stay
        /// false and are equal, so it also returns true.
        /// </summary>
        static bool ShouldBeRebuildServerCollection(ICollection<string> allServersRaw)
        {
            var hasIpv4AndIpv6 = false;
            var hasUncResolvedServers = false;

            foreach (var server in allServersRaw)
            {
                if (hasIpv4AndIpv6 && hasUncResolvedServers)
                {
                    return true;
                }
                IPAddress address;
                if (IPAddress.TryParse(server, out address))
                {
                    hasIpv4AndIpv6 = true;
                }
                else
                {
                    hasUncResolvedServers = true;
                }
            }
            // Reached when the early exit did not fire; equal flags mean either both kinds were
            // found, possibly on the last item, or the list was empty.
            return hasIpv4AndIpv6 == hasUncResolvedServers;
        }
    }
}
