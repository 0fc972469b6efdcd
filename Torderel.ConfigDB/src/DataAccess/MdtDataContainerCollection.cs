using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Provides a MdtDatacontainer related to the current remote caller, if supported.
    /// </summary>
    internal class MdtDataContainerCollection
    {
        /// <summary>
        /// A collection of datacontainers, related to callers
        /// </summary>
        private readonly ConcurrentDictionary<string, MdtDataContainer> mdtDataContainers = new ConcurrentDictionary<string, MdtDataContainer>();

        /// <summary>
        /// The mapper which is used to get the currentn caller
        /// </summary>
        private readonly IMdtCallerToPartitionMapper partitionMapper = MdtCallerToPartitionMapper.Instance;

        /// <summary>
        /// Tests, if the data, which is held by thi collection, is dirty, or not.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsMdtDirty
        {
            get
            {
                try
                {
                    // Containers are scanned across all callers: one dirty node in any partition
                    // makes the whole collection dirty.
                    foreach (MdtDataContainer mdtDataContainer in this.mdtDataContainers.Values)
                    {
                        foreach (KeyValuePair<string, DbNodeRootStream> kvp in mdtDataContainer.AlreadyPresentNodes)
                        {
                            if (kvp.Value.IsDirty)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // every exception is interpreted as unsaved data chance.
                    return true;
                }

                // Also reached when no containers exist yet, so an empty collection counts as
                // clean.
                return false;
            }
        }

        /// <summary>
        /// Retrieves the MdtDatacontainer for the current Identity.
        /// </summary>
        /// <returns>the datacontainer</returns>
        public MdtDataContainer GetMdtDataContainerForCurrentIdentity()
        {
            MdtDataContainer resultContainer;
#pragma warning disable CA1062 // Validate arguments of public methods
            // An empty key is a valid key here and maps every caller without a SID onto one shared
            // container.
            string key = this.partitionMapper.CurrentCallerToMdtKey();
#pragma warning restore CA1062 // Validate arguments of public methods
            // The TryGetValue fast path avoids allocating a container on every lookup once the key
            // is present.
            if (!this.mdtDataContainers.TryGetValue(key, out resultContainer))
            {
                resultContainer = new MdtDataContainer();
                // GetOrAdd keeps whichever container won a concurrent race, so all threads of one
                // caller get the same instance; the losing new container is discarded.
                resultContainer = this.mdtDataContainers.GetOrAdd(key, resultContainer);
            }

            return resultContainer;
        }
    }
}
