using System.Collections.Generic;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Introduction: This class is a helper class for datatypes, private or protected members.
    /// This class creates a relationship from the datatype member to it's containter class (logical host).
    /// This is needed for CDB backed datatypes.
    /// 
    /// Purpose: This class has two objectives:
    /// 1. Stay away from needing multiple inheritance
    ///    On one hand, datatypes want to be agnostic in their origin. That means a datatype doesn't want to
    ///    know, wether it comes from the cache, the registry, the file system or CDB.
    ///    On the other hand a data type has to behave differently according to his datasource. A datatype
    ///    that derrives from the file system (canonalizes path names and has nothing to do with drive letters)
    ///    as well as a datatype from the registry (can load and save its value). Multiple inheritance could
    ///    address this, but would lead to strong coupling between the datatype and the 'carrier' like a cache object
    ///    or a cache path.
    /// 2. Put 'multiple inheritance' support for datatypes or custom object types deriving from DTBase into one
    ///    central component, the CCM cache.
    /// This class outsources container knowledge from the datatype.
    /// </summary>
    /// 
    internal class HelperDatatypeCdbBinded
    {
        private IConfigCacheControl hostOfAuto;

        /// <summary>
        /// List of all AutoLoadDataTypes, which are associted with this helper struct
        /// </summary>
        private List<DatatypeBaseCdbBinded> m_lstRegisteredTypes = new List<DatatypeBaseCdbBinded>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caller">the hosting cache control object</param>
        public HelperDatatypeCdbBinded(IConfigCacheControl caller)
        {
            this.hostOfAuto = caller;
        }

        /// <summary>
        ///  Register an DatatypeBaseAutoLoad object with the hosting ICcmCacheControl object (which is normal a CCM cache object)
        /// </summary>
        /// <param name="oNewAutoLoadType">the datatype to register</param>
        public void RegisterAutoLoadMember(DatatypeBaseCdbBinded oNewAutoLoadType)
        {
            this.m_lstRegisteredTypes.Add(oNewAutoLoadType);
        }

        /// <summary>
        /// Prefetching all AutoLoad members of this hosting cache object.
        /// While prefetching, extra transaction is created to get the best performance.
        /// If prefetching fails, most parts of the work is already done.
        /// </summary>
        public void PrefetchAllRegisteredAutoLoadTypes()
        {
            // One read transaction spans all loads so they share it instead of opening one each.
            using (ConfigTaScopeRead oCdbTa = new ConfigTaScopeRead(hostOfAuto))
            {
                foreach (DatatypeBaseCdbBinded oCdbBindType in this.m_lstRegisteredTypes)
                {
                    // Loads run in registration order; if one throws, the transaction is left
                    // without Complete and the remaining members stay unloaded, while earlier ones
                    // keep their loaded values.
                    oCdbBindType.CdbLoad(true);
                }

                oCdbTa.Complete();
            }
        }

        /// <summary>
        /// Clears all AutoLoad members, that are owned by the cache object of this 'helperdatatype' object
        /// </summary>
        public void ClearAllRegisteredAutoLoadTypes()
        {
            // Clears every registered member; registration has no removal, so the list only grows.
            foreach (DatatypeBaseCdbBinded oCdbBindType in this.m_lstRegisteredTypes)
            {
                oCdbBindType.Clear();
            }
        }
    }
}
