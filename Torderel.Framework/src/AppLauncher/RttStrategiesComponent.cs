using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Base definition of the strategies component of the applauncher
    /// </summary>
    public abstract class RttStrategiesComponent : RttAppLauncherApplication
    {
        /// <summary>
        /// Strategy traces use this component value together with the shared application number.
        /// </summary>
        private const Component COMPONENT = Component.Strategies;
        private const int APPLICATION = 31;

        /// <summary>
        /// Defines the 'Strategies' modules and its OPCode.
        /// </summary>
        protected enum Module
        {
            BaseStrategy = 1,
            ReuseStartedApplicationStrategy = 2,
            QueryStartedApplicationStrategy = 3,
            DirectAppIdStrategy = 4,
            /// <summary>
            /// The trailing comma is allowed in a C# enum and does not change any value.
            /// </summary>
            Default = 5,
        };

        /// <summary>
        /// Defining RTT OPCodes for the base strategy module.
        /// </summary>
        public sealed class RttBaseStrategyModule : RttStrategiesComponent
        {
            /// <summary>
            /// A module is a member of this component's own nested enum, which is a different type
            /// from the Module enums of the other components.
            /// </summary>
            private const Module MODULE = Module.BaseStrategy;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the reuse started application module.
        /// </summary>
        public sealed class RttReuseStartedApplicationStrategyModule : RttStrategiesComponent
        {
            private const Module MODULE = Module.ReuseStartedApplicationStrategy;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the query started application module.
        /// </summary>
        public sealed class RttQueryStartedApplicationStrategyModule : RttStrategiesComponent
        {
            private const Module MODULE = Module.QueryStartedApplicationStrategy;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the direct id application module.
        /// </summary>
        public sealed class RttDirectAppIdStrategyModule : RttStrategiesComponent
        {
            private const Module MODULE = Module.DirectAppIdStrategy;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the default module.
        /// </summary>
        public sealed class RttDefaultStrategyModule : RttStrategiesComponent
        {
            private const Module MODULE = Module.Default;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// This module's only code is numbered 1 even though it is not called Default; local
            /// numbers are positional and do not depend on the name.
            /// </summary>
            public static readonly OPCode ReadStrategies = Create(1);
        }
    }
}
