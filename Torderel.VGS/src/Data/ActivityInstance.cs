namespace Torderel.VGS.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.DataContracts.Data;
    using Torderel.VGS.ServiceContracts;

    /// <summary>
    /// Process point within an instance, with status, cycle and notes.
    /// </summary>
    [XmlType("instanzpunkt")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class ActivityInstance : ActivityBase, IActivityInstance
    {
        /// <summary>
        /// Callers add to HistoryInfo without checking for null.
        /// </summary>
        public ActivityInstance()
        {
            // Vorbelegen, darf nicht null sein (aufrufende Methoden erwarten keine Nulls)
            this.HistoryInfoSerializable = new SerializableHistoryInfoCollection();
        }

        /// <summary>
        /// gibt an, ob der Prozesspunkt bereits bearbeitet wurde
        /// </summary>
        [XmlElement("individuellkz")]
        public bool IsIndividuell { get; set; }

        /// <summary>
        /// gibt an ob der Punkt bereits angelegt wurde;
        /// auf dem Master wird ein angelegt=N (false) übergeben, da der Master nicht angelegt wird
        /// auf dem Firmenstandard hat der Punkt den Wert true wenn er bereits angelegt wurde
        /// </summary>
        [XmlElement("angelegt")]
        public bool IsAngelegt { get; set; }
        
        /// <summary>
        /// Status des Prozesspunktes, wenn auf 2 gesetzt spricht man von einem delegierten Punkt
        /// </summary>
        [XmlElement("status")]
        public short ActivityStatus { get; set; }

        /// <summary>
        /// Anmerkung des Zeichners zu dem Mandanten (java - mandantenhistory)
        /// </summary>
        [XmlElement("anmerkung")]
        public string ActivityAnmerkung { get; set; }

        /// <summary>
        /// Notizen zum Mandanten (vom Zeichner z.B. "Buchführung noch offen")
        /// </summary>
        [XmlElement("mandantenbesonderheit")]
        public string ActivityMandantBesonderheit { get; set; }

        /// <summary>
        /// Prozesspunktstatus
        /// </summary>
        public ActivityStateKey ActivityState { get; set; }

        /// <summary>
        /// Id der Instanz für die der Prozesspunkt angelegt wird
        /// </summary>
        [XmlElement("instanzid")]
        public int ActivityInstanzID { get; set; }

        /// <summary>
        /// Rhythmus des Prozesspunktes 
        /// -1 nicht benutzt
        /// 1 jeden Abschluss
        /// 2 jedes Jahr
        /// 3 alle 2 Jahre
        /// 4 alle 3 Jahre
        /// 5 alle 4 Jahre
        /// 6 alle 5 Jahre
        /// 7 alle 10 Jahre
        /// </summary>
        [XmlElement("rhythmus")]
        public int ActivityRhythmus { get; set; }

        /// <summary>
        /// interne Bestimmung des Rhythmus (Jahresabstand relativ zum Bezugsjahr
        /// 0 jedes Jahr 
        /// 1 2-Jahres-Rhythmus 
        /// 2 3-Jahres-Rhythmus 
        /// 3 4-Jahres-Rhythmus 
        /// 4 5-Jahres-Rhythmus
        /// 9 10-Jahres-Rhythmus 
        /// 
        /// für den Master wird -1 übergeben
        /// </summary>
        [XmlElement("rhythmusinternal")]
        public int ActivityRhythmusInternal { get; set; }

        /// <summary>
        /// alle zugeordneten Hinweistexten zum Prozesspunkt
        /// </summary>
        [XmlElement("historyinfos")]
        public SerializableHistoryInfoCollection HistoryInfoSerializable { get; set; }

        /// <summary>
        /// Same instance as HistoryInfoSerializable.
        /// </summary>
        [XmlIgnore]
        public IList<IHistoryInfo> HistoryInfo => this.HistoryInfoSerializable;

        /// <summary>
        /// An empty history is left out of the XML.
        /// </summary>
        public bool ShouldSerializeHistoryInfoSerializable()
        {
            // Falls der Wert nicht gesetzt (default) ist, oder null wird die Eigenschaft nicht im populierten XML entahlten sein
            return this.HistoryInfoSerializable?.Count > 0;
        }
    }
}
