using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    internal interface ISmsSystem
    {
        DateTime AblaufDatum { get; set; }
        /// <summary>
        /// A procId of -1 is the default and is passed when no process filter is given.
        /// </summary>
        List<SmsDataPackage> LoadPackages(DateTime begin, int procId = -1);

        bool IsExpired { get; }
        void Flush();
    }
}
