namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// singleton class, stores the descriptors for available data access handlers
    /// </summary>
    internal class DaStorageHandlerDescriptor
    {
        /// <summary>
        /// static instance (singleton) of DaStorageHandlerDescriptor
        /// </summary>
        public static DaStorageHandlerDescriptor SingleInstance { get; }

        /// <summary>
        /// Initializes static members of the <see cref="DaStorageHandlerDescriptor"/> class.
        /// </summary>
        static DaStorageHandlerDescriptor()
        {
            // The static constructor runs once per AppDomain and the runtime makes it thread-safe,
            // so every user of SingleInstance sees the same fully filled handler set.
            SingleInstance = new DaStorageHandlerDescriptor();

            SingleInstance.cdbMachineDaStorageHandler = new CdbMachineDaStorageHandler();
            SingleInstance.cdbUserDaStorageHandler = new CdbUserDaStorageHandler();
            SingleInstance.cdbServerDaStorageHandle = new CdbServerDaStorageHandler();
            SingleInstance.registryMachineDaStorageHandler = new RegistryMachineDaStorageHandler();
            SingleInstance.registryUserDaStorageHandler = new RegistryUserDaStorageHandler();
        }

        public CdbMachineDaStorageHandler cdbMachineDaStorageHandler;

        public CdbUserDaStorageHandler cdbUserDaStorageHandler;

        public CdbServerDaStorageHandler cdbServerDaStorageHandle;

        public RegistryMachineDaStorageHandler registryMachineDaStorageHandler;

        public RegistryUserDaStorageHandler registryUserDaStorageHandler;

        /// <summary>
        /// Gets a new instance filled with new handler instances
        /// </summary>
        /// <returns>new instance of DaStorageHandlerDescriptor</returns>
        public static DaStorageHandlerDescriptor GetACloneFromTheOneAndOnly()
        {
            // Despite the name, nothing is copied from SingleInstance: every handler is
            // constructed anew, so the result shares no handler state with the singleton.
            DaStorageHandlerDescriptor theClone = new DaStorageHandlerDescriptor();

            // This list must match the static constructor's; a handler added to only one of them
            // leaves that field null in the other instance.
            theClone.cdbMachineDaStorageHandler = new CdbMachineDaStorageHandler();
            theClone.cdbUserDaStorageHandler = new CdbUserDaStorageHandler();
            theClone.cdbServerDaStorageHandle = new CdbServerDaStorageHandler();
            theClone.registryMachineDaStorageHandler = new RegistryMachineDaStorageHandler();
            theClone.registryUserDaStorageHandler = new RegistryUserDaStorageHandler();

            return theClone;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DaStorageHandlerDescriptor"/> class.
        /// </summary>
        private DaStorageHandlerDescriptor()
        {
        }
    }
}
