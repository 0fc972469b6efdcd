using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;

namespace Torderel.ProCheckViewer.Business
{
    internal class SearchController
    {
        #region Member variables

        private readonly ProcessImporter processImporter;

        private int procId;

        /// <summary>
        /// Create a virtual unique id for process search
        /// </summary>

        private readonly IDictionary<string, int> mapUniqueIdProcessId = new Dictionary<string, int>();

        private IList<IProcess> allProcesses;

        #endregion

        #region Properties

        private IList<IProcess> AllProcesses
        {
            // The process list is loaded once, on first access, and then cached. If the importer
            // returns null, the next access tries again.
            get
            {
                // ReSharper disable once InvertIf
                if (allProcesses == null && processImporter != null)
                {
                    allProcesses = processImporter.GetAllProcesses();
                }
                return allProcesses;
            }
        }

        private List<int> AllSearchFields => new List<int> { (int)SearchField.ProcessName,
            (int)SearchField.ActivityName,
            (int)SearchField.Detail,
            (int)SearchField.Benefit,
            (int)SearchField.Link,
            (int)SearchField.Qualification};

        #endregion

        public SearchController(ProcessImporter processImporter)
        {
            this.processImporter = processImporter;
        }

        public string GetUniqueId(int processId)
        {
            // A process id can only be found if it is no greater than the number of ids handed out
            // so far, because GetProcessId numbers them 1, 2, 3 without gaps. An unknown or
            // out-of-range id gives an empty string.
            return processId <= mapUniqueIdProcessId.Count
                    ? mapUniqueIdProcessId.FirstOrDefault(x => x.Value == processId).Key ?? string.Empty
                    : string.Empty;
        }

        private int GetProcessId(string uniqueId)
        {
            // get the existing id
            if (mapUniqueIdProcessId.TryGetValue(uniqueId, out int id))
            {
                // return process id
                return id;
            }
            // otherwise create a new unique id
            mapUniqueIdProcessId[uniqueId] = ++procId;
            return procId;
        }

        public ProcessSearchList Search(IList<int> searchFields, string searchString)
        {
            // A null result means nothing could be searched. An empty list means the search ran
            // and found no matches.
            if (AllProcesses == null || string.IsNullOrEmpty(searchString))
            {
                return null;
            }

            // A null or empty field list means every field is searched.
            IList<int> fields = searchFields?.Count > 0 ? searchFields : AllSearchFields;

            var mySearchList = new ProcessSearchList();

            foreach (IProcess process in AllProcesses)
            {
                foreach (IActivityBase activity in process.ActivitiesBase)
                {
                    // A new result object is created for each activity, because the Find* flags
                    // are set on it as a side effect while the fields are checked.
                    ProcessSearch processSearch = new ProcessSearch();

                    // search in fields
                    if (fields.Any(s =>
                    // first, check the process properties
                    activity.ActivityType == ActivityType.ProcessInformation && s == (int)SearchField.ProcessName && SearchString(process.ProcessName, searchString)
                    ||
                    // now check the activity properties
                    activity.ActivityType != ActivityType.ProcessInformation && Search(activity, s, searchString, processSearch)
                    ))
                    {
                        processSearch.ProcessID = GetProcessId(process.UniqueID);
                        processSearch.Version = 1;
                        processSearch.ProcessName = process.ProcessName;
                        processSearch.ProzesspunktNummer = activity.ActivityNr;

                        processSearch.ProzesspunktBezeichnung = activity.ActivityType == ActivityType.ProcessInformation
                            ? "Informationen zum Prozess" : activity.ActivityName;

                        mySearchList.Add(processSearch);
                    }
                }
            }

            return mySearchList;
        }

