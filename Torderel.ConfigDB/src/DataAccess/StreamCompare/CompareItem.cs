using System;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Compare einzelne Items aus dem DbNode, um Fehler leichter zu erkennen zu können
    /// </summary>
    internal struct CompareItemNameValue
    {
        /// <summary>
        /// Name des Eintrags. Es ist entweder der Name des Key oder
        /// der Name des Entry.
        /// </summary>
        public string Name;

        /// <summary>
        /// Wert des Eintrags.
        /// Es ist entweder der Standardwert des KeyValue oder 
        /// der Wert des EntryValue
        /// </summary>
        public object ValueOf;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="name">Name des Entries oder des Keys im Vergleich</param>
        /// <param name="valueOf">Wert des Entries oder Standardwert des Keys im Vergleich</param>
        public CompareItemNameValue(string name, object valueOf)
        {
            Name = name;
            ValueOf = valueOf;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // An empty side, with an empty name and a null value, prints as "-". A real null value
            // prints as "<null>".
            if (String.IsNullOrEmpty(Name) && ValueOf == null)
            {
                return "-";
            }
            return ValueOf?.ToString() ?? "<null>";
        }
    }

    /// <summary>
    /// Einzelnes Ergebnis des Vergleichsalgorithmus
    /// </summary>
    internal class CompareItem
    {
        /// <summary>
        /// Änderungszustand
        /// </summary>
        public ChangeState ChangeState { get; set; }

        /// <summary>
        /// DbNodeType für das gemerge werden kann
        /// </summary>
        public NodeType NodeType { get; set; }

        /// <summary>
        /// Schlüsselpfad
        /// </summary>
        public string KeyPath { get; set; }

        /// <summary>
        /// Entry oder Schlüssel vom Master
        /// </summary>
        public CompareItemNameValue Before { get; set; }

        /// <summary>
        /// Entry oder Schlüssel vom Slave
        /// </summary>
        public CompareItemNameValue After { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="changeState">Änderungszustand</param>
        /// <param name="nodeType">Betroffener Bereich</param>
        /// <param name="keyPath">Schlüsselpfad</param>
        /// <param name="before">Alter Inhalt</param>
        /// <param name="after">Neuer Inhalt</param>
        public CompareItem(ChangeState changeState, NodeType nodeType, string keyPath, CompareItemNameValue before, CompareItemNameValue after)
        {
            ChangeState = changeState;
            NodeType = nodeType;
            KeyPath = keyPath;
            Before = before;
            After = after;
        }

        /// <summary>
        /// Formatiert die Ausgabe des Änderungszustands
        /// </summary>
        /// <returns>formatierte Änderung</returns>
        public override string ToString()
        {
            // Before and After are bracketed and padded to 40 characters, so the columns line up
            // in a list.
            return string.Format("{0,-10}{1,-10}Before={2,-40}After={3,-40}KeyPath={4}", ChangeState, NodeType, "[" + Before.ToString() + "]", "[" + After.ToString() + "]", KeyPath);
        }
    }
}
