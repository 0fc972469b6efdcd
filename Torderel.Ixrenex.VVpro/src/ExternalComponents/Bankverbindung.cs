using System;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    /// <summary>
    /// Bank account data for one addressee, passed to external components. There are two
    /// timestamps, one for the account and one for the bank connection record.
    /// </summary>
    public class Bankverbindung
    {
        public Guid AdressatId { get; set; }

        public string AdressatBezeichnung { get; set; }

        public string Bankkonto { get; set; }

        public string AbwKontoinhaber { get; set; }

        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string Notiz { get; set; }

        /// <summary>
        /// Kept separate from BankverbindungTimestamp, so account and connection changes can be
        /// told apart.
        /// </summary>
        public DateTime KontoTimestamp { get; set; }

        public DateTime BankverbindungTimestamp { get; set; }

        public string Land { get; set; }

        public string BLZ { get; set; }

        public string Waehrung { get; set; }
    }
}
