using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Base for the repository tracing codes, built the same way as the other component classes.
    /// </summary>
    public class RttRepositoryComponent : RttServiceBusApplication
    {
        #region Fields

        private const Component COMPONENT = Component.Repository;

        #endregion
        #region Nested Types

        public sealed class RttStoreObjectsModule : RttRepositoryComponent
        {
            #region RTT Codes

            public static readonly OPCode Default = Create(1);

            #endregion


            #region Fields

            private const Module MODULE = Module.Store;

            #endregion


            #region Methods

            private static OPCode Create(int code)
            {
                // Component and module are cast to int, so the enum values below are what ends up
                // in the code.
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        public sealed class RttRepositoryLifetimeModule : RttRepositoryComponent
        {
            #region RTT Codes

            public static readonly OPCode Default = Create(1);

            #endregion


            #region Fields

            private const Module MODULE = Module.Lifetime;

            #endregion


            #region Methods

            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        /// <summary>
        /// Store and Lifetime feed the module part of the codes; changing a value changes every
        /// code of that module.
        /// </summary>
        protected enum Module
        {
            Store = 1,
            Lifetime = 2
        }

        #endregion
    }
}
