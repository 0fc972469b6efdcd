using System;
using System.Collections.Generic;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    public class CrosscutServiceAsyncConfiguration
    {
        #region Properties

        public EventChannelType EventChannelType { get; set; }

        public int PollingCycleTime { get; set; }
        public string HostApplicationKey { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// May be left null; the constructor does not set it.
        /// </summary>
        public IEnumerable<Type> CustomEventTypes { get; set; }

        #endregion

        #region Constructor

        public CrosscutServiceAsyncConfiguration()
        {
            // Default polling cycle is 5000, kept until a caller sets another value.
            PollingCycleTime = 5000;
        }

        #endregion
    }
}