        private bool Search(IActivityBase activity, int searchField, string searchString, ProcessSearch processSearch)
        {
            bool found = false;

            if (searchField == (int)SearchField.ActivityName && SearchString(activity.ActivityName, searchString))
            {
                // check if activity name is contained
                found = true;
            }
            if (searchField == (int)SearchField.Detail && SearchStringInRtf(activity.ActivityDetail, searchString))
            {
                // check if detail name is contained
                found = true;
                processSearch.FindInDetail = 1;
            }
            if (searchField == (int)SearchField.Benefit && SearchStringInRtf(activity.ActivityZielNutzen, searchString))
            {
                // check if benefit is contained
                found = true;
                processSearch.FindInZielNutzen = 1;
            }
            if (searchField == (int)SearchField.Link && activity.CallingFunctions != null
                && activity.CallingFunctions.Cast<CallingFunction>().Any(
                    callingFunction =>
                        SearchString(callingFunction.Bezeichnung, searchString)
                        || SearchString(callingFunction.Beschreibung, searchString)))
            {
                // check links
                found = true;
                processSearch.FindInVerknuepfung = 1;
            }
            if (searchField == (int)SearchField.Qualification && activity.Qualification != null)
            {
                // check qualification
                if (SearchString(activity.Qualification.QualificationName, searchString)
                    || SearchString(activity.Qualification.QualificationDescription, searchString)
                    || SearchString(activity.Qualification.QualificationShortName, searchString))
                {
                    found = true;
                    processSearch.FindInZustaendigkeit = 1;
                }
            }
            return found;
        }

        /// <summary>
        /// Case-insensitive ordinal substring test. A null value never matches.
        /// </summary>
        private static bool SearchString(string value, string search)
         => value?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;

        private bool SearchStringInRtf(string rtfValue, string searchString)
        {
            if (string.IsNullOrEmpty(rtfValue))
            {
                return false;
            }
            // if string is rft format, we need to convert encodings
            if (rtfValue.StartsWith(@"{\rtf1", StringComparison.InvariantCulture))
            {
                return SearchString(ConvertSpecialCharacters(rtfValue), searchString);
            }

            return SearchString(rtfValue, searchString);
        }

        private static string ConvertSpecialCharacters(string rtfValue)
        {
            // A match yields a result only when the field is Link and at least one calling
            // function has a Bezeichnung or Beschreibung containing the search text; a null
            // CallingFunctions list never matches.
            if (rtfValue.Contains(@"\'"))
            {
                try
                {
                    StringBuilder stringBuilder = new StringBuilder();

                    int firstIndex = 0;
                    int foundIndex = rtfValue.IndexOf(@"\'", firstIndex, StringComparison.InvariantCulture);
                    while (foundIndex > -1)
                    {
                        // Reads the two hex digits after the escape marker. If the marker sits
                        // within the last three characters, Substring throws an ArgumentException
                        // (the out-of-range form), so the catch below returns the raw text
                        // unchanged.
                        var funnyString = rtfValue.Substring(foundIndex + 2, 2);

                        funnyString = ConvertHexToIso8859(funnyString);

                        stringBuilder.Append(rtfValue.Substring(firstIndex, foundIndex - firstIndex));
                        stringBuilder.Append(funnyString);

                        // Skips the escape marker plus its two hex digits, 4 characters in all.
                        // For example, a marker at index 10 resumes copying at index 14.
                        firstIndex = foundIndex + 4;
                        foundIndex = rtfValue.IndexOf(@"\'", firstIndex, StringComparison.InvariantCulture);
                    }
                    // Appends the tail after the last escape. If exactly one character remains, it
                    // is never appended.
                    if (firstIndex > 0 && firstIndex < rtfValue.Length - 1)
                    {
                        stringBuilder.Append(rtfValue.Substring(firstIndex, rtfValue.Length - firstIndex));
                    }

                    return stringBuilder.ToString();
                }
                catch (ArgumentException e)
                {
                    Trace.TraceError(e.Message);
                }
            }
            return rtfValue;
        }

        private static string ConvertHexToIso8859(string hexString)
        {
            try
            {
                int intValue = Convert.ToInt32(hexString, 16);

                Encoding isoEncoding = Encoding.GetEncoding("iso-8859-1");
                // BitConverter returns 4 bytes with the value in the lowest byte on little-endian
                // machines. The trailing zero bytes decode to '\0' and are trimmed off, so a
                // single character remains. A value of 0 therefore becomes an empty string.
                byte[] bytes = BitConverter.GetBytes(intValue);

                return isoEncoding.GetString(bytes).TrimEnd('\0');
            }
            catch (ArgumentException e)
            {
                Trace.TraceError(e.Message);
            }
            catch (FormatException e)
            {
                Trace.TraceError(e.Message);
            }
            catch (OverflowException e)
            {
                Trace.TraceError(e.Message);
            }
            return string.Empty;
        }
    }

    public enum SearchField
    {
        Undefined = 0,
        ProcessName = 1,
        ActivityName = 2,
        Detail = 3,
        Benefit = 4,
        Link = 5,
        Qualification = 6
    }
}
