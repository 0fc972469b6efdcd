using System;
using System.Collections.Generic;
using System.Text;


namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    public class FinanzamtsBez
    {
        public string Finanzamt { get; set; }
        public string Steuernummer { get; set; }
        public string NormierteSteuernummer { get; set; }
        public string Notiz { get; set; }
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// The output covers every field except Notiz and ends with a trailing space. A null string
        /// adds nothing, but its separator spaces remain.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.Finanzamt);
            sb.Append(" ");
            sb.Append(this.Steuernummer);
            sb.Append(" ");
            sb.Append(this.NormierteSteuernummer);
            sb.Append(" ");
            // The DateTime is formatted through its own ToString, so the text follows the current
            // culture and is not stable across machines.
            sb.Append(this.Timestamp);
            sb.Append(" ");
            return sb.ToString();
        }
    }

    public class Adressat
    {
        public Guid AdressatId { get; set; }
        public string AdressatBezeichnung { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
        public string Firmenname { get; set; }
        public string Steuernummer { get; set; }
        public string UStIdNummer { get; set; }
        public string FinanzamtNummer { get; set; }

        /// <summary>
        /// Fields are space-separated with no trailing space. Null strings leave adjacent
        /// separators, so "Max  Firma" means Nachname is null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.AdressatId);
            sb.Append(" ");
            sb.Append(this.AdressatBezeichnung);
            sb.Append(" ");
            sb.Append(this.Vorname);
            sb.Append(" ");
            sb.Append(this.Nachname);
            sb.Append(" ");
            sb.Append(this.Firmenname);
            sb.Append(" ");
            sb.Append(this.Steuernummer);
            sb.Append(" ");
            sb.Append(this.UStIdNummer);
            sb.Append(" ");
            sb.Append(this.FinanzamtNummer);
            return sb.ToString();
        }
    }

    public class Kontakt
    {
        public Guid KontaktId { get; set; }
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// An unset KontaktId prints as Guid.Empty, and an unset Timestamp prints as
        /// DateTime.MinValue in the current culture.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.KontaktId);
            sb.Append(" ");
            sb.Append(this.Timestamp);
            return sb.ToString();
        }
    }

    public class Adresse
    {
        private List<AdressVerwendungszweck> zwecke = new List<AdressVerwendungszweck>();
        public Guid AdressatId { get; set; }
        public string AdressatBezeichnung { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public string Strasse { get; set; }
        public string Land { get; set; }
        public string Art { get; set; }
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// The getter has no setter and returns the list created with the object, so it is never
        /// null. Callers fill it in place instead of replacing it.
        /// </summary>
        public List<AdressVerwendungszweck> Zwecke
        {
            get
            {
                return this.zwecke;
            }
        }

        /// <summary>
        /// The output is the address fields, then the timestamp, then the comma-joined purposes. It
        /// is meant for display and logging, not parsing, because values may themselves contain
        /// spaces.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.AdressatId);
            sb.Append(" ");
            sb.Append(this.AdressatBezeichnung);
            sb.Append(" ");
            sb.Append(this.Plz);
            sb.Append(" ");
            sb.Append(this.Ort);
            sb.Append(" ");
            sb.Append(this.Strasse);
            sb.Append(" ");
            sb.Append(this.Land);
            sb.Append(" ");
            sb.Append(this.Art);
            sb.Append(" ");
            sb.Append(this.Timestamp);
            sb.Append(" ");
            // Zwecke entries are joined with commas and no trailing comma, so two purposes print
            // as "A,B". With an empty list the text simply ends with the space appended just
            // before.
            for (int i = 0; i < this.Zwecke.Count; i++)
            {
                sb.Append(this.Zwecke[i]);
                // The last index gets no separator; this check assumes Zwecke does not change
                // during the loop.
                if (i != (this.Zwecke.Count - 1))
                {
                    sb.Append(',');
                }
            }
            return sb.ToString();
        }
    }

    public class Telefonverbindung
    {
        private List<KommunikationZweck> zwecke = new List<KommunikationZweck>();
        public Guid AdressatId { get; set; }
        public string AdressatBezeichnung { get; set; }
        public string Nummer { get; set; }
        public DateTime SchnellInfoTimestamp { get; set; }
        public DateTime KommunikationTimestamp { get; set; }
        /// <summary>
        /// Like Adresse.Zwecke, this list is created with the object and can only be changed in
        /// place, never swapped or set to null.
        /// </summary>
        public List<KommunikationZweck> Zwecke
        {
            get
            {
                return this.zwecke;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.AdressatId);
            sb.Append(" ");
            sb.Append(this.AdressatBezeichnung);
            sb.Append(" ");
            sb.Append(this.Nummer);
            sb.Append(" ");
            sb.Append(this.SchnellInfoTimestamp);
            sb.Append(" ");
            sb.Append(this.KommunikationTimestamp);
            sb.Append(" ");
            // Purposes are joined the same way as in Adresse: comma-separated with no trailing
            // comma, and nothing is added when the list is empty.
            for (int i = 0; i < this.Zwecke.Count; i++)
            {
                sb.Append(this.Zwecke[i]);
                if (i != (this.Zwecke.Count - 1))
                {
                    sb.Append(',');
                }
            }
            return sb.ToString();
        }
    }

    public class Nachfolger
    {
        public Guid NachfolgerId { get; set; }
        public Guid VorgaengerId { get; set; }
        public string Bemerkung { get; set; }

        /// <summary>
        /// Prints the successor, then the predecessor, then the remark. Swapping the first two
        /// would misrepresent the direction of the link.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.NachfolgerId);
            sb.Append(" ");
            sb.Append(this.VorgaengerId);
            sb.Append(" ");
            sb.Append(this.Bemerkung);
            return sb.ToString();
        }

    }

    public class SddAdressat : ISddAdressat
    {
        #region ISddAdressat Members

        public Guid AdressatId { get; set; }

        public SddAdressatState State { get; set; }

        public Guid ReplacedByAdressatId { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string Firmenname { get; set; }

        public SddAdressatType Type { get; set; }

        public DateTime AdressatTimestamp { get; set; }

        public string Plz { get; set; }

        public string Ortsname { get; set; }

        public string Strasse { get; set; }

        public DateTime AnschriftTimestamp { get; set; }

        public string Telefonnummer { get; set; }

        public DateTime KommunikationTimestamp { get; set; }

        public string Land { get; set; }

        public string EMailAdresse { get; set; }

        public string Steuernummer { get; set; }

        public string UStIdNummer { get; set; }

        public string FinanzamtNummer { get; set; }

        /// <summary>
        /// Unlike the Zwecke lists, this list has no initializer and stays null until assigned, so
        /// readers must check for null.
        /// </summary>
        public List<Bankverbindung> Bankverbindungen { get; set; }

        #endregion
    }

}
