namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tests
{
    // OP code definitions shaped like the framework's (Torderel.Framework.MicroKernel's FrameworkTraceGroups / RttMicrokernelApplication /
    // RttGeneralComponent): domain and application in abstract bases, component and module in the derived classes.
    public abstract class TestTraceGroups : IOPCodeDefinition
    {
        protected const OPDomain DOMAIN = OPDomain.Test;

        protected enum Application
        {
            None = 0,
            Tracing = 3,
        }
    }

    public abstract class RttTracingApplication : TestTraceGroups
    {
        protected const TestTraceGroups.Application APPLICATION = TestTraceGroups.Application.Tracing;

        protected enum Component
        {
            None = 0,
            Files = 2,
        }
    }

    public abstract class RttFilesComponent : RttTracingApplication
    {
        protected const Component COMPONENT = Component.Files;

        protected enum Module
        {
            None = 0,
            Writer = 5,
        }

        public sealed class RttWriterModule : RttFilesComponent
        {
            private const Module MODULE = Module.Writer;

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Open = Create(1);
            public static readonly OPCode Close = Create(2);
        }
    }

    /// <summary>A definition whose code does not lie below its declared parents.</summary>
    public abstract class RttBrokenComponent : RttTracingApplication
    {
        protected const Component COMPONENT = Component.Files;

        protected enum Module
        {
            None = 0,
            Writer = 5,
        }

        public sealed class RttWrongModule : RttBrokenComponent
        {
            private const Module MODULE = Module.Writer;

            public static readonly OPCode Open = new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, 6, 1);
        }
    }
}
