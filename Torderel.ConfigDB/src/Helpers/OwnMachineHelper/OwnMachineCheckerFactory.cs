using System;

using Torderel.ConfigDB.Interfaces;

namespace Torderel.ConfigDB.Helpers.OwnMachineHelper
{
    /// <summary>
    /// Hands out one process-wide checker; an injected test checker, while set, always wins over
    /// the real one.
    /// </summary>
    internal class OwnMachineCheckerFactory : IDisposable
    {
        private static IOwnMachineChecker _ownMachineChecker;
        private static IOwnMachineChecker _ownMachineCheckerTest;
        private static IDnsHost _dnsHost;

        public OwnMachineCheckerFactory(IOwnMachineChecker injectOwnMachineChecker)
        {
            // Writes a static field, so constructing this overrides Instance for every caller
            // until Dispose.
            _ownMachineCheckerTest = injectOwnMachineChecker;
        }

        public static IOwnMachineChecker Instance
        {
            get {
                if (_ownMachineCheckerTest != null)
                {
                    return _ownMachineCheckerTest;
                }
                // The DNS host is created once and kept, so the cached checker and later calls
                // share it.
                if (_dnsHost == null)
                {
                    _dnsHost = new DnsHost();
                }

                if (_ownMachineChecker != null) return _ownMachineChecker;
                _ownMachineChecker = new OwnMachineChecker(_dnsHost);
                return _ownMachineChecker;
            }
        }

        /// <summary>
        /// Only clears the test override; the cached real checker and DNS host stay alive.
        /// </summary>
        public void Dispose() => _ownMachineCheckerTest = null;
    }
}
