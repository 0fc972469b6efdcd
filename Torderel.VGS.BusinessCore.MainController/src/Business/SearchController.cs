using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Documents;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /// <summary>
    /// Matches activity texts against a term, field by field, and marks on the ProcessSearch which
    /// kinds of field matched.
    /// </summary>
    public class SearchController
    {

        /// <summary>
        /// A new list on every access, so callers cannot change a shared copy.
        /// </summary>
        protected static IList<int> AllSearchFields
        {
            get
            {
                return new List<int>{
                                        (int)ProcessSearchFields.TITLE,
                                        (int)ProcessSearchFields.NAME,
                                        (int)ProcessSearchFields.DETAIL,
                                        (int)ProcessSearchFields.BENEFIT,
                                        (int)ProcessSearchFields.LINK,
                                        (int)ProcessSearchFields.ZUSTAENDIGKEIT,
                                        (int)ProcessSearchFields.NOTIZ,
                                        (int)ProcessSearchFields.MANDANTENBESONDERHEIT};
            }
        }

        /// <summary>
        /// True if any field matches. Any() stops at the first hit, so flags are set only for
        /// fields up to that hit.
        /// </summary>
        public static bool Search(IActivityBase activity, string searchString, bool exactSearch, ProcessSearch processSearch)
        {
            return AllSearchFields.Any(s => Search(activity, s, searchString, exactSearch, processSearch));
        }

        /// <summary>
        /// Checks every field helper; each one returns false unless searchField is its own field.
        /// Only instance activities have note and client-information text.
        /// </summary>
        protected static bool Search(IActivityBase activity, int searchField, string searchString, bool exactSearch, ProcessSearch processSearch)
        {
            var found = SearchFieldName(activity, searchField, searchString);

            if (SearchFieldDetail(activity, searchField, searchString, exactSearch, processSearch))
            {
                found = true;
            }

            if (SearchFieldBenefit(activity, searchField, searchString, exactSearch, processSearch))
            {
                found = true;
            }

            if (SearchFieldLink(activity, searchField, searchString, processSearch))
            {
                found = true;
            }

            if (SearchFieldQualification(activity, searchField, searchString, processSearch))
            {
                found = true;
            }

            if (activity is IActivityInstance activityInstance)
            {
                if (SearchFieldNote(activityInstance, searchField, searchString, exactSearch))
                {
                    found = true;
                }

                if (SearchFieldClientInformation(activityInstance, searchField, searchString, exactSearch))
                {
                    found = true;
                }
            }

            return found;
        }

        private static bool SearchFieldName(IActivityBase activity, int searchField, string searchString)
        {
            if (searchField == (int)ProcessSearchFields.NAME)
            {
                // Document activities are matched against a fixed label instead of their name.
                return SearchString((activity.ActivityType == ActivityType.Document
                    ? (activity is IActivityInstance ? "ChecklisteninformationenHiweise zum Mandanten" : "Prozessinformationen")
                    : activity.ActivityName), searchString);
            }

            return false;
        }

        private static bool SearchFieldDetail(IActivityBase activity, int searchField, string searchString, bool exactSearch, ProcessSearch processSearch)
        {
            if (searchField == (int)ProcessSearchFields.DETAIL && SearchStringInRtf(activity.ActivityDetail, searchString, exactSearch))
            {
                processSearch.FindInDetail = 1;
                return true;
            }

            return false;
        }

        private static bool SearchFieldLink(IActivityBase activity, int searchField, string searchString, ProcessSearch processSearch)
        {
            if (searchField == (int)ProcessSearchFields.LINK && activity.CallingFunctions != null)
            {
                if (activity.CallingFunctions.Cast<CallingFunction>()
                    .Any(callingFunction => SearchString(callingFunction.Bezeichnung, searchString) || SearchString(callingFunction.Beschreibung, searchString)))
                {
                    processSearch.FindInVerknuepfung = 1;
                    return true;
                }
            }

            return false;
        }

        private static bool SearchFieldQualification(IActivityBase activity, int searchField, string searchString, ProcessSearch processSearch)
        {
            if (searchField == (int)ProcessSearchFields.ZUSTAENDIGKEIT && activity.Qualification != null)
            {
                if (SearchString(activity.Qualification.QualificationName, searchString) ||
                    SearchString(activity.Qualification.QualificationDescription, searchString) ||
                    SearchString(activity.Qualification.QualificationShortName, searchString))
                {
                    processSearch.FindInZustaendigkeit = 1;
                    return true;
                }
            }

            return false;
        }

        private static bool SearchFieldBenefit(IActivityBase activity, int searchField, string searchString, bool exactSearch, ProcessSearch processSearch)
        {
            if (searchField == (int)ProcessSearchFields.BENEFIT && SearchStringInRtf(activity.ActivityZielNutzen, searchString, exactSearch))
            {
                processSearch.FindInZielNutzen = 1;
                return true;
            }

            return false;
        }

        private static bool SearchFieldNote(IActivityInstance activityInstance, int searchField, string searchString, bool exactSearch)
        {
            return searchField == (int)ProcessSearchFields.NOTIZ && SearchStringInRtf(activityInstance.ActivityAnmerkung, searchString, exactSearch);
        }

        private static bool SearchFieldClientInformation(IActivityInstance activityInstance, int searchField, string searchString, bool exactSearch)
        {
            return searchField == (int)ProcessSearchFields.MANDANTENBESONDERHEIT && SearchStringInRtf(activityInstance.ActivityMandantBesonderheit, searchString, exactSearch);
        }

        protected static bool SearchString(string value, string search)
        {
            // A null value gives a null comparison, and null >= 0 is false, so the result is no
            // match. The match is ordinal and ignores case.
            return value?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Text that does not start with an RTF header is searched as plain text. Exact search
        /// renders the RTF to text. Otherwise only \'xx escapes are turned into characters and the
        /// control words stay in the text.
        /// </summary>
        private static bool SearchStringInRtf(string rtfValue, string searchString, bool exactSearch)
        {
            if (string.IsNullOrEmpty(rtfValue))
            {
                return false;
            }

            if (!rtfValue.StartsWith("{\\rtf1", StringComparison.InvariantCulture))
            {
                return SearchString(rtfValue, searchString);
            }

            var convertMethod = exactSearch
                ? new Func<string, string>(GetPlainText)
                : new Func<string, string>(ConvertSpecialCharacters);
            return SearchString(convertMethod(rtfValue), searchString);
        }

        /// <summary>
        /// Goes through a RichTextBox and a TextRange to get the rendered text, so it needs a WPF
        /// (STA) thread.
        /// </summary>
        private static string GetPlainText(string rtfValue)
        {
            if (new RtfToFlowDocumentConverter().Convert(rtfValue, typeof(FlowDocument), null, System.Globalization.CultureInfo.InvariantCulture) is FlowDocument doc)
            {
                var rtb = new RichTextBox { Document = doc };
                var textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
                return textRange.Text;
            }
            return string.Empty;
        }

        /// <summary>
        /// Replaces each \'hh escape, four characters long, with its ISO-8859-1 character. For
        /// example, "a\'e4b" becomes "aäb".
        /// </summary>
        private static string ConvertSpecialCharacters(string rtfValue)
        {
            if (rtfValue.Contains("\\'"))
            {
                try
                {
                    var sbRtfValue = new StringBuilder();
                    var iStrPos = 0;
                    var iCharPos = rtfValue.IndexOf("\\'", iStrPos, StringComparison.InvariantCulture);

                    while (iCharPos > -1)
                    {
                        var strHexValue = rtfValue.Substring(iCharPos + 2, 2);

                        strHexValue = ConvertHexToIso8859(strHexValue);

                        sbRtfValue.Append(rtfValue.Substring(iStrPos, iCharPos - iStrPos));
                        sbRtfValue.Append(strHexValue);

                        // Skips the backslash, the quote and the two hex digits.
                        iStrPos = iCharPos + 4;
                        iCharPos = rtfValue.IndexOf("\\'", iStrPos, StringComparison.InvariantCulture);
                    }

                    // This test leaves out a tail that is exactly one character long.
                    if (iStrPos > 0 && iStrPos < rtfValue.Length - 1)
                    {
                        sbRtfValue.Append(rtfValue.Substring(iStrPos, rtfValue.Length - iStrPos));
                    }

                    return sbRtfValue.ToString();
                }
                catch (ArgumentException argEx)
                {
                    Trace.TraceError(argEx.Message);
                }
            }

            return rtfValue;
        }

        private static string ConvertHexToIso8859(string hexString)
        {
            try
            {
                var hexNumber = Convert.ToInt32(hexString, 16);
                var encoding = Encoding.GetEncoding("iso-8859-1");
                // Takes the little-endian bytes of the int. For 0xE4 these are E4 00 00 00; the
                // trailing zero characters are trimmed below.
                var bytes = BitConverter.GetBytes(hexNumber);
                var returnStr = encoding.GetString(bytes);
                returnStr = returnStr.TrimEnd('\0');

                return returnStr;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                Trace.TraceError(ex.Message);
            }

            return string.Empty;
        }
    }
}
