using System;

namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    internal interface ISmsLogger : IDisposable
    {
        /// <summary>
        /// The returned logger is a nested scope and should be disposed to close it.
        /// </summary>
        ISmsLogger EnterScope(string key, params object[] args);

        void Write(string key);

        void Write(string key, object data);

        void WriteDataAsString(string key, object data);

        void Write(Exception exception);
    }
}
