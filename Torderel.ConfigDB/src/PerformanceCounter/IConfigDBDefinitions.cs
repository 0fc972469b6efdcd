using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.ConfigDB.PerformanceCounter
{
    public abstract class BasisTraceGroups : IOPCodeDefinition
    {
        /// <summary>
        /// Every opcode below carries this domain number. Changing it changes every code built
        /// here.
        /// </summary>
        protected const OPDomain DOMAIN = (OPDomain)11;

        [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
        protected enum Application
        {
            ConfigDB = 1
        }
    }

    /// <summary>
    /// Each OPCode is built from domain, application, component, module and code. Codes are unique
    /// only as that full tuple.
    /// </summary>
    public abstract class RttConfigDBApplication : BasisTraceGroups
    {
        protected const Application APPLICATION = Application.ConfigDB;

        // Create 'Codes' within component's subinterface
        protected enum Component
        {
            ConfigDBPro = 0,
            KdbPerformanceTests = 1
        }
    }

    public abstract class RttConfigDBComponent : RttConfigDBApplication
    {
        private const Component COMPONENT = Component.ConfigDBPro;

        public sealed class RttCdbClientModule : RttConfigDBComponent
        {
            private const Module MODULE = Module.CdbClientModule;

            // Perf Counter CategoryNames intentionally static readonly instead of enum, because they are used as a key.
            public static readonly OPCode OcBlGetPlugIn = Create((int)PerfCounterCategory.BlGetPlugIn);
            public static readonly OPCode OcBlActiveDatapath = Create((int)PerfCounterCategory.BlActiveDatapath);
            public static readonly OPCode OcDsPullStreams = Create((int)PerfCounterCategory.DsPullStreams);
            public static readonly OPCode OcDsFileOpenVersionFvt = Create((int)PerfCounterCategory.DsFileOpenVersionFvt);
            public static readonly OPCode OcDsPushStreams = Create((int)PerfCounterCategory.DsPushStreams);
            public static readonly OPCode OcDsOnHorizontalServiceCall = Create((int)PerfCounterCategory.DsOnHorizontalServiceCall);

            private enum PerfCounterCategory
            {
                BlGetPlugIn,
                BlActiveDatapath,
                DsPullStreams,
                DsFileOpenVersionFvt,
                DsPushStreams,
                DsOnHorizontalServiceCall,
            }

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Values are part of every opcode in this component and must stay stable.
        /// </summary>
        protected enum Module
        {
            CdbClientModule = 0,
            CdbServerModule = 1
        }
    }

    public abstract class RttConfigDBKdbPerformanceTestComponent : RttConfigDBApplication
    {
        private const Component COMPONENT = Component.KdbPerformanceTests;

        [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Module")]
        protected enum Module
        {
            DpId2PathModule = 1,
            IsTrustedCcsMachineModule = 2,
            Path2DpIdModule = 3,
        }

        public sealed class DpId2PathModule : RttConfigDBKdbPerformanceTestComponent
        {
            private const Module MODULE = Module.DpId2PathModule;

            // Perf Counter CategoryNames intentionally static readonly instead of enum, because they are used as a key.
            public static readonly OPCode StartFullCached = Create(1);
            public static readonly OPCode StopFullCached = Create(2);
            public static readonly OPCode StartNoRuntimeCached = Create(3);
            public static readonly OPCode StopNoRuntimeCached = Create(4);
            public static readonly OPCode StartNoPersistentNoRuntimeCache = Create(5);
            public static readonly OPCode StopNoPersistentNoRuntimeCache = Create(6);

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }
        }

        public sealed class IsTrustedCcsMachineModule : RttConfigDBKdbPerformanceTestComponent
        {
            private const Module MODULE = Module.IsTrustedCcsMachineModule;

            // Perf Counter CategoryNames intentionally static readonly instead of enum, because they are used as a key.
            public static readonly OPCode StartFullCached = Create(1);
            public static readonly OPCode StopFullCached = Create(2);
            public static readonly OPCode StartNoRuntimeCached = Create(3);
            public static readonly OPCode StopNoRuntimeCached = Create(4);
            public static readonly OPCode StartNoPersistentNoRuntimeCache = Create(5);
            public static readonly OPCode StopNoPersistentNoRuntimeCache = Create(6);

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }
        }

        public sealed class Path2DpIdModule : RttConfigDBKdbPerformanceTestComponent
        {
            private const Module MODULE = Module.Path2DpIdModule;

            // Perf Counter CategoryNames intentionally static readonly instead of enum, because they are used as a key.
            public static readonly OPCode StartFullCached = Create(1);
            public static readonly OPCode StopFullCached = Create(2);
            public static readonly OPCode StartNoRuntimeCached = Create(3);
            public static readonly OPCode StopNoRuntimeCached = Create(4);
            public static readonly OPCode StartNoPersistentNoRuntimeCache = Create(5);
            public static readonly OPCode StopNoPersistentNoRuntimeCache = Create(6);

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }
        }
    }
}
