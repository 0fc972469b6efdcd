using System;
using Torderel.ConfigDB.BusinessLogic.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.GetAvailableDirectories
{
    internal class ServerKdbCheck : IServerKdbCheck
    {
        public bool Check(string server)
        {
            return CheckWithResult(server).Successful;
        }

        /// <summary>
        /// Success means only that the server's ConfigDB path could be read without an exception.
        /// </summary>
        private static ServerKdbCheckResult CheckWithResult(string server)
        {
            string path = null;
            bool callDidntCauseException = false;
            string exceptionMessage = null;
            try
            {
                IConfigDB dvpCdb = ConfigDBFactory.CreateConfigDBInstance();
                IConfigServerDB serverCdb = dvpCdb.GetServerDB(server);
                path = serverCdb.ConfigDBPathDnc;
                callDidntCauseException = true;
            }
            catch (Exception ex)
            {
                exceptionMessage = ex.ToString();
            }

            return new ServerKdbCheckResult(server, callDidntCauseException, path, exceptionMessage);
        }

        private class ServerKdbCheckResult
        {
            public ServerKdbCheckResult(string server, bool succsess, string configDbPath, string error)
            {
                Server = server;
                Successful = succsess;
                ConfigDBPath = configDbPath;
                Error = error;
            }

            public string Server { get; private set; }

            public bool Successful { get; private set; }

            public string Error { get; private set; }

            public string ConfigDBPath { get; private set; }
        }
    }
}
