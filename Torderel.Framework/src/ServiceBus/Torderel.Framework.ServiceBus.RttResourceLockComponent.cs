using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Base for the resource lock tracing codes; each nested module class builds its codes from
    /// this component and its own module number.
    /// </summary>
    public abstract class RttResourceLockComponent : RttServiceBusApplication
    {
        #region Fields

        private const Component COMPONENT = Component.ResourceLock;

        #endregion


        #region Constructor

        protected RttResourceLockComponent()
        {
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Tracing codes for acquiring a lock, all carrying the ResourceLock component and the
        /// AcquireLock module.
        /// </summary>
        public sealed class RttAcquireLockModule : RttResourceLockComponent
        {
            #region RTT Codes

            public static readonly OPCode Default = Create(1);

            #endregion


            #region Fields

            private const Module MODULE = Module.AcquireLock;

            #endregion


            #region Methods

            private static OPCode Create(int code)
            {
                // A code is the tuple of domain, the fixed value 20, component, module and code
                // number, so the same number in another module gives a different code.
                return new OPCode(OPDomain.Service, 20, (int) COMPONENT, (int) MODULE, code,
                    OPCodeTags.None);
            }

            #endregion
        }

        public sealed class RttReleaseLockModule : RttResourceLockComponent
        {
            #region RTT Codes

            public static readonly OPCode Default = Create(1);

            #endregion


            #region Fields

            private const Module MODULE = Module.ReleaseLock;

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
        /// The numeric values go into every code built here, so renumbering changes codes already
        /// in use.
        /// </summary>
        protected enum Module
        {
            AcquireLock = 1,
            ReleaseLock = 2
        }

        #endregion
    }
}
