using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Mapper to get the caller identity out of the current identity. Singleton.
    /// </summary>
    internal class MdtCallerToPartitionMapper : IMdtCallerToPartitionMapper
    {
        /// <summary>
        /// Volatile so that the unlocked first read in Instance never sees a reference published
        /// before construction has finished.
        /// </summary>
        private static volatile IMdtCallerToPartitionMapper instance;
        private static readonly object instanceLock = new object();

        public static IMdtCallerToPartitionMapper Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // the inner check stops two threads that both passed the outer check from each
                // creating one.
                if (instance == null)
                {
                    lock (instanceLock)
                    {
                        if (instance == null)
                        {
                            instance = new MdtCallerToPartitionMapper();
                        }
                    }
                }

                return instance;
            }
        }

        private MdtCallerToPartitionMapper()
        {
            return;
        }

        /// <summary>
        /// Retrieves the SID of the remote identity
        /// </summary>
        /// <returns>String containing the SID of the remote identity, or an empty string</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string CurrentCallerToMdtKey()
        {
            // The setting is read on every call, so a change to it takes effect on the next caller
            // without a restart.
            bool useSid = InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyUseForForeignServers;

            // An empty string is the partition key for every caller whose SID is not used or
            // cannot be extracted, so all of them share one partition.
            string sid = string.Empty;
            if (useSid)
            {
                try
                {
                    sid = HostingSidExtracter.ExtractSidFromRequest();
                }
                catch
                {
                    // this mapper is also used, when the extracter does not support the current host (e.g. ConfigDB hosted in console instances)
                    // this exception must not cancel the calling context! => just neglect all exceptions here during extraction!
                }
            }

            return sid;
        }
    }
}
