using System.Collections.Generic;
using System.Linq;

namespace Torderel.ReferenzSystem
{
    public enum KontoTyp
    {
        EinzelKonto,
        TKonto,
        Placeholder,
    }

    /// <summary>
    /// One posting of a T-account: date as yyyymmdd number and amount in cents.
    /// </summary>
    public class TKontoValue
    {
        public int Datum { get; set; }

        public long Saldo { get; set; }
    }

    /// <summary>
    /// An account of the accounting data: its own postings plus the accounts added to it.
    /// </summary>
    public class Konto
    {
        private readonly List<TKontoValue> buchungen = new List<TKontoValue>();
        private readonly List<Konto> unterkonten = new List<Konto>();

        public Konto(KontoTyp typ)
        {
            Typ = typ;
        }

        public KontoTyp Typ { get; }

        public void Buche(TKontoValue value)
        {
            buchungen.Add(value);
        }

        public void Add(Konto konto)
        {
            unterkonten.Add(konto);
        }

        /// <summary>
        /// Sum of the postings dated from <paramref name="vonDatum"/> to <paramref name="bisDatum"/>
        /// (both yyyymmdd, inclusive), in cents; null when the account and its sub-accounts have no
        /// postings at all.
        /// </summary>
        public long? GetValue(int vonDatum, int bisDatum)
        {
            if (!HasBuchungen())
            {
                return null;
            }
            return buchungen.Where(b => b.Datum >= vonDatum && b.Datum <= bisDatum).Sum(b => b.Saldo)
                   + unterkonten.Sum(k => k.GetValue(vonDatum, bisDatum) ?? 0);
        }

        private bool HasBuchungen()
        {
            return buchungen.Count > 0 || unterkonten.Any(k => k.HasBuchungen());
        }
    }
}
