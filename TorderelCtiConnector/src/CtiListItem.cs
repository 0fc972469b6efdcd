using System.Xml.Linq;

namespace Torderel
{
    /// <summary>
    /// One addressee or institution of a CTI list: id, name and its phone numbers (the TELEFONIE /
    /// Kommunikationen data of the SDD contracts). Sorted by name, then id.
    /// </summary>
    public class CtiListItem : IComparable<CtiListItem>
    {
        public CtiListItem(string id, string name)
        {
            this.Id = id ?? "";
            this.Name = name ?? "";
        }

        public string Id { get; }
        public string Name { get; }

        /// <summary>
        /// Numbers of medium Telefon, in the order of the Kommunikationen element.
        /// </summary>
        public List<string> PhoneNumbers { get; } = new List<string>();

        /// <summary>
        /// Reads the Kommunikation children (MediumPro, NummerAdresse) and keeps the phone numbers.
        /// </summary>
        internal void ReadKommunikationen(XElement xelKommunikationen)
        {
            var ns = xelKommunikationen.Name.Namespace;
            foreach (XElement kommunikation in xelKommunikationen.Elements(ns + "Kommunikation"))
            {
                string number = (string)kommunikation.Element(ns + "NummerAdresse");
                if ((int?)kommunikation.Element(ns + "MediumPro") == (int)Medium.Telefon && !string.IsNullOrEmpty(number))
                    this.PhoneNumbers.Add(number);
            }
        }

        public int CompareTo(CtiListItem other)
        {
            int result = string.Compare(this.Name, other?.Name, StringComparison.CurrentCultureIgnoreCase);
            return result != 0 ? result : string.Compare(this.Id, other?.Id, StringComparison.Ordinal);
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
