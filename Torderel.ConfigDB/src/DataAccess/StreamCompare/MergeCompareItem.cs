using System;
using System.Text;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Merging des CompareItems in ein DbNodeRootStream.
    /// </summary>
    internal class MergeCompareItem
    {
        /// <summary>
        /// übergebener targetDbNodeRootStream
        /// </summary>
        private readonly DbNodeRootStream targetDbNodeRootStream;

        /// <summary>
        /// übergebener CompareItem
        /// </summary>
        private readonly CompareItem compareItem;

        /// <summary>
        /// Eigenschaft ErrorText
        /// </summary>
        public string ErrorText { get; private set; }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="targetDbNodeRootStream">Ziel DbNodeRootStream</param>
        /// <param name="compareItem">Vergleichsitem</param>
        public MergeCompareItem(DbNodeRootStream targetDbNodeRootStream, CompareItem compareItem)
        {
            this.targetDbNodeRootStream = targetDbNodeRootStream;
            this.compareItem = compareItem;
            ErrorText = string.Empty;
        }

        /// <summary>
        /// Neuer Schlüssel wird gemergt
        /// </summary>
        /// <returns>Gibt true, wenn es Fehler beim Merge gibt</returns>
        public bool AddNewKey()
        {
            ResetErrorText();
            // A key's KeyPath holds only its parents. The key's own name is appended to get its
            // full path.
            DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(compareItem.KeyPath + @"\" + compareItem.After.Name);

            // If the key already exists, nothing is written. It is reported as an error only when
            // its standard value differs.
            if (CheckIfNewKeyCanBeMerged(keyPath))
            {
                // A standard value that is not a string becomes null through the "as" cast.
                string standardValue = compareItem.After.ValueOf as string;
                targetDbNodeRootStream.SetKey(keyPath, standardValue);
            }
            return IsErrorAccured();
        }

        /// <summary>
        /// Neuer Entry wird gemergt
        /// </summary>
        /// <returns>Gibt true, wenn es Fehler beim Merge gibt</returns>
        public bool AddNewEntry()
        {
            ResetErrorText();
            // For entries, KeyPath already is the full path of the owning key.
            DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(compareItem.KeyPath);

            if (CheckIfAddNewEntryCanBeMerged(keyPath))
            {
                string name = compareItem.After.Name;
                object entryValue = compareItem.After.ValueOf;
                targetDbNodeRootStream.SetEntry(keyPath, name, entryValue);
            }
            return IsErrorAccured();
        }

        /// <summary>
        /// Löschen des Schlüssels wird gemergt
        /// </summary>
        /// <returns>Gibt true, wenn es Fehler beim Merge gibt</returns>
        public bool DeleteKey()
        {
            ResetErrorText();
            // A delete has no After name, so the path is built from Before.Name.
            DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(compareItem.KeyPath + @"\" + compareItem.Before.Name);

            // A key that is already missing is skipped without an error.
            if (CheckIfDeleteKeyCanBeMerged(keyPath))
            {
                targetDbNodeRootStream.DeleteKey(keyPath);
            }
            return IsErrorAccured();
        }

        /// <summary>
        /// Löschen des Entries wird gemergt
        /// </summary>
        /// <returns>Gibt true, wenn es Fehler beim Merge gibt</returns>
        public bool DeleteEntry()
        {
            ResetErrorText();
            DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(compareItem.KeyPath);

            // An entry that is already missing is skipped without an error.
            if (CheckIfDeleteEntryCanBeMerged(keyPath))
            {
                string name = compareItem.Before.Name;             
                targetDbNodeRootStream.DeleteEntry(keyPath, name);
            }
            return IsErrorAccured();
        }

        /// <summary>
        /// Änderung des Standardwertes wird gemergt
        /// </summary>
        /// <returns>Gibt true, wenn es Fehler beim Merge gibt</returns>
        public bool ChangeStandardValueOfKey()
        {
            ResetErrorText();
            // Before.Name and After.Name are the same here, because the comparer pairs keys only
            // by equal names.
            DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(compareItem.KeyPath + @"\" + compareItem.Before.Name);

            // The change is applied without checking the current target value against Before. A
            // local change in the target is overwritten without a report.
            if (CheckIfChangedStandardValueOfKeyCanBeMerged(keyPath))
            {
                string standardValue = compareItem.After.ValueOf as string;
                targetDbNodeRootStream.SetKey(keyPath, standardValue);
            }
            return IsErrorAccured();
        }

        /// <summary>
        /// Änderung des Entry-Wertes wird gemergt
        /// </summary>
        /// <returns>Gibt true, wenn es Fehler beim Merge gibt</returns>
        public bool ChangeValueOfEntry()
        {
            ResetErrorText();
            DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(compareItem.KeyPath);

            // The change is likewise applied without checking Before, so the target's own value is
            // overwritten.
            if (CheckIfChangedEntryValueCanBeMerged(keyPath))
            {
                string name = compareItem.After.Name;
                object entryValue = compareItem.After.ValueOf;
                targetDbNodeRootStream.SetEntry(keyPath, name, entryValue);
            }
            return IsErrorAccured();
        }

        /// <summary>
        /// Schlüssel existiert im Ziel?
        /// </summary>
        /// <param name="keyPath">Schlüssel voller Keypath</param>
        /// <returns>Existiert der zu mergene Schlüssel im Ziel?</returns>
        private bool ExistKeyInTarget(DatatypeTokenKeyPath keyPath)
        {
            return targetDbNodeRootStream.ExistsKey(keyPath);
        }

        /// <summary>
        /// Entry existiert im Ziel?
        /// </summary>
        /// <param name="keyPath">Schlüssel ohne Entry</param>
        /// <param name="entryNameToCheck">Entryname, der existieren sollte</param>
        /// <returns>Existiert der zu mergene Entry im Ziel?</returns>
        private bool ExistEntryInTarget(DatatypeTokenKeyPath keyPath, string entryNameToCheck)
        {
            return targetDbNodeRootStream.ExistsEntry(keyPath, entryNameToCheck);
        }

        /// <summary>
        /// Ist der Standardwert des Schlüssels im Ziel noch derselbe wie im zu mergende Objekt?
        /// </summary>
        /// <param name="keyPath">Schlüssel-Pfad</param>
        /// <param name="standardValueInCompareItem">Standardwert von dem Neuen Element</param>
        /// <returns>Sind die Standardwerte noch folgen</returns>
        private bool IsStandardValueTheSame(DatatypeTokenKeyPath keyPath, string standardValueInCompareItem)
        {
            var standardValueTarget = targetDbNodeRootStream.GetKey(keyPath);
            // A null target value matches only a null new value. The string compare is ordinal and
            // case-sensitive.
            if (standardValueTarget == null)
            {
                return (standardValueInCompareItem == null);
            }
            else
            {
                return standardValueTarget.Equals(standardValueInCompareItem);
            }
        }

        /// <summary>
        /// Ist der Wert des Entries im Ziel noch derselbe wie im zu mergende Objekt?
        /// </summary>
        /// <param name="keyPath">Schlüssel-Pfad</param>
        /// <param name="entryName">Name des Entries</param>
        /// <param name="entryValue">Wert des Entries aus compare-Item</param>
        /// <returns>Sind die Entry-Werte noch folgen</returns>
        private bool IsEntryValueTheSame(DatatypeTokenKeyPath keyPath, string entryName, object entryValue)
        {
            // A null stored value matches only a null new value. Equals
            // compares by type, so the string "1" does not equal the boxed number 1.
            return object.Equals(targetDbNodeRootStream.GetEntry(keyPath, entryName), entryValue);
        }

        /// <summary>
        /// Prüft, ob der Schlüssel gemergt werden kann. Überprüft zuerst ob der Schlüssel nicht schon existiert.
        /// Der Schlüssel könnte im Ziel bereits existieren, Gibt dann false zurück aber schreibt folgenden Fehlertext:
        /// - Existiert im Ziel mit einem anderen StandardValue
        /// -- Ziel StandardValue
        /// -- CompareItem StandardValue
        /// </summary>
        /// <param name="keyPath">Schlüsselpfad, in den der neue Schlüssel aufgenommen werden soll.</param>
        /// <returns>Kann Schlüssel gemerged werden?</returns>
        private bool CheckIfNewKeyCanBeMerged(DatatypeTokenKeyPath keyPath)
        {
            // This uses the same "as string" cast as AddNewKey, so a standard value that is not a
            // string compares as null.
            string standardValue = compareItem.After.ValueOf as string;
            bool keyNotExist = !ExistKeyInTarget(keyPath);

            // Key exist
            if (!keyNotExist)
            {
                // Standardwert unterscheidet sich → Fehler
                if (!IsStandardValueTheSame(keyPath, standardValue))
                {
                    StringBuilder errorText = new StringBuilder();
                    errorText.AppendLine("Beim Mergen eines neuen Schlüssels wurde festgstellt, dass im Ziel dieser Schlüssel bereits existiert mit einem anderen Wert");
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Ziel-Schlüsselpfad", keyPath));
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Ziel-Standardwert", targetDbNodeRootStream.GetKey(keyPath) ?? "<null>"));
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Neuer-Standardwert", standardValue ?? "<null>"));
                    errorText.AppendLine(GetContextInfoForErrorText(keyPath));
                    ErrorText = errorText.ToString();
                }
            }
            // It returns false for an existing key even when its value matches. That case writes
            // nothing and records no error, so it is a silent no-op.
            return keyNotExist;
        }

        /// <summary>
        /// Prüft, ob der Entry gemergt werden kann. Überprüft zuerst ob der Entry nicht schon existiert.
        /// Der Entry könnte im Ziel bereits existieren, Gibt dann false zurück aber schreibt folgenden Fehlertext raus:
        /// - Existiert im Ziel mit einem Anderen Wert
        /// -- Ziel-Wert
        /// -- Neuer-wert
        /// </summary>
        /// <param name="keyPath">Schlüsselpfad, in den der neue Entry aufgenommen werden soll</param>
        /// <returns>Kann Entry gemerged werden?</returns>
        private bool CheckIfAddNewEntryCanBeMerged(DatatypeTokenKeyPath keyPath)
        {
            string entryName = compareItem.After.Name;
            object entryValue = compareItem.After.ValueOf;
                    
            bool entryNotExist = !ExistEntryInTarget(keyPath, entryName);

            // Entry exist
            if(!entryNotExist)
            {
                if (!IsEntryValueTheSame(keyPath, entryName, entryValue))
                {
                    StringBuilder errorText = new StringBuilder();
                    errorText.AppendLine("Beim Mergen eines neuen Entries wurde festgstellt, dass im Ziel dieser Entry existiert mit einem anderen Wert.");
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Ziel-Schlüsselpfad", keyPath));
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Entry-Name", entryName));
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Ziel-Wert", targetDbNodeRootStream.GetEntry(keyPath, entryName)));
                    errorText.AppendLine(string.Format("{0,20} : {1}", "Neuer-Wert", entryValue));
                    errorText.AppendLine(GetContextInfoForErrorText(keyPath));
                    ErrorText = errorText.ToString();
                }
            }
            // An existing entry with an equal value is likewise skipped with no error.
            return entryNotExist;
        }

        /// <summary>
        /// Prüft, ob Schlüssel gelöscht werden kann. Sollte der Schlüssel schon vorher gelöscht worden sein, dann wird kein Fehler angezeigt 
        /// </summary>
        /// <param name="keyPath">Schlüsselpfad, der gelöscht werden sollte</param>
        /// <returns>Kann Schlüssel gelöscht werden?</returns>
        private bool CheckIfDeleteKeyCanBeMerged(DatatypeTokenKeyPath keyPath)
        {
            return ExistKeyInTarget(keyPath);
        }


        /// <summary>
        /// Prüft, ob Entry gelöscht werden kann.
        /// </summary>
        /// <param name="keyPath">Schlüsselpfad, indem der zu löschende Entry existieren sollte</param>
        /// <returns>Kann Entry gelöscht werden?</returns>
        private bool CheckIfDeleteEntryCanBeMerged(DatatypeTokenKeyPath keyPath)
        {
            string entryName = compareItem.Before.Name;
            return ExistEntryInTarget(keyPath, entryName);
        }

        /// <summary>
        /// Prüft, ob Entry geändert werden kann. Der Entry sollte vorhanden sein.
        /// </summary>
        /// <param name="keyPath">Schlüsselpfad, in dem der Entry vorkommt</param>
        /// <returns>Kann Entry gemerged werden?</returns>
        private bool CheckIfChangedEntryValueCanBeMerged(DatatypeTokenKeyPath keyPath)
        {
            string entryName = compareItem.After.Name;
            bool entryExist = ExistEntryInTarget(keyPath, entryName);
            if (!entryExist)
            {
                StringBuilder errorText = new StringBuilder();
                errorText.AppendLine("Beim Mergen eines neuen Wertes eines Entries wurde festgstellt, dass im Ziel dieser Entry nicht mehr existiert");
                errorText.AppendLine(string.Format("{0,20} : {1}", "Ziel-Schlüsselpfad", keyPath));
                errorText.AppendLine(string.Format("{0,20} : {1}", "Entry-Name", entryName));

                errorText.AppendLine(GetContextInfoForErrorText(keyPath));

                ErrorText = errorText.ToString();
            }
                // If the entry is missing this returns false and sets ErrorText. The caller then
                // sees true from IsErrorAccured.
                return entryExist;
        }

        /// <summary>
        /// Prüft, ob Standardwert geändert werden kann. Der Schlüssel sollte vorhanden sein.
        /// </summary>
        /// <param name="keyPath">Schlüsselpfad, dessen Standardwert überschrieben werden kann</param>
        /// <returns>Kann Standard-Wert gemerged werden?</returns>
        private bool CheckIfChangedStandardValueOfKeyCanBeMerged(DatatypeTokenKeyPath keyPath)
        {
            bool keyExist = ExistKeyInTarget(keyPath);
            if (!keyExist)
            {
                StringBuilder errorText = new StringBuilder();
                errorText.AppendLine("Beim Mergen eines neuen Standardwertes eines Schlüssels wurde festgstellt, dass im Ziel dieser Schlüssel nicht existiert");
                errorText.AppendLine(string.Format("{0,20} : {1}", "Ziel-Schlüsselpfad", keyPath));

                errorText.AppendLine(GetContextInfoForErrorText(keyPath));

                ErrorText = errorText.ToString();
            }
            // A missing key is reported as an error and not created.
            return keyExist;
        }

        /// <summary>
        /// Löscht den letzen Fehlertext
        /// </summary>
        private void ResetErrorText()
        {
            ErrorText = string.Empty;
        }

        /// <summary>
        /// Überprüft ob der Fehlertext ausgefüllt ist
        /// </summary>
        /// <returns>ist Fehlertext ausgefüllt?</returns>
        private bool IsErrorAccured()
        {
            // Success is read from ErrorText alone, so every Check method must set it on a
            // conflict. A check that returns false without text counts as no error.
            if (String.IsNullOrEmpty(ErrorText))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gibt Kontextinformationen aus dem CompareItem zurück.
        /// </summary>
        /// <returns>Formatierte Zeichenkette mit Kontextinformationen</returns>
        private string GetContextInfoForErrorText()
        {
            StringBuilder errorText = new StringBuilder();
            errorText.AppendLine("Informationen zu dem Vergleichsobjekt:");
            // "Schlüsselpfad2" is the item's raw KeyPath. The overload with a parameter prints the
            // resolved target path above it as "Schlüsselpfad".
            errorText.AppendLine(string.Format("{0,20} : {1}", "Schlüsselpfad2", compareItem.KeyPath));
            errorText.AppendLine(string.Format("{0,20} : {1}", "Änderungszustand", compareItem.ChangeState));
            errorText.AppendLine(string.Format("{0,20} : {1}", "Betroffener Knoten", compareItem.NodeType));
            errorText.AppendLine(string.Format("{0,20} : {1}", "Name Knoten vorher", compareItem.Before.Name ?? "<null>"));
            // The fallback to "<null>" keeps the format output readable for items whose Before or
            // After is the empty placeholder.
            errorText.AppendLine(string.Format("{0,20} : {1}", "Wert Knoten vorher", compareItem.Before.ValueOf ?? "<null>"));
            errorText.AppendLine(string.Format("{0,20} : {1}", "Name Knoten nachher", compareItem.After.Name ?? "<null>"));
            errorText.AppendLine(string.Format("{0,20} : {1}", "Wert Knoten nachher", compareItem.After.ValueOf ?? "<null>"));
          
            return errorText.ToString();
        }

        /// <summary>
        /// Gibt Kontextinformationen aus dem CompareItem zurück mit dem übergebenen Schlüssel.
        /// </summary>
        /// <param name="keyPath">Schlüssel, der zusätzlich ausgegeben werden soll</param>
        /// <returns>Formatierte Zeichenkette mit Kontextinformationen</returns>
        private string GetContextInfoForErrorText(DatatypeTokenKeyPath keyPath)
        {
            // The text is the resolved path line followed by the item context block.
            return (string.Format("{0,20} : {1}{2}", "Schlüsselpfad", keyPath, Environment.NewLine) + GetContextInfoForErrorText());
        }
    }
}
