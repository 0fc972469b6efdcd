using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Base definition of the steps component of the applauncher
    /// </summary>
    public abstract class RttStepsComponent : RttAppLauncherApplication
    {
        /// <summary>
        /// Every code defined in this file carries this component value, so it separates step
        /// traces from those of the other launcher components.
        /// </summary>
        private const Component COMPONENT = Component.Steps;
        /// <summary>
        /// The same application number appears in each launcher component file; if one file changed
        /// it alone, its traces would no longer group with the rest of the launcher.
        /// </summary>
        private const int APPLICATION = 31;

        /// <summary>
        /// Defines the 'Steps' modules and its OPCode.
        /// </summary>
        protected enum Module
        {
            QueryStrategies = 1,
            CreateApplicationInfo = 2,
            LaunchApplication = 3,
            WaitFor = 4,
            Analyze = 5,
            UpdateApplicationInfo = 6,
            GetStartParameters = 7,
            CancelCreateInfo = 8,
            CancelWakeup = 9,
            CancelKill = 10,
            CancelRemoveRot = 11,
            GetAllRunningApplications = 12,
            TransmitRequestProductivityInfo = 13,
            CheckVgsInfoStep = 14
        };

        /// <summary>
        /// Defining RTT OPCodes for the query strategies module.
        /// </summary>
        public sealed class RttQueryStrategiesStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.QueryStrategies;

            /// <summary>
            /// Each nested class has its own Create so that MODULE resolves to that class's
            /// constant; moving this into the base would tag every code with one module.
            /// </summary>
            private static OPCode Create(int code)
            {
                // The code is built from domain, application, component, module and the local
                // number, so local numbers only need to be unique within this module. For example,
                // WaitForLaunchResult is (31, Steps, 4, 1).
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// Static readonly fields are built once when the type initializes, so every trace that
            /// uses this code receives the same value.
            /// </summary>
            public static readonly OPCode QueryStrategies = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the create based on strategy module.
        /// </summary>
        public sealed class RttCreateApplicationInfoStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.CreateApplicationInfo;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode CreateAppInfo = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the launch application module.
        /// </summary>
        public sealed class RttLaunchApplicationStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.LaunchApplication;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode StartApplication = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the wait for step module.
        /// </summary>
        public sealed class RttWaitForStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.WaitFor;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// Local numbers continue in sequence within one module; a new code takes the next free
            /// number, here 3.
            /// </summary>
            public static readonly OPCode WaitForLaunchResult = Create(1);
            /// <summary>
            /// This code shares its module with WaitForLaunchResult and differs from it only in the
            /// local number.
            /// </summary>
            public static readonly OPCode NoLaunchNeeded = Create(2);
        }

        /// <summary>
        /// Defining RTT OPCodes for the analyze module.
        /// </summary>
        public sealed class RttAnalyzeStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.Analyze;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode AnalyzeResults = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the get start parameters step module.
        /// </summary>
        public sealed class RttGetStartParametersStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.GetStartParameters;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode FindStartParams = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the update application info module.
        /// </summary>
        public sealed class RttUpdateApplicationInfoStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.UpdateApplicationInfo;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Update = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the cancel create info module.
        /// </summary>
        public sealed class RttCancelCreateInfoStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.CancelCreateInfo;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// Several modules have a field named Default built with Create(1); they stay distinct
            /// only because each one carries a different MODULE.
            /// </summary>
            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the cancel wakeup module.
        /// </summary>
        public sealed class RttCancelWakeupStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.CancelWakeup;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the cancel kill module.
        /// </summary>
        public sealed class RttCancelKillStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.CancelKill;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// Defining RTT OPCodes for the cancel remove running object table module.
        /// </summary>
        public sealed class RttCancelRemoveRotStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.CancelRemoveRot;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        /// <summary>
        /// This class has no summary, but it follows the same pattern as the documented modules.
        /// </summary>
        public sealed class RttGetAllRunningApplicationsStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.GetAllRunningApplications;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        public sealed class RttTransmitRequestProductivityInfoStepModule : RttStepsComponent
        {
            private const Module MODULE = Module.TransmitRequestProductivityInfo;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }

        public sealed class RttCheckVGSInfoStepModule : RttStepsComponent
        {
            /// <summary>
            /// The enum member name and the class name are spelled with different casing; the code
            /// follows the enum value and not the class name.
            /// </summary>
            private const Module MODULE = Module.CheckVgsInfoStep;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            public static readonly OPCode Default = Create(1);
        }
    }
}
