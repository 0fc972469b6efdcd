namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true)]
    public class Prozess
    {
        /// <summary>
        /// Every instance registers itself in the static Check.ProzessList, including instances
        /// created outside deserialization.
        /// </summary>
        public Prozess()
        {
            Check.ProzessList.Add(this);
        }

        [XmlElement("VP")]
        public Prozesspunkt[] Prozesspunkte
        {
            get;
            set;
        }
          
        [XmlAttribute()]
        public int VlID
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VlName
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public System.DateTime VlDatum
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VlMerkmalText
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public System.DateTime VlAenderungDat
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public int VlAnlageMiNukoNr
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer convention: this flag reports whether the attribute was present, because
        /// an int cannot be null.
        /// </summary>
        [XmlIgnore]
        public bool VlAnlageMiNukoNrSpecified
        {
            get;
            set;
        }

        [XmlAttribute()]
        public string VlAnlageMiNukoName
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public int VlAenderungMiNukoNr
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool VlAenderungMiNukoNrSpecified
        {
            get;
            set;
        }

        [XmlAttribute()]
        public string VlAenderungMiNukoName
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public int VlStatus
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string Guid
        {
            get;
            set;
        }

        [XmlAttribute()]
        public string VlDetailText
        {
            get;
            set;
        }

        /// <summary>
        /// An empty path marks a real process; a non-empty path marks a link to a process
        /// elsewhere. Only processes with an empty path take part in the incoming-link lookup.
        /// </summary>
        [XmlAttribute()]
        public string VlPfad
        {
            get;
            set;
        }
    }
}
