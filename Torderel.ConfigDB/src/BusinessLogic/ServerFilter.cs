using Torderel.ConfigDB.BusinessLogic.DnsCacheLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal class ServerFilter
    {
        /// <summary>
        /// Returns an empty list for null or empty input; loopback entries are replaced by the
        /// local machine name.
        /// </summary>
        public static ICollection<string> RebuildServerList(string[] allServersRaw, IDnsCache dnsCache)
        {
            if (allServersRaw == null)
            {
                return new string[0];
            }

            if (allServersRaw.Length == 0)
            {
                return new string[0];
            }

            var comparer = new ServernameComparer();
            bool replaceLooping = ValidateLocalServerName.CheckAndRemoveLoopBackInList(allServersRaw, out var serverNameListwithoutLoopBack);

            if (replaceLooping)
            {
                // A list holding only loopback entries becomes the local machine name alone.
                if (serverNameListwithoutLoopBack.Count == 0)
                {
                    return new[] { RedirectLocalMachine.LocalMachineName };
                }

                // The local machine is added only if neither its name nor its IP is already
                // listed, to avoid a duplicate.
                if (!serverNameListwithoutLoopBack.Contains(RedirectLocalMachine.LocalMachineName, comparer) 
                    && !serverNameListwithoutLoopBack.Contains(RedirectLocalMachine.IpAddressOfLocalMachine))
                {
                    serverNameListwithoutLoopBack.Add(RedirectLocalMachine.LocalMachineName);
                }
            }
            else
            {
                if (serverNameListwithoutLoopBack.Count == 0)
                {
                    return new string[0];
                }
            }

            HashSet<string> result = new HashSet<string>();
            foreach (var name in serverNameListwithoutLoopBack)
            {
                // An IP is dropped when its resolved NetBIOS name is also in the list, so the name
                // form wins.
                if (IsIpAddress(name))
                {
                    string nbName = dnsCache.GetNebiosByIp(name);
                    if (!serverNameListwithoutLoopBack.Contains(nbName, comparer))
                    {
                        result.Add(name);
                    }
                }
                else
                {
                    result.Add(name);
                }
            }

            return result;
        }


        private static bool IsIpAddress(string serverName)
        {
            if (IPAddress.TryParse(serverName, out var address))
            {
                return true;
            }
            return false;
        }

        private class ServernameComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return string.Compare(x, y, StringComparison.OrdinalIgnoreCase) == 0;
            }

            public int GetHashCode(string obj)
            {
                if (obj == null)
                {
                    return 0;
                }
                // Case-sensitive hash codes are paired with case-insensitive Equals; hashed
                // lookups with this comparer can miss names differing only in case.
                return obj.GetHashCode();
            }
        }
    }
}
