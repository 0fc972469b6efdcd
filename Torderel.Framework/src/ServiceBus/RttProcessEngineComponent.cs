using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    public abstract class RttProcessEngineComponent : RttServiceBusApplication
    {
        private const Component COMPONENT = Component.Process;

        protected RttProcessEngineComponent()
        {
        }

        /// <summary>
        /// Module numbers are encoded in OPCodes; keep existing values stable.
        /// </summary>
        protected enum Module
        {
            ProcessStepsWireUp = 1,
            ExecuteProcess = 2,
            InitializeProcess = 3,
            CreateProcess = 4,
            ExecuteProcessStep = 5,
        }

        public sealed class RttProcessStepsWireUpModule : RttProcessEngineComponent
        {
            private const Module MODULE = Module.ProcessStepsWireUp;

            /// <summary>
            /// Each module's codes combine framework domain, the ServiceBus application, the
            /// Process component, the module and the local code.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);
        }

        public sealed class RttExecuteProcessModule : RttProcessEngineComponent
        {
            private const Module MODULE = Module.ExecuteProcess;

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);
        }

        public sealed class RttInitializeProcessModule : RttProcessEngineComponent
        {
            private const Module MODULE = Module.InitializeProcess;

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode NewProcess = Create(1);

            public static readonly OPCode AppendedProcess = Create(2);

            /// <summary>
            /// The local codes 1 to 3 here and 1 to 4 below must stay distinct within their module.
            /// </summary>
            public static readonly OPCode NewSynchronousProcess =
                Create(3);
        }

        public sealed class RttCreateProcessModule : RttProcessEngineComponent
        {
            private const Module MODULE = Module.CreateProcess;

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);
        }

        public sealed class RttExecuteProcessStepModule : RttProcessEngineComponent
        {
            private const Module MODULE = Module.ExecuteProcessStep;

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);

            public static readonly OPCode BeginWait = Create(2);

            public static readonly OPCode EndWait = Create(3);

            public static readonly OPCode WaitTimeout = Create(4);
        }
    }
}
