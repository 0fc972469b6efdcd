using System;
using System.Collections.Generic;
using System.Linq;

using Torderel.Framework.Diagnostics;

using Torderel.VGS.Core;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /// <summary>
    /// Loads the process tree and can cache it, and sets the visibility flags on its entries.
    /// </summary>
    public class TreeEntries
    {
        private Torderel.VGS.Data.ITreeEntryList treeEntryList;
        private DateTime dateTimeTreeEntryCache;
        private string cachedParametersKey;
        private Func<ITreeEntry, bool> cachedFilter;
        private readonly DataController dataController;

        public ITreeEntryList TreeEntryList
        {
            get
            {
                return GetTreeEntryList(null, false, null);
            }
        }


        public ITreeEntryList ReleasedTreeEntryList
        {
            get
            {
                return GetReleasedTreeEntryList(false, true);
            }
        }

        public TreeEntries(DataController dataController)
        {
            this.dataController = dataController;
        }

        internal ITreeEntryList GetTreeEntryList(Dictionary<VGSParameterKeys, string> parameters, bool caching, Func<ITreeEntry, bool> filter)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                // The cache is valid for two minutes for the same parameters and filter. A call with
                // caching off always reloads and replaces the cached list.
                var parametersKey = parameters == null ? string.Empty
                    : string.Join(";", parameters.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value));
                if (caching && (DateTime.Now - dateTimeTreeEntryCache > new TimeSpan(0, 2, 0)
                    || parametersKey != cachedParametersKey || filter != cachedFilter))
                {
                    treeEntryList = null;
                }

                if (!caching || treeEntryList == null)
                {
                    // Without a data controller, the previous list is returned and may be null.
                    if (dataController != null)
                    {
                        if (parameters == null)
                        {
                            parameters = new Dictionary<VGSParameterKeys, string>();
                        }

                        treeEntryList = dataController.GetTreeEntryList(parameters);

                        if (filter != null)
                        {
                            FilterTreeEntryList(filter);
                        }
                        
                        dateTimeTreeEntryCache = DateTime.Now;
                        cachedParametersKey = parametersKey;
                        cachedFilter = filter;
                    }
                }

                return treeEntryList;
            }
        }

        /// <summary>
        /// Hides the entries that match the predicate; the predicate selects what to hide, not what
        /// to keep.
        /// </summary>
        private void FilterTreeEntryList(Func<ITreeEntry, bool> filter)
        {
            foreach (var treeEntry in ((TreeEntryList)treeEntryList).Where(filter))
            {
                treeEntry.TreeEntryVisibleKZ = 0;
            }
        }

        public static void FilterTreeEntryList(Torderel.VGS.Data.ITreeEntryList treeEntryListToFilter, string filter, bool ignoreCase)
        {
            FilterTreeEntryList(treeEntryListToFilter, filter, ignoreCase, true);
        }

        /// <summary>
        /// Shows the entries whose name contains the text, together with their folder ancestors. A
        /// folder is only found here if it comes before its children in the list. A duplicate
        /// folder id throws.
        /// </summary>
        public static void FilterTreeEntryList(Torderel.VGS.Data.ITreeEntryList treeEntryListToFilter, string filter,
            bool ignoreCase, bool withDocs)
        {
            var treeEntryList = treeEntryListToFilter as TreeEntryList;

            if (treeEntryList != null)
            {
                var folders = new Dictionary<int?, ITreeEntry>(); 

                foreach (var treeEntry in treeEntryList)
                {
                    if (treeEntry.TreeEntryFolderKZ == (int)TreeEntryFolderStatus.Folder)
                    {
                        folders.Add(treeEntry.TreeEntryID, treeEntry);                        
                    }

                    if (treeEntry.TreeEntryCallingFunctionKZ == (int)TreeEntryCallingFunctionStatus.Document && !withDocs)
                    {
                        treeEntry.TreeEntryVisibleKZ = 0;
                    }
                    else
                    {
                        if (treeEntry.TreeEntryName.IndexOf(filter, ignoreCase 
                            ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) > -1)
                        {
                            treeEntry.TreeEntryVisibleKZ = 1;

                            ITreeEntry parent = treeEntry;

                            // TryGetValue overwrites parent; a miss sets it to null, and the loop
                            // ends at that point.
                            while (parent.TreeEntryParentID.HasValue && folders.TryGetValue(parent.TreeEntryParentID,
                                out parent))
                            {
                                parent.TreeEntryVisibleKZ = 1;
                            }
                        }
                        else
                        {
                            treeEntry.TreeEntryVisibleKZ = 0;
                        }
                    }
                }
            }
        }
        
        public ITreeEntryList GetReleasedTreeEntryList(bool caching, bool docsVisible)
        {
            var parameters = new Dictionary<VGSParameterKeys, string>();

            parameters.Add(VGSParameterKeys.PROCESSFILTER, "Released");

            // When documents are hidden, the filter hides entries that have a calling function.
            Func<ITreeEntry, bool> filter = null;
            if (!docsVisible)
            {
                filter = treeEntry => treeEntry.TreeCallingFunction != null;
            }

            return GetTreeEntryList(parameters, caching, filter);
        }          
    }
}
