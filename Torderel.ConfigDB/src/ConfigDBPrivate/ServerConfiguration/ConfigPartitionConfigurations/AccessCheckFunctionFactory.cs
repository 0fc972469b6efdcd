using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
    internal class AccessCheckFunctionFactory
    {
        /// <summary>
        /// When set, the test instances take the place of the lazily created real ones.
        /// </summary>
        private static ISelectPartition _instanceReadAccessTest = null;
        private static ISelectPartition _instanceWriteAccessTest = null;
        private static AccessCheckFunctionRead _instanceReadAccess = null;
        private static AccessCheckFunctionWrite _instanceWriteAccess = null;

        public static ISelectPartition CreateReadAccessForUser()
        {

            if (_instanceReadAccessTest != null)
            {
                return _instanceReadAccessTest;
            }

            // The lazy creation is not locked; concurrent first calls can each build an instance,
            // and the last one stored is kept.
            if (_instanceReadAccess == null)
            {
                _instanceReadAccess = new AccessCheckFunctionRead();
            }

            return _instanceReadAccess;
        }

        public static ISelectPartition CreateWriteAccessForUser()
        {
            if (_instanceWriteAccessTest != null)
            {
                return _instanceWriteAccessTest;
            }

            if (_instanceWriteAccess == null)
            {
                _instanceWriteAccess = new AccessCheckFunctionWrite();
            }

            return _instanceWriteAccess;
        }

        public static void SetReadAccess(ISelectPartition selectPartitionRead)
        {
            _instanceReadAccessTest = selectPartitionRead;
        }

        public static void SetWriteAccess(ISelectPartition selectPartitionWrite)
        {
            _instanceWriteAccessTest = selectPartitionWrite;
        }

        /// <summary>
        /// Only the test overrides are cleared. The real instances, and the state they hold, stay
        /// in place.
        /// </summary>
        public static void Reset()
        {
            _instanceReadAccessTest = null;
            _instanceWriteAccessTest = null;
        }
    }
}
