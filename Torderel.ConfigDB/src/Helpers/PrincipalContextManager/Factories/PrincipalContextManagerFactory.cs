using Torderel.ConfigDB.Helpers.PrincipalContextManager.Interfaces;
using Torderel.ConfigDB.Helpers.PrincipalContextManager.Logic;

namespace Torderel.ConfigDB.Helpers.PrincipalContextManager.Factories
{
    internal class PrincipalContextManagerFactory
    {
        private static IPrincipalContextManager _principalContextManager;

        /// <summary>
        /// Lazily creates one shared manager; not locked, so two first callers on different threads
        /// may each create one.
        /// </summary>
        public static IPrincipalContextManager GetManager()
        {
            if (_principalContextManager == null)
            {
                _principalContextManager = new Logic.PrincipalContextManager();
            }

            return _principalContextManager;
        }

        /// <summary>
        /// Replaces the shared manager for all later GetManager calls; passing null makes the next
        /// call build a fresh default.
        /// </summary>
        internal static void SetPrincipalContextManager(IPrincipalContextManager principalContextManager)
        {
            _principalContextManager = principalContextManager;
        }
    }
}
