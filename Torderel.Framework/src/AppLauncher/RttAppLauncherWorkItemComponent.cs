using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Base definition of the workitem component of the applauncher
    /// </summary>
    public abstract class RttAppLauncherWorkItemComponent : RttAppLauncherApplication
    {
        /// <summary>
        /// Work-item traces are grouped under this component value.
        /// </summary>
        private const Component COMPONENT = Component.AppLauncherWorkItem;
        private const int APPLICATION = 31;

        /// <summary>
        /// Defines the 'AppLauncherWorkItem' modules and its OPCode.
        /// </summary>
        protected enum Module
        {
            ClientMonitoring = 1,
            QueryRequest = 2,
            AppLauncherConnection = 3,
            /// <summary>
            /// The value 4 is assigned to ApplyRequest even though its class is declared before the
            /// class for value 3.
            /// </summary>
            ApplyRequest = 4
        }

        /// <summary>
        /// Defining RTT OPCodes for the client monitoring module.
        /// </summary>
        public sealed class RttClientMonitoringModule : RttAppLauncherWorkItemComponent
        {
            private const Module MODULE = Module.ClientMonitoring;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode GlobalSessionId = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the query request module.
        /// </summary>
        public sealed class RttQueryRequestModule : RttAppLauncherWorkItemComponent
        {
            private const Module MODULE = Module.QueryRequest;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// QueryRequest and ApplyRequest both use numbers 2 to 4 for Deserialize, Serialize and
            /// Register; these codes are told apart only by the module value.
            /// </summary>
            public static readonly OPCode ReceiveRequest = Create(1);
            public static readonly OPCode Deserialize = Create(2);
            public static readonly OPCode Serialize = Create(3);
            public static readonly OPCode Register = Create(4);
            public static readonly OPCode RequestQuery = Create(5);
        }

        /// <summary>
        /// Defining RTT OPCodes for the apply request module.
        /// </summary>
        public sealed class RttApplyProductivityInfoModule : RttAppLauncherWorkItemComponent
        {
            /// <summary>
            /// The class is named after productivity info, but its codes are built from the
            /// ApplyRequest module.
            /// </summary>
            private const Module MODULE = Module.ApplyRequest;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode ReceiveTransmit = Create(1);
            public static readonly OPCode Deserialize = Create(2);
            public static readonly OPCode Serialize = Create(3);
            public static readonly OPCode Register = Create(4);
            public static readonly OPCode Transmit = Create(5);
        }

        /// <summary>
        /// Defining RTT OPCodes for the connection state module.
        /// </summary>
        public sealed class RttAppLauncherConnectionModule : RttAppLauncherWorkItemComponent
        {
            private const Module MODULE = Module.AppLauncherConnection;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// The numbers 1 to 3 are only labels and do not guarantee the order in which
            /// connection events occur.
            /// </summary>
            public static readonly OPCode OnRunStarted = Create(1);
            public static readonly OPCode OnActivated = Create(2);
            public static readonly OPCode OnTerminated = Create(3);
        }
    }
}
