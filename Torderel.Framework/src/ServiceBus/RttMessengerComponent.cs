using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    public abstract class RttMessengerComponent : RttServiceBusApplication
    {
        private const Component COMPONENT = Component.Messaging;

        protected RttMessengerComponent()
        {
        }

        /// <summary>
        /// Request and Publish get separate module numbers, so both trace codes may use local code
        /// 1.
        /// </summary>
        protected enum Module
        {
            Request = 1,
            Publish = 2,
        }

        public sealed class RttMessageRequestModule : RttMessengerComponent
        {
            private const Module MODULE = Module.Request;

            private static OPCode Create(int code)
            {
                // Encodes the ServiceBus application, the Messaging component, the module and the
                // local code.
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);
        }

        public sealed class RttMessagePublicationModule : RttMessengerComponent
        {
            private const Module MODULE = Module.Publish;

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Framework, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }

            public static readonly OPCode Default = Create(1);
        }
    }
}
