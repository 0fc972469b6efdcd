// Stand-in for the COM rates class DVFWKurse of Torderel.Interop.DVEuFwWkMain003 (the stored exchange rates, the
// user rates and the rates dialog) with its import interface IKvImport and the rate record DVFWKurs.
using System;
using System.Linq;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003
{
    /// <summary>A stored exchange rate: Kurs1 units of IsoWkz2 per 1 IsoWkz1.</summary>
    public interface DVFWKurs
    {
        int KursId { get; }
        string IsoWkz1 { get; }
        string IsoWkz2 { get; }
        DateTime Datumvon { get; }
        DateTime Datumbis { get; }
        double Kurs1 { get; }
        WKKursTyp KursTyp { get; }
        WKGeldBriefTyp BriefGeld { get; }
        string Notiz { get; }
        string UserID { get; }
        DateTime Eingabedatum { get; }
    }

    public class DVFWKursClass : DVFWKurs
    {
        internal DVFWKursClass(Rate rate)
        {
            KursId = rate.KursId;
            IsoWkz1 = rate.IsoWkz1;
            IsoWkz2 = rate.IsoWkz2;
            Datumvon = rate.Datumvon;
            Datumbis = rate.Datumbis;
            Kurs1 = rate.Kurs1;
            KursTyp = rate.KursTyp;
            BriefGeld = rate.BriefGeld;
            Notiz = rate.Notiz;
            UserID = rate.UserID;
            Eingabedatum = rate.Eingabedatum;
        }

        public int KursId { get; }
        public string IsoWkz1 { get; }
        public string IsoWkz2 { get; }
        public DateTime Datumvon { get; }
        public DateTime Datumbis { get; }
        public double Kurs1 { get; }
        public WKKursTyp KursTyp { get; }
        public WKGeldBriefTyp BriefGeld { get; }
        public string Notiz { get; }
        public string UserID { get; }
        public DateTime Eingabedatum { get; }
    }

    /// <summary>Reading the stored rates record by record.</summary>
    public interface IKvImport
    {
        /// <summary>
        /// The stored rates of the pair valid at the date, of the kind and side asked for (wkUndefiniert = any), as
        /// object[] of <see cref="DVFWKurs"/> (null when there is none).
        /// </summary>
        WKErrorCode SelectKurse(string isoWkz1, string isoWkz2, DateTime datum, WKKursTyp kursTyp, WKGeldBriefTyp geldBrief, out object kurse);
    }

    public interface DVFWKurse
    {
        /// <summary>Shows the rates dialog: the stored rates to view, enter, change and delete.</summary>
        void ShowDialog();

        /// <summary>
        /// The rate of the kind asked for at the date: units of <paramref name="isoWkz2"/> per 1 <paramref name="isoWkz1"/>
        /// (wkMittelkurs: the middle rate), inverted or crossed over the euro and fixed within the euro area as needed;
        /// <paramref name="kursQuelle"/> restricts the stored rates to one source (null: any). Gives the validity of the
        /// rate, the fixed euro rate used on the way (<paramref name="faktorZW"/>), the age of the rate in days and its source.
        /// </summary>
        WKErrorCode SelectKurs(string isoWkz1, string isoWkz2, string kursQuelle, DateTime datum, WKKursTyp kursTyp, WKGeldBriefTyp geldBrief,
            ref DateTime gueltigAb, ref DateTime gueltigBis, ref double kurs, ref double faktorZW, ref int tageAlt, ref string quelle);

        /// <summary>The newest rate the user entered for the pair (stored as wkBenutzerkurs with his user id).</summary>
        WKErrorCode GetUserKurs(string isoWkz1, string isoWkz2, string userId, ref DateTime gueltigAb, ref DateTime gueltigBis,
            ref double kurs, ref double kursUmgekehrt, ref WKKursTyp kursTyp, ref WKGeldBriefTyp geldBrief, ref string notiz, ref int kursId);

        /// <summary>The stored rate of the pair with the given id, or the newest valid today when the id is 0.</summary>
        void FindKurs(string isoQuell, string isoZiel, int kursId, out DateTime buchungsDatum, out DateTime gueltigBis,
            out double faktorMenge, out double faktorWert, out WKKursTyp kursTyp, out WKGeldBriefTyp geldBrief, out string kursIdLong);
    }

    public class DVFWKurseClass : DVFWKurse, IKvImport
    {
        public void ShowDialog()
        {
            using (var dialog = new Dialogs.RatesDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    CurrencyTable.Save();
            }
        }

        public WKErrorCode SelectKurse(string isoWkz1, string isoWkz2, DateTime datum, WKKursTyp kursTyp, WKGeldBriefTyp geldBrief, out object kurse)
        {
            kurse = null;
            if (CurrencyTable.Find(isoWkz1) == null || CurrencyTable.Find(isoWkz2) == null)
                return WKErrorCode.UnbekannteWaehrung;
            DVFWKurs[] found = EuroConversion.StoredRates(isoWkz1, isoWkz2, datum, kursTyp, geldBrief)
                .OrderByDescending(r => r.Datumvon).ThenByDescending(r => r.KursId)
                .Select(r => (DVFWKurs)new DVFWKursClass(r)).ToArray();
            if (found.Length == 0)
                return WKErrorCode.KursNichtGefunden;
            kurse = found.Cast<object>().ToArray();
            return WKErrorCode.NoError;
        }

        public WKErrorCode SelectKurs(string isoWkz1, string isoWkz2, string kursQuelle, DateTime datum, WKKursTyp kursTyp, WKGeldBriefTyp geldBrief,
            ref DateTime gueltigAb, ref DateTime gueltigBis, ref double kurs, ref double faktorZW, ref int tageAlt, ref string quelle)
        {
            if (CurrencyTable.Find(isoWkz1) == null || CurrencyTable.Find(isoWkz2) == null)
                return WKErrorCode.UnbekannteWaehrung;
            FoundRate found = EuroConversion.FindRate(isoWkz1, isoWkz2, datum, kursTyp, geldBrief, kursQuelle);
            if (found == null)
                return WKErrorCode.KursNichtGefunden;
            gueltigAb = found.ValidFrom;
            gueltigBis = found.ValidTo;
            kurs = (double)Math.Round(found.Value, 6, MidpointRounding.AwayFromZero);
            faktorZW = (double)found.IntermediateFactor;
            tageAlt = Math.Max(0, (datum.Date - found.ValidFrom.Date).Days);
            quelle = found.Source;
            return WKErrorCode.NoError;
        }

        public WKErrorCode GetUserKurs(string isoWkz1, string isoWkz2, string userId, ref DateTime gueltigAb, ref DateTime gueltigBis,
            ref double kurs, ref double kursUmgekehrt, ref WKKursTyp kursTyp, ref WKGeldBriefTyp geldBrief, ref string notiz, ref int kursId)
        {
            if (CurrencyTable.Find(isoWkz1) == null || CurrencyTable.Find(isoWkz2) == null)
                return WKErrorCode.UnbekannteWaehrung;
            Rate rate = CurrencyTable.Data.Rates
                .Where(r => r.KursTyp == WKKursTyp.wkBenutzerkurs
                            && string.Equals(r.UserID, userId, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(r.IsoWkz1, isoWkz1, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(r.IsoWkz2, isoWkz2, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(r => r.Eingabedatum).ThenByDescending(r => r.KursId)
                .FirstOrDefault();
            if (rate == null)
                return WKErrorCode.KursNichtGefunden;
            gueltigAb = rate.Datumvon;
            gueltigBis = rate.Datumbis;
            kurs = rate.Kurs1;
            kursUmgekehrt = rate.Kurs1 != 0 ? 1.0 / rate.Kurs1 : 0;
            kursTyp = rate.KursTyp;
            geldBrief = rate.BriefGeld;
            notiz = rate.Notiz;
            kursId = rate.KursId;
            return WKErrorCode.NoError;
        }

        public void FindKurs(string isoQuell, string isoZiel, int kursId, out DateTime buchungsDatum, out DateTime gueltigBis,
            out double faktorMenge, out double faktorWert, out WKKursTyp kursTyp, out WKGeldBriefTyp geldBrief, out string kursIdLong)
        {
            Rate rate = kursId != 0
                ? CurrencyTable.Data.Rates.FirstOrDefault(r => r.KursId == kursId)
                : EuroConversion.StoredRates(isoQuell, isoZiel, DateTime.Today, WKKursTyp.wkUndefiniert, WKGeldBriefTyp.wkUndefiniert)
                    .OrderByDescending(r => r.Datumvon).ThenByDescending(r => r.KursId).FirstOrDefault();
            if (rate == null)
                throw new COMExceptionStandIn("Kurs nicht gefunden: " + isoQuell + "/" + isoZiel + " " + kursId, (int)WKErrorCode.KursNichtGefunden);
            buchungsDatum = rate.Eingabedatum;
            gueltigBis = rate.Datumbis;
            faktorMenge = 1.0;
            faktorWert = rate.Kurs1;
            kursTyp = rate.KursTyp;
            geldBrief = rate.BriefGeld;
            kursIdLong = rate.KursId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The error a failing call of the COM class raises (an HRESULT carrying the WKErrorCode).</summary>
    public class COMExceptionStandIn : System.Runtime.InteropServices.COMException
    {
        public COMExceptionStandIn(string message, int errorCode) : base(message, unchecked((int)0x80040000) | errorCode)
        {
        }
    }
}
