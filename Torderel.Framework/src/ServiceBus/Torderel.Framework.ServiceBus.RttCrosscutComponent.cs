using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Base for the crosscut tracing codes, split into four modules that each number their codes
    /// from 1.
    /// </summary>
    public class RttCrosscutComponent : RttServiceBusApplication
    {
        #region Fields

        private const Component COMPONENT = Component.Crosscut;

        #endregion

        #region Constructor

        public RttCrosscutComponent()
        {
        }

        #endregion

        #region Nested Types

        public sealed class RttServiceModule : RttCrosscutComponent
        {
            #region RTT Codes

            /// <summary>
            /// Numbers must stay unique within this module only; Create(1) here differs from
            /// Create(1) in the other modules because the module number differs.
            /// </summary>
            public static readonly OPCode MergeOperationsSetup = Create(1);

            public static readonly OPCode MergeInfixesSetup = Create(2);

            public static readonly OPCode Execute = Create(3);

            public static readonly OPCode ExecuteAsync = Create(4);

            public static readonly OPCode RequestAsyncResult = Create(5);

            public static readonly OPCode ExecutionPreparation = Create(6);

            public static readonly OPCode RedefineProcessSteps = Create(7);

            public static readonly OPCode AsyncExecution = Create(8);

            public static readonly OPCode SyncExecution = Create(9);

            #endregion

            #region Fields

            private const Module MODULE = Module.Service;

            #endregion

            #region Methods

            /// <summary>
            /// Static fields run in declaration order, but Create reads only constants, so the
            /// order of the fields above does not matter.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        public sealed class RttStepsModule : RttCrosscutComponent
        {
            #region RTT Codes

            /// <summary>
            /// Codes for the individual execution steps, numbered 1 to 11 within the Steps module.
            /// </summary>
            public static readonly OPCode ExecuteAsyncOperationStep = Create(1);

            public static readonly OPCode ExecuteAsyncAndWaitStep = Create(2);

            public static readonly OPCode FetchAsyncResultsStep = Create(3);

            public static readonly OPCode LaunchApplicationStep = Create(4);

            public static readonly OPCode RegisterAtMessagingService = Create(5);

            public static readonly OPCode WaitForNotification = Create(6);

            public static readonly OPCode SendNotification = Create(7);

            public static readonly OPCode ReceivedNotification = Create(8);

            public static readonly OPCode RemoteCrosscutExecution = Create(9);

            public static readonly OPCode AcquireRemoteProxy = Create(10);

            public static readonly OPCode TransferObjectsToResultStep = Create(11);

            #endregion

            #region Fields

            private const Module MODULE = Module.Steps;

            #endregion

            #region Methods

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        public sealed class RttCrosscutInternModule : RttCrosscutComponent
        {
            #region RTT Codes

            /// <summary>
            /// Internal crosscut codes for caching, storing results and process termination.
            /// </summary>
            public static readonly OPCode AddToCache = Create(1);

            public static readonly OPCode RemoveFromCache = Create(2);

            public static readonly OPCode StoreResult = Create(3);

            public static readonly OPCode ProcessTerminatorExecute = Create(4);

            #endregion

            #region Fields

            private const Module MODULE = Module.CrosscutIntern;

            #endregion

            #region Methods

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        public sealed class RttRemoteStepExecutionModule : RttCrosscutComponent
        {
            #region RTT Codes

            /// <summary>
            /// Codes for remote step execution, including the stream lifecycle from creation
            /// through sending, receiving and closing.
            /// </summary>
            public static readonly OPCode ExecuteProcess = Create(1);

            public static readonly OPCode ExecuteRemoteInvokerOperationStep = Create(2);

            public static readonly OPCode CreateStream = Create(3);

            public static readonly OPCode SendDataThroughStream = Create(4);

            public static readonly OPCode ReceiveDataFromStream = Create(5);

            public static readonly OPCode CloseStream = Create(6);

            public static readonly OPCode InputStreamHandler = Create(7);

            public static readonly OPCode OutputStreamHandler = Create(8);

            public static readonly OPCode CreateRemoteInvokerOperationResult = Create(9);

            public static readonly OPCode RestoreResultStep = Create(10);

            #endregion

            #region Fields

            private const Module MODULE = Module.RemoteStepExecution;

            #endregion

            #region Methods

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        #endregion

        #region Modules

        /// <summary>
        /// Module numbers are part of every crosscut code; adding a module needs a new value rather
        /// than reusing one.
        /// </summary>
        protected enum Module
        {
            Service = 1,
            Steps = 2,
            RemoteStepExecution = 3,
            CrosscutIntern = 4
        }

        #endregion
    }
}
