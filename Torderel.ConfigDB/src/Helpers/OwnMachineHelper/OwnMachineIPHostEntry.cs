using System.Net;
using System.Net.Sockets;

using Torderel.ConfigDB.Interfaces;

namespace Torderel.ConfigDB.Helpers.OwnMachineHelper
{
    /// <summary>
    /// Copies the three values out of an IPHostEntry so callers depend on IIPHostEntry and can be
    /// given test data.
    /// </summary>
    internal class OwnMachineIPHostEntry : IIPHostEntry
    {
        public IPAddress[] AddressList { get; private set; }
        public string[] Aliases { get; private set; }
        public string HostName { get; private set; }

        /// <summary>
        /// Entry must not be null; the arrays are taken as references, not copied.
        /// </summary>
        public OwnMachineIPHostEntry(IPHostEntry entry)
        {
            AddressList = entry.AddressList;
            Aliases = entry.Aliases;
            HostName = entry.HostName;
        }
    }
}
