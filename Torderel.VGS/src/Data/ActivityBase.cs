namespace Torderel.VGS.Data
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Process point as exchanged in XML under the German element names. Derived lists and the
    /// change tracking are excluded from the XML.
    /// </summary>
    [XmlType("prozesspunkt")]
    [DebuggerDisplay("{GetType()} {ActivityNr} - {ActivityName}")]
    public class ActivityBase : IActivityBase
    {
        /// <summary>
        /// Callers add to CallingFunctions directly, so the collection must exist before
        /// deserialization or use.
        /// </summary>
        public ActivityBase()
        {
            // Vorbelegen, darf nicht null sein (aufrufende Methoden erwarten keine Nulls)
            this.CallingFunctionsSerializable = new SerializableCallingFunctionCollection();
        }

        /// <summary>
        /// kennzeichnet, ob Prozesspunkt der Masterprozesspunkt ist
        /// </summary>
        [XmlElement("master")]
        public bool IsMaster { get; set; }

        /// <summary>
        /// Prozesspunktbezeichnung
        /// </summary>
        [XmlElement("bezeichnung")]
        public string ActivityName { get; set; }

        /// <summary>
        /// Prozesspunkt Id
        /// </summary>
        [XmlElement("id")]
        public int ActivityID { get; set; }

        /// <summary>
        /// Prozesspunkt eindeutige Id
        /// </summary>
        [XmlElement("uniqueid")]
        public string ActivityUniqueID { get; set; }

        /// <summary>
        /// Prozesspunkt Dotted Number
        /// </summary>
        [XmlElement("nummer")]
        public string ActivityNr { get; set; }

        /// <summary>
        /// Ebenen des Prozesspunkts (PLevel) im Baum
        /// </summary>
        [XmlElement("ebene")]
        public short ActivityEbene { get; set; }

        /// <summary>
        /// gibt an ob ActivityBase Kind Prozesspunkte hat 
        /// 1 = Kinder vorhanden
        /// 0 = keine cinder vorhanden
        /// </summary>
        [XmlElement("haschildskz")]
        public short ActivityHasChildsKZ { get; set; }

        /// <summary>
        /// Prozesspunkt Detail Informationen
        /// </summary>
        [XmlElement("detailinfo")]
        public string ActivityDetail { get; set; }

        /// <summary>
        /// Typ des Prozesspunktes, zB Container, Aktion, ...
        /// </summary>
        [XmlElement("punkttyp")]
        public short ActivityType { get; set; }

        /// <summary>
        /// Prozesspunkt wird im Dialog abgearbeitet (durch sachbearbeiter)
        /// </summary>
        [XmlElement("checkkz")]
        public short ActivityCheckKZ { get; set; }

        /// <summary>
        /// ParentId des Prozesspunkts
        /// </summary>
        [XmlElement("parentid")]
        public int ActivityParentID { get; set; }

        /// <summary>
        /// VorId des Prozesspunkts
        /// </summary>
        [XmlElement("vorgaengerid")]
        public int ActivityVorgaengerID { get; set; }

        /// <summary>
        /// NachfolgerId des Prozesspunkts
        /// </summary>
        [XmlElement("nachfolgerid")]
        public int ActivityNachfolgerID { get; set; }

        /// <summary>
        /// Zielnutzen des Prozesspunkts
        /// </summary>
        [XmlElement("zielnutzen")]
        public string ActivityZielNutzen { get; set; }

        /// <summary>
        /// Qualification des Prozesspunktes
        /// </summary>
        [XmlElement("qualifikation")]
        public Qualification QualificationSerialized { get; set; }

        /// <summary>
        /// Arbeitshilfen des Prozesspunkts (ICallingFunction)
        /// </summary>
        [XmlElement("arbeitshilfen")]
        public SerializableCallingFunctionCollection CallingFunctionsSerializable { get; set; }

        /// <summary>
        /// Same instance as CallingFunctionsSerializable, so changes through either one are visible
        /// in both.
        /// </summary>
        [XmlIgnore]
        public IList<ICallingFunction> CallingFunctions => this.CallingFunctionsSerializable;

        /// <summary>
        ///  Flag der Aktion, die am Prozesspunkt vorgenommen wird
        ///  new, delete, update
        /// </summary>
        [XmlElement("action")]
        public string ActivityModifyAction { get; set; }

        /// <summary>
        /// ID vor dem Update - wird aktuell nur für die Arbeitshilfen benötigt
        /// </summary>
        [XmlElement("idbeforesave")]
        public int? ActivityIDBeforeSave { get; set; }

        /// <summary>
        /// The serialized qualification under the name the importer uses.
        /// </summary>
        [XmlIgnore]
        public Qualification Quali
        {
            get => this.QualificationSerialized;
            set => this.QualificationSerialized = value;
        }

        [XmlIgnore]
        public IQualification Qualification
        {
            get
            {
                return this.QualificationSerialized;
            }

            set
            {
                // Values that are not a Qualification are stored as null, because only the
                // concrete type can be serialized.
                this.QualificationSerialized = value as Qualification;
            }
        }

        /// <summary>
        /// Arbeitsstand des Prozesspunkts (Firmeninterne Info)
        /// </summary>
        [XmlElement("bearbeitungsstand")]
        public WorkingState WorkState { get; set; }

        [XmlIgnore]
        public IWorkingState WorkingState => this.WorkState;

        [XmlIgnore]
        public IList<ICallingFunction> RemovedCallingFunctions { get; set; }

        [XmlIgnore]
        public bool IsEmptyActivity { get; set; }

        [XmlIgnore]
        public HashSet<string> Modifications { get; set; }

        [XmlIgnore]
        public string ModificationText { get; set; }

        public event EventHandler<CallingFunctionsChangedEventArgs> CallingFunctionsChanged;
        
        /// <summary>
        /// Success is detected by the count dropping. The event fires only when an item was
        /// actually removed.
        /// </summary>
        public bool Remove(ICallingFunction callingFunction)
        {
            var oldCount = this.CallingFunctions.Count;
            this.CallingFunctions.Remove(callingFunction);

            // Prüfen ob das Element wirklich entfernt wurde
            if (this.CallingFunctions.Count >= oldCount)
            {
                return false;
            }

            // Event Invoken falls gesetzt
            this.CallingFunctionsChanged?.Invoke(this, new CallingFunctionsChangedEventArgs { CallingFunction = callingFunction, Change = CallingFunctionsChangedEventArgs.Operation.Delete });

            return true;

        }

        public bool Insert(ICallingFunction insertAfter, ICallingFunction insert)
        {
            // The item is marked as "Insert" before its position is known, even if the insert
            // fails.
            insert.CallingFunctionModifyAction = "Insert";

            var oldCount = this.CallingFunctions.Count;
            // With a null insertAfter, or one not in the list, IndexOf gives -1, so the new item
            // goes to the front.
            var indexOfPosition = insertAfter == null ? -1 : this.CallingFunctions.IndexOf(insertAfter);
            // IndexOf is always below Count, so this branch always runs and Add is not reached.
            if (indexOfPosition < this.CallingFunctions.Count)
            {
                this.CallingFunctions.Insert(indexOfPosition + 1, insert);
            }
            else
            {
                this.CallingFunctions.Add(insert);
            }

            if (this.CallingFunctions.Count <= oldCount)
            {
                return false;
            }

            // Event Invoken falls gesetzt
            this.CallingFunctionsChanged?.Invoke(this, new CallingFunctionsChangedEventArgs { CallingFunction = insertAfter, NewCallingFunction = insert, Change = CallingFunctionsChangedEventArgs.Operation.Insert });
            

            return true;

        }

        /// <summary>
        /// Neuberechnung der Reihenfolge der Arbeitshilfen - falls vorab die Reihenfolge nicht verändert wurde, euer sichergestellt wird dass alle Positionen der ICallingFunctions richtig sind
        /// für die spätere Einordnung, oder wiebr bei der Datenübertragung wegen ORM/EF in den serverseitigen Bereich.
        /// </summary>
        /// <returns>Liste der von der Neuberechnung betroffenen ICallingFunctions</returns>
        public IList<ICallingFunction> RecalcCallingFunctions()
        {
            // Neu Nummerieung nachträglich alle
            short position = 1;

            IList<ICallingFunction> affectedCallings = new List<ICallingFunction>();

            foreach (var cfSortable in this.CallingFunctions)
            {
                if (cfSortable.Position != position)
                {
                    cfSortable.Position = position;
                    affectedCallings.Add(cfSortable);
                }

                position++;
            }

            return affectedCallings;
        }

        /// <summary>
        /// An empty or null collection is left out of the XML. Deserialization still gets the empty
        /// collection from the constructor.
        /// </summary>
        public bool ShouldSerializeCallingFunctionsSerializable()
        {
            // Falls der Wert nicht gesetzt (default) ist, oder null wird die Eigenschaft nicht im populierten XML entahlten sein
            return this.CallingFunctionsSerializable?.Count > 0;
        }

        /// <summary>
        /// The IDs below use 0 as "not set" and are then left out of the XML.
        /// </summary>
        public bool ShouldSerializeActivityParentID()
        {
            return this.ActivityParentID != 0;
        }

        public bool ShouldSerializeActivityVorgaengerID()
        {
            return this.ActivityVorgaengerID != 0;
        }

        public bool ShouldSerializeActivityNachfolgerID()
        {
            return this.ActivityNachfolgerID != 0;
        }

        public bool ShouldSerializeActivityIDBeforeSave()
        {
            return this.ActivityIDBeforeSave != null && this.ActivityIDBeforeSave != 0;
        }
    }
}
