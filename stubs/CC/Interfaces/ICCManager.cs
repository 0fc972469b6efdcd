// Stand-in for the contract of the data-centre communication product (Torderel.CC.Interfaces): the
// communication manager through which a program sends an order to the data centre (Rechenzentrum).
namespace Torderel.CC.Interfaces
{
    using System;
    using System.Collections.Generic;

    /// <summary>The communication manager of the data centre (a [Service] of the plug-in Torderel.CC.WithoutUI).</summary>
    public interface ICCManager : IDisposable
    {
        /// <summary>
        /// Sends one order to the data centre: its name, the data centre's program (RPC) that takes it, the sender's
        /// header fields (title, advisor, client, version, year) and the order's data. Returns the data centre's
        /// receipt number; a refused order or a failed connection throws, with the data centre's reason as message.
        /// </summary>
        int SendOrder(string orderName, string rpc, IDictionary<string, string> header, byte[] data);
    }
}
