using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Client-side codes for the launcher; they share application 31 with the other launcher
    /// components and are kept apart from them by the Client component value.
    /// </summary>
    public abstract class RttClientComponent : RttAppLauncherApplication
    {
        private const Component COMPONENT = Component.Client;
        private const int APPLICATION = 31;

        /// <summary>
        /// There is only one module so far, and a new one would take the value 2.
        /// </summary>
        protected enum Module
        {
            LaunchProcess = 1
        }

        public sealed class RttLaunchProcessModule : RttClientComponent
        {
            private const Module MODULE = Module.LaunchProcess;

            private static OPCode Create(int code)
            {
                return new OPCode(_DOMAIN, APPLICATION, (int)COMPONENT, (int)MODULE, code, default(OPCodeTags));
            }

            /// <summary>
            /// The numbers here give each stage of a client launch its own tag, but they do not
            /// require the stages to happen in numeric order.
            /// </summary>
            public static readonly OPCode CompleteScope = Create(1);
            public static readonly OPCode LaunchOperation = Create(2);
            public static readonly OPCode InitRemoteservices = Create(3);
            public static readonly OPCode CreateOperation = Create(4);
            public static readonly OPCode ShowWindow = Create(5);
            public static readonly OPCode LaunchStep = Create(6);
        }
    }
}
