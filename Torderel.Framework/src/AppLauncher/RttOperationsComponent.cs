using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Base definition of the operation component of the applauncher
    /// </summary>
    public abstract class RttOperationsComponent : RttAppLauncherApplication
    {
        /// <summary>
        /// Operations modules reuse the values 1 to 6 that also appear in other components, and
        /// this component value is what keeps their codes from overlapping.
        /// </summary>
        private const Component COMPONENT = Component.Operations;
        private const int APPLICATION = 31;

        /// <summary>
        /// Defines the 'Operations' modules and its OPCode.
        /// </summary>
        protected enum Module
        {
            /// <summary>
            /// The enum order need not follow the order of the classes below; the module value
            /// comes from MODULE and not from where a class sits in the file.
            /// </summary>
            LaunchApplicationOperation = 1,
            GetStartParameterOperation = 2,
            UpdateApplicationInfoOperation = 3,
            CancelLaunchApplicationOperation = 4,
            GetAllRunningApplicationsOperation = 5,
            ReturnApplicationResultOperation = 6
        }

        /// <summary>
        /// Defining RTT OPCodes for the launch application operation module.
        /// </summary>
        public sealed class RttLaunchApplicationOperationModule : RttOperationsComponent
        {
            private const Module MODULE = Module.LaunchApplicationOperation;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the get start parameter operation module
        /// </summary>
        public sealed class RttGetStartParameterOperationModule : RttOperationsComponent
        {
            private const Module MODULE = Module.GetStartParameterOperation;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the update application info operation module
        /// </summary>
        public sealed class RttUpdateApplicationInfoOperationModule : RttOperationsComponent
        {
            private const Module MODULE = Module.UpdateApplicationInfoOperation;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the return application result operation module
        /// </summary>
        public sealed class RttReturnApplicationResultOperationModule : RttOperationsComponent
        {
            /// <summary>
            /// This module's value is 6 even though its class appears before the class for value 4.
            /// </summary>
            private const Module MODULE = Module.ReturnApplicationResultOperation;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
            /// <summary>
            /// Codes 2 to 5 are the individual stages of returning a result, and Default (1) covers
            /// the module as a whole.
            /// </summary>
            public static readonly OPCode BeginReturnApplicationResult = Create(2);
            public static readonly OPCode StoreApplicationResult = Create(3);
            public static readonly OPCode InformWaitingApplication = Create(4);
            public static readonly OPCode WaitForLoadResult = Create(5);
        }

        /// <summary>
        /// Defining RTT OPCodes for the cancel launch application operation module.
        /// </summary>
        public sealed class RttCancelLaunchApplicationOperationModule : RttOperationsComponent
        {
            private const Module MODULE = Module.CancelLaunchApplicationOperation;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the get all running applications operation module.
        /// </summary>
        public sealed class RttGetAllRunningApplicationsOperation : RttOperationsComponent
        {
            /// <summary>
            /// This class name lacks the "Module" suffix that the other classes have, but it builds
            /// codes in the same way.
            /// </summary>
            private const Module MODULE = Module.GetAllRunningApplicationsOperation;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }
    }
}
