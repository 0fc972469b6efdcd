using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.Extension;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.BusinessComponents.Prognose.Interface;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Supplies prior-year totals, last-year monthly values and current-year actual months, and
    /// books projected months onto the account.
    /// </summary>
    public class BerechnungsDatenQuelleHoch : IBerechnungsDatenQuelleHoch
    {
        private const long HundredFactor = 100;

        private const int UndefinedDateInt = -2004318072;

        public RechnungswesenParams RechnungswesenParams { get; set; }

        public StandardRequest Request { get; set; }

        public IEnumerable<ISteuernZuordnung> SteuernZuordnungen { get; set; }

        public SteuerProgramm SteuerProgrammObject { get; set; }

        public List<double> GetPostenQuellJahresWerte(uint postenNr)
        {
            var values = new List<double>();

            // Needs at least two prior years here; with exactly one it falls through to a single
            // zero.
            if (RechnungswesenParams.CountVorjahre > 1)
            {
                var konto = RechnungswesenDataUtils.GetKonto((int)postenNr, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgrammObject, Request);

                if (konto != null)
                {
                    var beginn = RechnungswesenParams.IrwCurrentWjBeginn.SubYears(RechnungswesenParams.CountVorjahre);
                    // The end is one year earlier than in the Fort class, so the most recent prior
                    // year is not read; a 0 is added in its place after the loop.
                    var ende = RechnungswesenParams.IrwCurrentWjBeginn.SubYears(1).SubDays(1);

                    for (var adjustedDate = beginn.AddYears(1).SubDays(1); adjustedDate <= ende; adjustedDate = adjustedDate.AddYears(1))
                    {
                        values.Add(konto.GetValue(beginn.ToDateInt() ?? UndefinedDateInt, adjustedDate.ToDateInt() ?? UndefinedDateInt) / HundredFactor ?? 0);
                        beginn = beginn.AddYears(1);
                    }

                    // Placeholder for the most recent prior year, so the list still has
                    // CountVorjahre entries.
                    values.Add(0);
                }
            }

            if (values.Count == 0)
            {
                for (var idx = 1; idx <= RechnungswesenParams.CountVorjahre; idx++)
                {
                    values.Add(0);
                }
            }

            return values;
        }

        /// <summary>
        /// Returns the months of the year before the current one, whatever indexQuellJahr is; with
        /// no account it returns 12 zeros.
        /// </summary>
        public List<double> GetPostenQuellMonatsWerte(uint postenNr, int indexQuellJahr)
        {
            var result = new List<double>();

            if (RechnungswesenParams.CountVorjahre >= 1)
            {
                var konto = RechnungswesenDataUtils.GetKonto((int)postenNr, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgrammObject, Request);

                if (konto != null)
                {
                    var beginn = RechnungswesenParams.IrwCurrentWjBeginn.SubYears(1);
                    var endeMax = beginn.AddYears(1).SubDays(1);
                    var monatsAnfang = beginn;
                    // Month end is the last day of the starting month, e.g. 2019-02-01 gives
                    // 2019-02-28.
                    var monatsEnde = beginn.AddDays(System.DateTime.DaysInMonth(beginn.Year, beginn.Month) - 1);
                    while (monatsEnde <= endeMax)
                    {
                        result.Add(konto.GetValue(monatsAnfang.ToDateInt() ?? UndefinedDateInt, monatsEnde.ToDateInt() ?? UndefinedDateInt) / HundredFactor ?? 0);
                        monatsAnfang = monatsAnfang.AddMonths(1);
                        monatsEnde = monatsEnde.AddMonths(1);
                        // Snaps to the real month end, because AddMonths on the 30th of one month
                        // does not land on the 31st of the next.
                        monatsEnde = new System.DateTime(monatsEnde.Year, monatsEnde.Month, System.DateTime.DaysInMonth(monatsEnde.Year, monatsEnde.Month));
                    }
                }
            }

            if (result.Count == 0)
            {
                for (var idx = 1; idx <= 12; idx++)
                {
                    result.Add(0);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the current year's months up to the month of the last booking, e.g. 5 values when
        /// the last booking is in the fifth month of the fiscal year.
        /// </summary>
        public List<double> GetPostenIstMonatsWerte(uint postenNr)
        {
            var result = new List<double>();

            var konto = RechnungswesenDataUtils.GetKonto((int)postenNr, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgrammObject, Request);
            if (konto != null)
            {
                var monatsAnfang = RechnungswesenParams.IrwCurrentWjBeginn;
                var monatsEnde = monatsAnfang.AddDays(System.DateTime.DaysInMonth(monatsAnfang.Year, monatsAnfang.Month) - 1);
                // The count is the number of fiscal months from the year start up to the month of
                // the last booking.
                for (var idx = 1; idx <= GetIstMonateAnzahl(); idx++)
                {
                    result.Add(konto.GetValue(monatsAnfang.ToDateInt() ?? UndefinedDateInt, monatsEnde.ToDateInt() ?? UndefinedDateInt) / HundredFactor ?? 0);
                    monatsAnfang = monatsAnfang.AddMonths(1);
                    monatsEnde = monatsEnde.AddMonths(1);
                    monatsEnde = new System.DateTime(monatsEnde.Year, monatsEnde.Month, System.DateTime.DaysInMonth(monatsEnde.Year, monatsEnde.Month));
                }
            }
            if (result.Count == 0)
            {
                for (var idx = 1; idx <= GetIstMonateAnzahl(); idx++)
                {
                    result.Add(0);
                }
            }

            return result;
        }

        private int GetIstMonateAnzahl()
        {
            var beginn = RechnungswesenParams.IrwCurrentWjBeginn;
            var letzte = RechnungswesenParams.CurrentWjLastBuchung;
            return ((letzte.Year - beginn.Year) * 12) + letzte.Month - beginn.Month + 1;
        }

        /// <summary>
        /// Books the projected months after the last booking month. monatsWerte is changed in
        /// place: padded to 12 and then trimmed at the front.
        /// </summary>
        public void SetPostenZielWerte(uint postenNr, double jahresWert, List<double> monatsWerte)
        {
            Guard.ArgumentNotNull(monatsWerte, nameof(monatsWerte));
            var konto = RechnungswesenDataUtils.GetKonto((int)postenNr, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgrammObject, Request);
            if (konto != null)
            {
                // The first booking date is the last day of the month after the last booking, so a
                // last booking in December gives a January date in the next year.
                var naechsterMonat = RechnungswesenParams.CurrentWjLastBuchung.AddMonths(1);
                var year = naechsterMonat.Year;
                var month = naechsterMonat.Month;
                var days = System.DateTime.DaysInMonth(year, month);

                // Padding to 12 keeps RemoveRange in range for any last-booking month from 1 to
                // 12.
                if (monatsWerte.Count < 12)
                {
                    var missingMonths = 12 - monatsWerte.Count;
                    for (var idx = 0; idx < missingMonths; idx++)
                    {
                        monatsWerte.Add(0.0);
                    }
                }

                var datum = new System.DateTime(year, month, days);
                // Removes the months already covered by actual bookings, e.g. a last booking in
                // May leaves seven values for June to December.
                monatsWerte.RemoveRange(0, GetIstMonateAnzahl());
                foreach (var monatsWert in monatsWerte)
                {
                    konto.Buche(new TKontoValue
                    {
                        Datum = datum.ToDateInt() ?? UndefinedDateInt,
                        Saldo = (long)(monatsWert * HundredFactor)
                    });
                    // Moves to the last day of the next month: add a day to reach the first, add a
                    // month, step back a day.
                    datum = datum.AddDays(1).AddMonths(1).SubDays(1);
                }
            }
        }
    }
}
