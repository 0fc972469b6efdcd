using System;
using System.Runtime.Serialization;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Serialized through the private fields, so the DataMember names, not the property names, set
    /// the wire format.
    /// </summary>
    [DataContract]
    public class FestellungForSteu
    {
        [DataMember(Name = "Nummer")]
        private int nummer;

        [DataMember(Name = "Spalte")]
        private int spalte;

        [DataMember(Name = "Herkunft")]
        private int herkunft;

        [DataMember(Name = "Typ")]
        private int typ;

        [DataMember(Name = "Index")]
        private int index;

        /// <summary>
        /// The value is kept as text; any parsing is up to the caller.
        /// </summary>
        [DataMember(Name = "Wert")]
        private String wert;

        public int Nummer { get { return nummer; } set { nummer = value; } }
        public int Spalte { get { return spalte; } set { spalte = value; } }
        public int Herkunft { get { return herkunft; } set { herkunft = value; } }
        public int Typ { get { return typ; } set { typ = value; } }
        public int Index { get { return index; } set { index = value; } }
        public String Wert { get { return wert; } set { wert = value; } }
    }
}
