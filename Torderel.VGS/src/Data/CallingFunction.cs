namespace Torderel.VGS.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts;
    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Work aid of a process point, with the parameters used to call it.
    /// </summary>
    [XmlType("arbeitshilfe")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class CallingFunction : ICallingFunction, IComparable<ICallingFunction>
    {
        /// <summary>
        /// Parameter - ICallingParameters zu der ICallingFunction
        /// </summary>
        [XmlIgnore]
        public IList<ICallingParameter> Parameters => this.CallingParametersSerializable;

        /// <summary>
        /// Parameter - ICallingParameters zu der ICallingFunction - OBSOLTE
        /// </summary>
        [XmlIgnore]
        [Obsolete("Replace with type-safe property Parameters")]
        public ArrayList FunctionParameters => new ArrayList(this.CallingParametersSerializable);
        
        /// <summary>
        /// Parameter - ICallingParameters zu der ICallingFunction
        /// </summary>
        [XmlElement("funktionsparameter")]
        public SerializableCallingParameterCollection CallingParametersSerializable { get; set; }
        
        /// <summary>
        /// Schlüssel in der Arbeitshilfendatenbank zur eindeutigen Identifizierung einer Arbeitshilfe
        /// </summary>
        [XmlElement("functionkey")]
        public string FunctionKey { get; set; }

        /// <summary>
        /// Eindeutiger Datenbankschlüssel
        /// </summary>
        [XmlElement("id")]
        public int ID { get; set; }

        /// <summary>
        /// Bezeichnung der zu startenden Anwendung für die Anzeige in der Liste
        /// </summary>
        [XmlElement("bezeichnung")]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Beschreibung vor dem Start der Anwendung
        /// </summary>
        [XmlElement("beschreibung")]
        public string Beschreibung { get; set; }

        /// <summary>
        /// Lfd. Position in der historischen Liste der Arbeitshilfen
        /// </summary>
        [XmlElement("position")]
        public short Position { get; set; }

        /// <summary>
        /// Kennzeichen ob ein zu startendes Programm vordefiniert ist
        /// </summary>
        [XmlElement("defaultkz")]
        public short DefaultKZ { get; set; }

        /// <summary>
        ///  Flag der Aktion, die an der Arbeitshilfe vorgenommen wird (new, delete, update)
        /// </summary>
        [XmlElement("action")]
        public string CallingFunctionModifyAction { get; set; }

        /// <summary>
        /// ID vor dem Update (es ist einmal die callingId notwendig und zum anderen die id des Datensatzes
        /// Als Angabe für das Löschen nach dem Speichern - welch dann schon eine neue ID haben
        /// </summary>
        [XmlElement("idbeforesave")]
        public int? IDBeforeSave { get; set; }

        /// <summary>
        /// Identifier des Mitarbeiter der das letzte Mal die Kategorie geändert hat
        /// </summary>
        [XmlElement("miidentifieraenderung")]
        public string MitarbeiterIdentifierAenderung { get; set; }

        /// <summary>
        /// Name des Mitarbeiter der das letzte Mal die Kategorie geändert hat
        /// </summary>
        [XmlElement("minameaenderung")]
        public string MitarbeiterNameAenderung { get; set; }

        /// <summary>
        /// Nummer des Mitarbeiter der das letzte Mal die Kategorie geändert hat
        /// </summary>
        [XmlElement("minraenderung")]
        public int? MitarbeiterNummerAenderung { get; set; }

        /// <summary>
        /// Zweck der Arbeitshilfe für die interne Ansicht in der KPD-M
        /// </summary>
        [XmlElement("verwendung")]
        public string Verwendung { get; set; }

        /// <summary>
        /// Callers add parameters without checking for null.
        /// </summary>
        public CallingFunction()
        {
            // Vorbelegen, darf nicht null sein (aufrufende Methoden erwarten keine Nulls)
            this.CallingParametersSerializable = new SerializableCallingParameterCollection();
        }

        /// <summary>
        /// An empty parameter collection is left out of the XML.
        /// </summary>
        public bool ShouldSerializeCallingParametersSerializable()
        {
            // Falls der Wert nicht gesetzt (default) ist, oder null wird die Eigenschaft nicht im populierten XML entahlten sein
            return this.CallingParametersSerializable?.Count > 0;
        }

        /// <summary>
        /// Null and 0 both mean "no previous ID" and are not written.
        /// </summary>
        public bool ShouldSerializeIDBeforeSave()
        {
            return this.IDBeforeSave != null && this.IDBeforeSave != 0;
        }

        public object Clone()
        {
            // The new object refers to the same parameter collection as this one, so parameter
            // changes are visible in both.
            return new CallingFunction
                       {
                           FunctionKey = this.FunctionKey,
                           Beschreibung = this.Beschreibung,
                           Bezeichnung = this.Bezeichnung,
                           CallingFunctionModifyAction = this.CallingFunctionModifyAction,
                           DefaultKZ = this.DefaultKZ,
                           ID = this.ID,
                           IDBeforeSave = this.IDBeforeSave,
                           MitarbeiterIdentifierAenderung = this.MitarbeiterIdentifierAenderung,
                           MitarbeiterNameAenderung = this.MitarbeiterNameAenderung,
                           MitarbeiterNummerAenderung = this.MitarbeiterNummerAenderung,
                           Verwendung = this.Verwendung,
                           Position = this.Position,
                           CallingParametersSerializable = this.CallingParametersSerializable
                       };
        }

        /// <summary>
        /// Not an ordering: it returns 0 for "equal" and -1 for anything else. It needs equal key
        /// and texts, and every parameter of this function must have an equal parameter in other.
        /// The check only runs in that direction.
        /// </summary>
        public int CompareTo(ICallingFunction other)
        {
            // Vergleich der ICallingParameters auf gleichheit in den anderen Datensätzen. Gleich wenn alle Parameter enthalten sind und auch nur diese enthalten sind
            if (this.FunctionKey != other.FunctionKey || this.Beschreibung != other.Beschreibung || this.Bezeichnung != other.Bezeichnung)
            {
                return -1;
            }

            foreach (var callingParameter in this.Parameters)
            {
                // Alle ICallingParameters der ersten ICallingFunction suchen und falls nur ein ICallingParameter gefunden wird der nicht gleich ist
                if (
                    other.Parameters.All(x => x.CompareTo(callingParameter) != 0))
                {
                    return -1;
                }
            }
            return 0;
        }
    }
}
