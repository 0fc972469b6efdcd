namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System.Xml.Serialization;
    using Torderel.VGS.Data;

    /// <summary>
    /// The lowercase property names are the XML element names, since no attribute renames them.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Arbeitshilfe
    {
        public string functionkey
        {
            get;
            set;
        }

        public string bezeichnung
        {
            get;
            set;
        }

        public string beschreibung
        {
            get;
            set;
        }

        /// <summary>
        /// The converter does not read this position; it numbers work aids in their array order.
        /// </summary>
        public int position
        {
            get;
            set;
        }

        public int defaultkz
        {
            get;
            set;
        }

        /// <summary>
        /// The parameters of the work aid (e.g. the target of a link), as the .cxm export writes them.
        /// </summary>
        [XmlArrayItem("callingparameter")]
        public CallingParameter[] funktionsparameter
        {
            get;
            set;
        }
    }
}
