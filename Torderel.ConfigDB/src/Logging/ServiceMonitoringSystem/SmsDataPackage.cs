using System;

namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    /// <summary>One logged record of the service monitoring: when, which process, which key, what.</summary>
    internal class SmsDataPackage
    {
        public DateTime TimeStamp { get; set; }

        public int ProcessId { get; set; }

        public string Key { get; set; }

        public string Data { get; set; }
    }
}
