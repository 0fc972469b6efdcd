using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.BusinessLogic.QS
{
	/// <summary>
	/// Shared mutable state for all handlers. It holds the current key, the fields of the latest
	/// match and the error sink. The current key persists across lines until a new key path is
	/// seen.
	/// </summary>
	internal class ImportCDBFileInfo
	{
        // property 1
        public IConfigKey CurrentConfigKey { get; set; }

        // Infos zur Zeile
        public Match Matching;
        public string keyPathInMatch = string.Empty;
        public string entryNameInMatch = string.Empty;
        public string valueInMatch = string.Empty;
        public string line;
        public long currentLineNumber;
        public readonly TextReader InData;

        public IConfigKey targetConfigKey;
        public List<string> errorList;

		public ImportCDBFileInfo(IConfigKey targetConfigKey, List<string> errorList, TextReader inData)
		{
			this.targetConfigKey = targetConfigKey;
            this.errorList = errorList;
            this.InData = inData;
		}


        // aktualisiert Infos zur aktuellen zeile etc..
        public void UpdateMatchInfo(string theLine, long currentlineNumber, Match matching)
        {
            // Keypath - nur verwenden wenn der keypath auch wirklich verwendet wird
            string tmp = matching.Result("${keypath}");
            // Result returns the literal "${keypath}" when the pattern has no such group. Only
            // patterns that define the group can change the current key.
            if (string.Compare(tmp, "${keypath}", System.StringComparison.OrdinalIgnoreCase) != 0)
            {
                // wenn es noch valide pfadinofs im match gibt holen wir den key
                if (!string.IsNullOrEmpty(tmp))
                {
                    keyPathInMatch = tmp;
                    // Key paths are resolved relative to the import target, not from the root.
                    this.CurrentConfigKey = this.targetConfigKey.GetKey(keyPathInMatch);
                }
                else // aber ist kein parent angegeben, dann nehmen wir immer den Basiskey mit dem wir eingeliefert wurden
                    this.CurrentConfigKey = this.targetConfigKey;
            }

            // "${entry}" ist die standardangabe im pattern-regex-string wenn Entry nicht angegeben ist.
            // EntryName
            this.entryNameInMatch = matching.Result("${entry}") == "${entry}" ? "" : matching.Result("${entry}");

            // "${value}" ist die standardangabe im pattern-regex-string wenn Entry nicht angegeben ist.
            // Value
            this.valueInMatch = matching.Result("${value}") == "${value}" ? "" : matching.Result("${value}");

            // Matching
            this.Matching = matching;

            // currentlineNumber
            this.currentLineNumber = currentlineNumber;

            // Zeile
            this.line = theLine;
        }


        public void WriteExceptionError(System.Exception ex)
        { 
            // Error lines here use a right-aligned number, {0,5}. The "no handler" message in the
            // import loop uses left alignment, {0,-5}.
            errorList.Add(Extensions.FormatInvariant(@"Zeile[{0,5}] Fehler in <{1}>", this.currentLineNumber, this.line));
            errorList.Add(@"	" + ex.Message);
        }

        public bool CheckCurrentConfigKey()
        {
            if (this.CurrentConfigKey == null)
            {
                errorList.Add(Extensions.FormatInvariant(@"Zeile[{0,5}] Fehler in <{1}>", this.currentLineNumber, this.line));
                errorList.Add(@"	Es ist im Kontext kein Schlüsselpfad angegeben.");
                return false;
            }
            return true;
        }

        public bool CheckEntryNameInMatch()
        {
            // der Namen  darf hier nicht leer sein!
            if (string.IsNullOrEmpty(this.entryNameInMatch))
            {
                errorList.Add(Extensions.FormatInvariant(@"Zeile[{0,5}] Fehler in <{1}>", this.currentLineNumber, this.line));
                errorList.Add(@"	Es ist kein Entryname angeben.");
                return false;
            }
            return true;
        }

        public bool CheckValueInMatch()
        {
            // der Wert darf nicht null sein allerdings darf Empty da rein!
            if (this.valueInMatch == null)
            {
                errorList.Add(Extensions.FormatInvariant(@"Zeile[{0,5}] Fehler in <{1}>", this.currentLineNumber, this.line));
                errorList.Add(@"	Es ist kein Wert angegeben.");
                return false;
            }
            return true;
        }



        /// <summary>
        /// Expects comma-separated hex bytes such as "0a, ff". Each part is trimmed, and an empty
        /// or invalid part throws, which the handlers report as a line error.
        /// </summary>
        public static byte[] GetBinaryArray(string value)
        {
            string[] valuearray;
            valuearray = value.Split(',');
            byte[] valueBytes = new byte[valuearray.Length];

            for (int i = 0; i < valuearray.Length; i++)
            {
                valueBytes[i] = System.Convert.ToByte(valuearray[i].Trim(), 16);
            }

            return valueBytes;
        }


	}
}
