namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true)]
    public class Prozesspunktfeld
    {
        /// <summary>
        /// Matched against PunktFeldTyp values; unknown types are ignored by the converter.
        /// </summary>
        [XmlAttribute()]
        public int VfFtID
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VfFeldwert
        {
            get;
            set;
        }
      
        /// <summary>
        /// Orders link fields when calling functions are built from them.
        /// </summary>
        [XmlAttribute()]
        public int VfDokumentRangfolge
        {
            get;
            set;
        }

        [XmlAttribute()]
        public string VfFeldwert2
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VfFeldwert3
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VfFeldwert4
        {
            get;
            set;
        }
      
        [XmlAttribute()]
        public string VfFeldwert5
        {
            get;
            set;
        }
    }
}
