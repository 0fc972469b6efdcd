using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    public abstract class RttSessionManagementComponent : RttServiceBusApplication
    {
        private const Component COMPONENT = Component.SessionManagement;

        protected RttSessionManagementComponent()
        {
        }

        protected enum Module
        {
            /// <summary>
            /// The only module here; its value goes into the session-creation OPCode.
            /// </summary>
            Creation = 1,
        }

        public sealed class RttSessionCreationModule : RttSessionManagementComponent
        {
            private const Module MODULE = Module.Creation;

            private static OPCode Create(int code)
            {
                // Encodes the ServiceBus application, the SessionManagement component, the
                // Creation module and the local code.
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);
        }
    }
}
