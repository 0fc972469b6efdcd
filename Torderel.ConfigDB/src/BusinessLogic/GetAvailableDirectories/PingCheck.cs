using System;
using Torderel.ConfigDB.BusinessLogic.Interfaces;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.GetAvailableDirectories
{
    /// <summary>
    /// Reachability check through INetworkInformation; any exception counts as unreachable.
    /// </summary>
    internal class PingCheck : IPingCheck
    {
        public bool Check(string server)
        {
            return CheckWithResult(server).Successful;
        }

        private static PingResult CheckWithResult(string server)
        {
            bool pingFailedCallSuccessful = false;
            string exceptionMessage = null;
            try
            {
                var networkInformation = BusinessLogicTypeCatalog.Instance.GetDefinition<INetworkInformation>();
                pingFailedCallSuccessful = networkInformation.PingCheck(server);
            }
            catch (Exception ex)
            {
                // The message is only carried in the private result and never leaves this class.
                exceptionMessage = ex.ToString();
            }

            return new PingResult(server, pingFailedCallSuccessful, exceptionMessage);
        }

        private class PingResult
        {
            public PingResult(string server, bool succsess, string error)
            {
                Server = server;
                Successful = succsess;
                Error = error;
            }

            public string Server { get; private set; }

            public bool Successful { get; private set; }

            public string Error { get; private set; }
        }
    }
}
