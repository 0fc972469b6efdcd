using System.Collections.Generic;
using Torderel.Raltevan.Extension;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.BusinessComponents.Prognose.Interface;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Supplies prior-year account totals and holds projected target values per Posten for the
    /// continuation calculation.
    /// </summary>
    public class BerechnungsDatenQuelleFort : IBerechnungsDatenQuelleFort
    {
        /// <summary>
        /// Account values are stored in hundredths; reads divide by this factor and the result is
        /// in whole units.
        /// </summary>
        private const long HundredFactor = 100;

        /// <summary>
        /// Passed to GetValue when a date has no integer form, so the call still receives a date
        /// argument.
        /// </summary>
        private const int UndefinedDateInt = -2004318072;

        public RechnungswesenParams RechnungswesenParams { get; set; }

        public StandardRequest Request { get; set; }

        public IEnumerable<ISteuernZuordnung> SteuernZuordnungen { get; set; }

        public SteuerProgramm SteuerProgrammObject { get; set; }

        /// <summary>
        /// Keyed by Posten number; each key can hold only one target value because Add throws on a
        /// duplicate.
        /// </summary>
        private Dictionary<uint, double> TargetPostenValues { get; set; }

        public BerechnungsDatenQuelleFort()
        {
            TargetPostenValues = new Dictionary<uint, double>();
        }

        /// <summary>
        /// Returns one total per prior year, oldest first; with no account or no prior years it
        /// returns CountVorjahre zeros.
        /// </summary>
        public List<double> GetPostenQuellValues(uint postenNr)
        {
            var result = new List<double>();

            if (RechnungswesenParams.CountVorjahre >= 1)
            {
                var konto = RechnungswesenDataUtils.GetKonto((int)postenNr, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgrammObject, Request);

                if (konto != null)
                {
                    // With CountVorjahre 3 and a year starting 2020-01-01, the range runs from
                    // 2017-01-01 to 2019-12-31, giving three yearly totals.
                    var beginn = RechnungswesenParams.IrwCurrentWjBeginn.SubYears(RechnungswesenParams.CountVorjahre);
                    var ende = RechnungswesenParams.IrwCurrentWjBeginn.SubDays(1);

                    for (var adjustedDate = beginn.AddYears(1).SubDays(1); adjustedDate <= ende; adjustedDate = adjustedDate.AddYears(1))
                    {
                        // A null account value becomes 0, so every year still gets an entry.
                        result.Add(konto.GetValue(beginn.ToDateInt() ?? UndefinedDateInt, adjustedDate.ToDateInt() ?? UndefinedDateInt) / HundredFactor ?? 0);
                        // Both ends advance by one year, so each window stays a full year.
                        beginn = beginn.AddYears(1);
                    }
                }
            }

            if (result.Count == 0)
            {
                for (var idx = 1; idx <= RechnungswesenParams.CountVorjahre; idx++)
                {
                    result.Add(0);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns exactly one value, the stored target or 0; the zero padding below never
        /// runs because the list is never empty there.
        /// </summary>
        public List<double> GetPostenZielValues(uint postenNr, int fortschreibungsPeriode)
        {
            var result = new List<double>();

            var hasValue = TargetPostenValues.TryGetValue(postenNr, out var value);
            result.Add(hasValue ? value : 0);

            if (result.Count == 0)
            {
                for (var i = 0; i < fortschreibungsPeriode; i++)
                {
                    result.Add(0);
                }
            }

            return result;
        }

        /// <summary>
        /// Only period 0 is stored; other periods are dropped. A second call for the same Posten
        /// throws.
        /// </summary>
        public void SetPostenZielValue(uint postenNr, int fortschreibungsPeriode, double value)
        {
            if (fortschreibungsPeriode == 0)
            {
                TargetPostenValues.Add(postenNr, value);
            }
        }
    }
}
