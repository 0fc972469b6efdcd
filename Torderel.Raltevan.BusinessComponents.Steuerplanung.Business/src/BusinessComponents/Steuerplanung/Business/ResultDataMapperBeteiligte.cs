using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Mappingklasse, welches Ergebnisse aus der RaltevanCore in T1Erw für Beteiligte rüber mapped 
    /// </summary>
    public class ResultDataMapperBeteiligte : TesterwMapperBase
    {

        /// <summary>
        /// Container, in dem Informationen gesammelt werden, welche Steuerberechnungsergebnisse
        /// es gibt. Der Container ist default null, er muss also bei der Nutzung vorher vom Aufrufer
        /// gesetzt worden sein.
        /// </summary>
        private DataContainerDictionary ResultsDictionary { get; set; }

        /// <summary>
        /// Leaves ResultsDictionary null, so MapResultsGesamtsteuerbelastung fails its guard until
        /// a container is supplied; ResetResultsGesamtsteuerbelastung does not need it.
        /// </summary>
        public ResultDataMapperBeteiligte(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung) : base(testerwProvider, raltevanLegacyAnwendung)
        { }

        public ResultDataMapperBeteiligte(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung, DataContainerDictionary resultsDictionary) : base(testerwProvider, raltevanLegacyAnwendung)
        {
            ResultsDictionary = resultsDictionary;
        }
        /// <summary>
        /// Writes one rounded total tax per year into row 26 + beteiligterIndex (positions 0 to
        /// countZeitraum - 1) and the overall total into row 15 + beteiligterIndex, position 0.
        /// </summary>
        public void MapResultsGesamtsteuerbelastung(int beteiligterIndex, int countZeitraum)
        {
            Guard.MemberNotNull(TesterwProvider, nameof(TesterwProvider));
            Guard.MemberNotNull(ResultsDictionary, nameof(ResultsDictionary));
            // Both guards keep 15 + beteiligterIndex and 26 + beteiligterIndex from overflowing
            // int; the second is the stricter one and implies the first.
            Guard.ArgumentMatchesCondition(beteiligterIndex < int.MaxValue - 15, nameof(beteiligterIndex));
            Guard.ArgumentMatchesCondition(beteiligterIndex < int.MaxValue - 26, nameof(beteiligterIndex));

            // A fresh instance is never null, so the null branch in
            // MapResultValueGesamtsteuerZeitraum is not reached from here.
            var standardParams = new StandardParams();
            // The start year comes from store value 111, position 0; if it is absent the default 0
            // is used, so the years would run from 0 upward.
            short aktuellesJahr = TesterwProvider.INT_DVAR(111, 0).GetValueOrDefault();
            for (var i = 0; i < countZeitraum; i++)
            {
                // Example: start year 2020 with countZeitraum 3 maps years 2020, 2021 and 2022 to
                // positions 0, 1 and 2.
                var currentYear = aktuellesJahr + i;
                MapResultValueGesamtsteuerZeitraum(currentYear, i, 26 + beteiligterIndex, standardParams);
            }
            // The overall total is written after the yearly loop; a countZeitraum of zero or less
            // writes no yearly values but still writes the overall total.
            MapResultValueGesamtsteuer(15 + beteiligterIndex);
        }
        
        /// <summary>
        /// Mirrors MapResultsGesamtsteuerbelastung by writing null to the same rows and positions,
        /// so the bounds guards must stay identical in both methods.
        /// </summary>
        public void ResetResultsGesamtsteuerbelastung(int beteiligterIndex, int countZeitraum)
        {
            Guard.MemberNotNull(TesterwProvider, nameof(TesterwProvider));
            Guard.ArgumentMatchesCondition(beteiligterIndex < int.MaxValue - 15, nameof(beteiligterIndex));
            Guard.ArgumentMatchesCondition(beteiligterIndex < int.MaxValue - 26, nameof(beteiligterIndex));

            for (var i = 0; i < countZeitraum; i++)
            {
                TesterwProvider.LONG_DVAR(26 + beteiligterIndex, i, null);
            }
            TesterwProvider.LONG_DVAR(15 + beteiligterIndex, 0, null);
        }

        /// <summary>
        /// A missing StandardParams writes null instead of a value, so a stale yearly result never
        /// remains at that position.
        /// </summary>
        private void MapResultValueGesamtsteuerZeitraum(int currentYear, int yearIndex, int testerwIndex, StandardParams standardParams)
        {
            if (standardParams != null)
            {
                var result = GetGesamtsteuerZeitraum(currentYear, standardParams);
                // Rounds to whole units before converting to int; a null result becomes 0 through
                // Convert.ToInt32, and a total beyond the int range throws OverflowException.
                TesterwProvider.LONG_DVAR(testerwIndex, yearIndex, Convert.ToInt32(RaltevanMath.RoundCommercial(result, 0), CultureInfo.InvariantCulture));
            }
            else
            {
                TesterwProvider.LONG_DVAR(testerwIndex, yearIndex, null);
            }
        }

        private void MapResultValueGesamtsteuer(int testerwIndex)
        {
            var result = GetGesamtsteuer();
            // The same rounding and conversion as for the yearly values: a missing overall total
            // is stored as 0, not null.
            TesterwProvider.LONG_DVAR(testerwIndex, 0, Convert.ToInt32(RaltevanMath.RoundCommercial(result, 0), CultureInfo.InvariantCulture));
        }

        private decimal? GetGesamtsteuerZeitraum(int currentYear, StandardParams standardParams)
        {
            // The return value of TryGetSingleValueOfYear is ignored; a failed lookup leaves
            // dataContainer null and the method returns null.
            ResultsDictionary.TryGetSingleValueOfYear(standardParams, currentYear, typeof(Torderel.Raltevan.TaxCalculation.UebersichtVeranlagungszeitraumResultData).FullName, out var dataContainer);
            return (dataContainer as UebersichtVeranlagungszeitraumResultData)?.Summe?.Steuerbelastung?.Gesamtsteuer;
        }

        private decimal? GetGesamtsteuer()
        {
            // The container list is keyed by the full type name; only its first entry is read, and
            // an empty list yields null.
            ResultsDictionary.TryGetValue(typeof(UebersichtVeranlagungszeitraeumeResultData).FullName, out var containers);
            return containers != null ? 
                    (containers?.FirstOrDefault() as UebersichtVeranlagungszeitraeumeResultData)?.Summe?.Steuerbelastung?.Gesamtsteuer : null;
        }

    }

}
