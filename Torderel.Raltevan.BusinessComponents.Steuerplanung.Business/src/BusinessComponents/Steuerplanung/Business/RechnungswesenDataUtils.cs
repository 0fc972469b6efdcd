using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Extension;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Maps tax form line numbers to accounting accounts and their values, and computes quarter-end
    /// dates for tax prepayments.
    /// </summary>
    public static class RechnungswesenDataUtils
    {
        /// <summary>
        /// Returns null if request is null, no mapping matches, the first match has no
        /// PostenDefinition, or no result exists for it. Only the first matching mapping is used,
        /// even when later matches would resolve.
        /// </summary>
        public static Konto GetKonto(int kennziffer, IEnumerable<ISteuernZuordnung> steuernZuordnungen, Bilanzart bilanzart, SteuerProgramm steuerProgramm, StandardRequest request)
        {
            Konto result = null;

            if (request != null)
            {
                IEnumerable<ISteuernZuordnung> zuordnungen;

                //Hauptbilanz/GuV
                if (bilanzart == Bilanzart.Hauptbilanz || bilanzart == Bilanzart.Hüll)
                {
                    // Hauptbilanz and Hüll both read mappings for area 30. A mapping with a null
                    // area matches any balance type.
                    zuordnungen = steuernZuordnungen
                    .Where(steuernZuordnung => steuernZuordnung.SteuerFormularKennziffer == kennziffer
                                                && (steuernZuordnung.Wertabgabebereich == null || steuernZuordnung.Wertabgabebereich == 30) //30: Hauptbilanz und GuV
                                                && steuernZuordnung.Programm == steuerProgramm);
                }
                else //Jahres- oder Bilanztabelle
                {
                    // The area is compared with the enum's numeric value, so Bilanzart values must
                    // equal the area codes.
                    zuordnungen = steuernZuordnungen
                    .Where(steuernZuordnung => steuernZuordnung.SteuerFormularKennziffer == kennziffer
                                                && (steuernZuordnung.Wertabgabebereich == null || steuernZuordnung.Wertabgabebereich == (int)bilanzart)
                                                && steuernZuordnung.Programm == steuerProgramm);
                }

                if (zuordnungen.Any())
                {
                    var posten = zuordnungen.First().PostenDefinition;

                    if (posten != null)
                    {
                        var posID = new PostenId(posten.PostenNr, posten.PostenTyp, posten.PostenSubNr);
                        var kontoResult = request.Results[posID].FirstOrDefault();
                        if (kontoResult != null)
                            result = kontoResult.Konto;
                    }
                }
            }

            return result;
        }


        public static double? GetKontoValue(DateTime periodBeginn, DateTime periodEnd, Konto konto)
        {

            // A null konto gives null. A date that does not convert falls back to a fixed date
            // number.
            long? result = konto?.GetValue(periodBeginn.ToDateInt() ?? -2004318072, periodEnd.ToDateInt() ?? -2004318072);
            var divider = 100;
            // The stored value is scaled down by 100 before it is returned.
            return result == null ? (double?)null : (double)result.Value / divider;
        }

        /// <summary>
        /// Quarters end in February, May, August and November. A December start rolls into next
        /// year's February, e.g. 2023-12-10 gives 2024-02-29, since DaysInMonth handles leap years.
        /// Never returns null.
        /// </summary>
        public static DateTime? GetNextQuartalEndeVorauszGwst(DateTime startQuartal)
        {
            if (startQuartal.Month == 12)
            {
                int year = startQuartal.Year + 1;
                return new DateTime(year, 2, DateTime.DaysInMonth(year, 2));
            }
            if (startQuartal.Month <= 2)
                return new DateTime(startQuartal.Year, 2, DateTime.DaysInMonth(startQuartal.Year, 2));
            if (startQuartal.Month > 2 && startQuartal.Month <= 5)
                return new DateTime(startQuartal.Year, 5, DateTime.DaysInMonth(startQuartal.Year, 5));
            if (startQuartal.Month > 5 && startQuartal.Month <= 8)
                return new DateTime(startQuartal.Year, 8, DateTime.DaysInMonth(startQuartal.Year, 8));
            return new DateTime(startQuartal.Year, 11, DateTime.DaysInMonth(startQuartal.Year, 11));
        }

        /// <summary>
        /// Calendar quarters, e.g. a start in May gives June 30 of the same year. Never returns
        /// null.
        /// </summary>
        public static DateTime? GetNextQuartalEndeVorauszKst(DateTime startQuartal)
        {
            if (startQuartal.Month <= 3)
                return new DateTime(startQuartal.Year, 3, DateTime.DaysInMonth(startQuartal.Year, 3));
            if (startQuartal.Month > 3 && startQuartal.Month <= 6)
                return new DateTime(startQuartal.Year, 6, DateTime.DaysInMonth(startQuartal.Year, 6));
            if (startQuartal.Month > 6 && startQuartal.Month <= 9)
                return new DateTime(startQuartal.Year, 9, DateTime.DaysInMonth(startQuartal.Year, 9));
            return new DateTime(startQuartal.Year, 12, DateTime.DaysInMonth(startQuartal.Year, 12));
        }
    }
}
