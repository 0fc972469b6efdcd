namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true)]
    public class Prozesspunkt
    {
        [XmlElement("VF")]
        public Prozesspunktfeld[] Prozesspunktfelder
        {
            get;
            set;
        }

        [XmlElement("arbeitshilfen")]
        public Prozesspunktarbeitshilfen Prozesspunktarbeitshilfen
        {
            get;
            set;
        }

        [XmlAttribute()]
        public int VpRangfolge
        {
            get;
            set;
        }

        /// <summary>
        /// Nesting depth of the step. Negative values are stored as level 0 and typed 0, and all
        /// other values are typed 1.
        /// </summary>
        [XmlAttribute()]
        public short VpEbene
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VpUniqueID
        {
            get;
            set;
        }
      
        /// <summary>
        /// Only value 1 puts the step into the set scanned for incoming links.
        /// </summary>
        [XmlAttribute()]
        public int VpNahtstelleVorhandenKZ
        {
            get;
            set;
        }
      
        /// <summary>
        /// ';'-separated list of target step IDs; empty entries are skipped.
        /// </summary>
        [XmlAttribute()]
        public string VpNahtstelle
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VpNahtstelleOeffnen
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VpFuKuerzel
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VpFuBezeichnung
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VpFuBeschreibung
        {
            get;
            set;
        }
    }
}
