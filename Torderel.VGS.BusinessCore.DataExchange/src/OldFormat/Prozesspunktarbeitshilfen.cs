namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System.Xml.Serialization;

    /// <summary>
    /// Wrapper element around the list of work aid entries.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Prozesspunktarbeitshilfen
    {
        [XmlElement("arbeitshilfe")]
        public Arbeitshilfe[] Arbeitshilfen
        {
            get;
            set;
        }
    }
}
