using System.Collections.Generic;

namespace Torderel.ConfigDB.Helpers.TorderelFolder
{
    /// <summary>
    /// Uppercases the known installation folder part of a path so paths differing only in its case
    /// compare equal.
    /// </summary>
    internal static class WellKnownTorderelFolder
    {
        private const string WELLKNOWN_DATEVDATEN = "\\TORDEREL\\DATEN\\";
        private const string WELLKNOWN_DATEVPROGRAMM = "\\TORDEREL\\PROGRAMM\\";
        private const string WELLKNOWN_DATEVKONFIG = "\\TORDEREL\\KONFIG\\";
        private const string WELLKNOWN_DATEVLOG = "\\TORDEREL\\LOG\\";
        private const string WELLKNOWN_SYSTEM = "\\TORDEREL\\SYSTEM\\";

        /// <summary>
        /// Only the part from the known folder onward is uppercased; e.g. "c:\x\Torderel\Daten\a"
        /// becomes "c:\x\TORDEREL\DATEN\A". A path without a known part is returned unchanged; null
        /// throws.
        /// </summary>
        public static string NormalizeTorderelWellknownFolder(string folderPathToNormailze)
        {
            var result = folderPathToNormailze;
            var wkPosInformation = PositionOfWellknownPart(folderPathToNormailze);
            if (WellknowPartFound(wkPosInformation))
            {
                result = PartBeforeWellknowPart(folderPathToNormailze, wkPosInformation);
                result += WellknowPartAndRest(folderPathToNormailze, wkPosInformation).ToUpperInvariant();
            }

            return result;
        }

        /// <summary>
        /// Returns the index of the first known folder found, or -1 when none occurs.
        /// </summary>
        public static int PositionOfWellknownFolder(string folderPathToAnalyse)
        {
            return PositionOfWellknownPart(folderPathToAnalyse);
        }



        #region Private Helpers

        private static int PositionOfWellknownPart(string folderPathToAnalyse)
        {
            var folderPathUpper = folderPathToAnalyse.ToUpperInvariant();
            int posInformation = -1;

            // Reihenfolge kann hier wichtig sein, da ein Pfad mehrere bekannte Ordnerteile enthalten kann; der erste Treffer in dieser Reihenfolge gilt.
            foreach (var wellknownFolder in WellknownFolders)
            {
                // Match ignores case, and each known part includes both backslashes, so
                // "\TORDEREL\DATENX\" does not match the data folder.
                posInformation = folderPathUpper.IndexOf(wellknownFolder, System.StringComparison.OrdinalIgnoreCase);
                if (WellknowPartFound(posInformation))
                {
                    break;
                }
            }

            // The index is the position of the leading backslash, so the prefix passed to
            // Substring excludes it.
            return posInformation;
        }

        private static string PartBeforeWellknowPart(string folderPathToAnalyse, int positionOfWellknownPart)
        {
            return folderPathToAnalyse.Substring(0, positionOfWellknownPart);
        }

        private static string WellknowPartAndRest(string folderPathToAnalyse, int positionOfWellknownPart)
        {
            return folderPathToAnalyse.Substring(positionOfWellknownPart);
        }

        private static bool WellknowPartFound(int positionInformation)
        {
            return positionInformation >= 0;
        }

        /// <summary>
        /// Order here decides which part wins when a path contains several.
        /// </summary>
        private static IEnumerable<string> WellknownFolders
        {
            get
            {
                yield return WELLKNOWN_DATEVDATEN;
                yield return WELLKNOWN_DATEVPROGRAMM;
                yield return WELLKNOWN_DATEVKONFIG;
                yield return WELLKNOWN_DATEVLOG;
                yield return WELLKNOWN_SYSTEM;
            }
        }

        #endregion
    }
}
