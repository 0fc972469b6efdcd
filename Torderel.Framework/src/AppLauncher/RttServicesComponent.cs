using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Base definition of the services component of the applauncher
    /// </summary>
    public abstract class RttServicesComponent : RttAppLauncherApplication
    {
        /// <summary>
        /// Although the module names here match step and strategy names, this component value keeps
        /// service codes apart from those ones.
        /// </summary>
        private const Component COMPONENT = Component.Services;
        private const int APPLICATION = 31;

        /// <summary>
        /// Defines the 'Services' modules and its OPCode.
        /// </summary>
        protected enum Module
        {
            LaunchExecution = 1,
            LaunchStrategy = 2,
            RunningObjects = 3,
            RunningObjectsObserver = 4,
            /// <summary>
            /// A new module takes the next free value; the existing numbers are kept so that codes
            /// already logged keep the same meaning.
            /// </summary>
            RemoteCrosscutService = 5
        }

        /// <summary>
        /// Defining RTT OPCodes for the launch execution module.
        /// </summary>
        public sealed class RttLaunchExecutionServiceModule : RttServicesComponent
        {
            private const Module MODULE = Module.LaunchExecution;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// Code 1 is the module's general trace, and more specific codes follow it from 2.
            /// </summary>
            public static readonly OPCode Default = Create(1);
            public static readonly OPCode ExecuteGenericLauncher = Create(2);
        }

        /// <summary>
        /// Defining RTT OPCodes for the launch strategy module.
        /// </summary>
        public sealed class RttLaunchStrategyServiceModule : RttServicesComponent
        {
            private const Module MODULE = Module.LaunchStrategy;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// These codes belong to the services component, so they do not collide with the codes
            /// of the strategy modules that have the same names.
            /// </summary>
            public static readonly OPCode BaseStrategy = Create(1);
            public static readonly OPCode ReuseStrategy = Create(2);
        }

        /// <summary>
        /// Defining RTT OPCodes for the running objects module.
        /// </summary>
        public sealed class RttRunningObjectsServiceModule : RttServicesComponent
        {
            private const Module MODULE = Module.RunningObjects;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// The numbers only label traces; the order 1 to 5 does not force registration,
            /// reading, update, search and removal to run in that order.
            /// </summary>
            public static readonly OPCode RegisterNew = Create(1);
            public static readonly OPCode ReadRunningObject = Create(2);
            public static readonly OPCode Update = Create(3);
            public static readonly OPCode FindByProductivity = Create(4);
            public static readonly OPCode Unregister = Create(5);
        }

        /// <summary>
        /// Defining RTT OPCodes for the running objects observer module.
        /// </summary>
        public sealed class RttRunningObjectsObserverServiceModule : RttServicesComponent
        {
            private const Module MODULE = Module.RunningObjectsObserver;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the remote crosscut service module.
        /// </summary>
        public sealed class RttRemoteCrosscutServiceModule : RttServicesComponent
        {
            private const Module MODULE = Module.RemoteCrosscutService;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Execution = Create(1);
            public static readonly OPCode AsyncExecution = Create(2);
            public static readonly OPCode RequestResults = Create(3);
        }
    }
}
