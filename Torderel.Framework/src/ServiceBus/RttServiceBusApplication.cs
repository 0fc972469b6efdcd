using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    public abstract class RttServiceBusApplication : FrameworkTraceGroups
    {
        protected const Application APPLICATION = Application.ServiceBus;

        protected RttServiceBusApplication()
        {
        }

        /// <summary>
        /// Component numbers become part of every OPCode; changing them changes the emitted trace
        /// codes.
        /// </summary>
        protected enum Component
        {
            Process = 1,
            SessionManagement = 2,
            Messaging = 3,
            ResourceLock = 4,
            Repository = 5,
            Crosscut = 6,
        }
    }
}
