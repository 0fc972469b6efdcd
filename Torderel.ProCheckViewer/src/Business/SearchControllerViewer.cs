using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;


namespace Torderel.ProCheckViewer.Business
{
    /// <summary>
    /// Searches all processes of an import. It hands out int ids for process unique IDs.
    /// </summary>
    internal class SearchControllerViewer : SearchController
    {
        /// <summary>
        /// Ids start at 1 and follow first-seen order. They stay stable for the lifetime of this
        /// instance.
        /// </summary>
        protected readonly IDictionary<string, int> mapUniqueIdProcessId = new Dictionary<string, int>();
        private readonly Importer importer;
        private IList<IProcess> allProcesses;
        private int procId;

        private IList<IProcess> AllProcesses
        {
            get
            {
                // Loaded once on first use. Entries without a unique ID are skipped. Without an
                // importer this stays null and Search returns null.
                if (allProcesses == null && importer != null)
                {
                    allProcesses = new List<IProcess>();
                    foreach (ITreeEntry treeEntry in importer.GetTreeEntryList().Where(x => !String.IsNullOrEmpty(x.ProcessUniqueID)))
                    {
                        allProcesses.Add(importer.GetProcess(treeEntry.ProcessUniqueID));
                    }
                }
                return allProcesses;
            }
        }

        public SearchControllerViewer(Importer importer)
        {
            this.importer = importer;
        }

        private int GetProcessId(string uniqueId)
        {
            if (mapUniqueIdProcessId.TryGetValue(uniqueId, out int result))
            {
                return result;
            }
            // Pre-increment makes the first id 1.
            mapUniqueIdProcessId[uniqueId] = ++procId;
            return procId;
        }

        /// <summary>
        /// Returns the uniqueID of the process specified by the the specified id
        /// Returns empty string if no entry for the id is found
        /// </summary>
        /// <param name="processId"></param>
        /// <returns></returns>
        public string GetUniqueId(int processId)
        {
            // Ids run from 1 to Count, so larger values cannot match. For example, with 3 ids, 4
            // gives "". A missing id yields a default pair with a null key, hence the ?? fallback.
            return processId <= mapUniqueIdProcessId.Count ? mapUniqueIdProcessId.FirstOrDefault(x => x.Value == processId).Key ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// Searchs the specified search fields.
        /// </summary>
        /// <param name="searchFields">The search fields.</param>
        /// <param name="searchString">The search string.</param>
        /// <returns></returns>
        public ProcessSearchList Search(IList<int> searchFields, string searchString)
        {
            // An empty search string returns null, not an empty list.
            if (AllProcesses == null || string.IsNullOrEmpty(searchString))
            {
                return null;
            }
            return Search(AllProcesses, searchFields, searchString);
        }

        /// <summary>
        /// Searchs the specified processes, search fields and string.
        /// </summary>
        /// <param name="processes">The processes.</param>
        /// <param name="searchFields">The search fields.</param>
        /// <param name="searchString">The search string.</param>
        /// <returns></returns>
        public ProcessSearchList Search(IList<IProcess> processes, IList<int> searchFields, string searchString)
        {
            // A null or empty field list means all fields are searched.
            IList<int> sFields = (searchFields == null || searchFields.Count == 0) ? AllSearchFields : searchFields;
            var processSearchList = new ProcessSearchList();
            //search the processes			
            foreach (IProcess process in processes)
            {
                foreach (IActivityBase activity in process.ActivitiesBase)
                {
                    // Each matching activity gives its own result, so one process can appear
                    // several times.
                    var processSearch = new ProcessSearch();
                    //search the search fields
                    if (sFields.Any(s => (activity.ActivityType == (int)IShortProcessType.ProcessInfo && s == (int)ISearchType.ProcessName && SearchString(process.ProcessName, searchString)) ||
                        Search(activity, s, searchString, false, processSearch)))
                    {
                        //insert values
                        processSearch.ProcessID = GetProcessId(process.UniqueID);
                        processSearch.Version = 1;
                        processSearch.ProcessName = process.ProcessName;
                        processSearch.ProzesspunktNummer = activity.ActivityNr;
                        processSearch.ProzesspunktBezeichnung = activity.ActivityType == (int)IShortProcessType.ProcessInfo
                            ? "Prozessinformationen"
                            : activity.ActivityName;
                        processSearchList.Add(processSearch);
                    }
                }
            }
            return processSearchList;
        }
    }
}
