using Torderel.ConfigDB.Helpers;
using System;
using System.Net;
using System.Net.Sockets;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    ///     Can be instanciated in UnitTest to simulate the local machine name
    /// </summary>
    internal class RedirectLocalMachine : IDisposable
    {
        private static string currentIpaddress;

        private static string currentMachine;

        private static string staticIpaddress;

        /// <summary>
        /// Defaults to the cached system machine name; tests can replace it through
        /// SetLocalMachineName.
        /// </summary>
        private static string staticLocalMachineName = SystemHelpers.MachineNameCached;

        public static string LocalMachineName
        {
            get
            {
                return staticLocalMachineName;
            }
        }

        public static string IpAddressOfLocalMachine
        {
            get
            {
                // Resolved lazily once; an empty string result is cached too, since only null
                // triggers a lookup.
                if (staticIpaddress == null)
                {
                    staticIpaddress = GetLocalIPAddress();
                }

                return staticIpaddress;
            }
        }


        public static void SetLocalMachineName(string localMachineName)
        {
            // Only the value from before the latest Set call is kept, so nested overrides restore
            // just one level.
            currentMachine = staticLocalMachineName;
            staticLocalMachineName = localMachineName;
        }

        public static void SetIpAddressOfLocalMachine(string ipAddressOflocalMachine)
        {
            // The IP backup is restored in Dispose only when a machine name override was also
            // made.
            currentIpaddress = staticIpaddress;
            staticIpaddress = ipAddressOflocalMachine;
        }

        public static RedirectLocalMachine CreateTestInstance()
        {
            return new RedirectLocalMachine();
        }

        /// <summary>
        /// Returns the first IPv4 address of this host, or an empty string when there is none.
        /// </summary>
        private static string GetLocalIPAddress()
        {
            IPHostEntry host;
            string localIp = string.Empty;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIp = ip.ToString();
                    break;
                }
            }

            return localIp;
        }

        public void Dispose()
        {
            // Machine name and IP are restored together, keyed on the machine backup.
            if (currentMachine != null)
            {
                staticLocalMachineName = currentMachine;
                currentMachine = null;
                staticIpaddress = currentIpaddress;
                currentIpaddress = null;
            }
        }
    }
}
