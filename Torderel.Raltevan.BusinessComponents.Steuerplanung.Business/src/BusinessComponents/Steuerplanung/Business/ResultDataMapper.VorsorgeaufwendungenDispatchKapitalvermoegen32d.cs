namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    using System;
    using System.Xml.Linq;
    using Torderel.Framework.Diagnostics;
    using Torderel.Raltevan.Extension.Math;
    using Torderel.Raltevan.LegacyInterfaces;
    using Torderel.Raltevan.TaxCalculation;

    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Maps the spouse's advance-payment bases for the following assessment year into the
        /// engine fields. All values are written under Veranlagungszeitraum = currentYear + 1.
        /// </summary>
        public void MapVorauszahlungenFolgendBemessungsgrundlagenEhegatte(
            IResultData resultData, int yearIndex, int currentYear)
        {
            // Prevents currentYear + 1 from overflowing int below.
            Guard.ArgumentMatchesCondition(currentYear < int.MaxValue, nameof(currentYear));

            // Any other result type, or a result with no dictionary, leaves the engine fields
            // untouched and does not throw.
            if (!(resultData is VorauszahlungenFolgendBemessungsgrundlagenResultData voKey)
                || voKey.BemessungsgrundlagenResultDataDictionary == null)
            {
                return;
            }

            // The assessment period is shifted one year ahead because these are advance payments
            // for the year after currentYear.
            var parameter =
                new StandardParams
                {
                    Veranlagungszeitraum = currentYear + 1, TaxPerson = Person.SteuerpflichtigerEhegatte
                };

            var data = voKey.BemessungsgrundlagenResultDataDictionary;

            this.MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
                2295,
                2302,
                2298,
                data,
                parameter,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(2299, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(2307, 2303, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(2312, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(2310, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(2314, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenVerlustruecktragResultData(2079, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenVorsorgeaufwendungenResultData(2285, 2294, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(2306, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerSonderausgabenResultData(2316, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenSonderausgabenResultData(2291, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenAussergewoehnlicheBelastungenResultData(2287, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenEinkommenResultData(2283, 2290, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenHaerteausgleichResultData(2318, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenZuVersteuerndesEinkommenResultData(2322, data, parameter, yearIndex);
            // Reuses fields 2307 and 2314, which the calls for Summe der Einkünfte and
            // Gesamtbetrag also write. The later call wins if both set a value, so keep this
            // order.
            this.MapVorauszahlungenBemessungsgrundlagenBemessungsgrundlagenResultData(2307, 2314, data, parameter, yearIndex);
            this.MapVorauszahlungenBemessungsgrundlagenTariflicheEinkommensteuerResultData(2326, data, parameter, yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenFestzusetzendeEinkommensteuerResultData(
                2332,
                2357,
                2375,
                1912,
                data,
                parameter,
                yearIndex,
                2329,
                2330);

            this.MapVorauszahlungenBemessungsgrundlagenSolidaritaetszuschlagResultData(
                2333,
                2319,
                2335,
                2323,
                data,
                parameter,
                yearIndex,
                null,
                2327,
                2358,
                2334);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerResultData(
                2336,
                2331,
                2324,
                data,
                parameter,
                yearIndex);
        }

        public void MapVorsorgeaufwendungenBemessungsgrundlagen(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgeaufwendungenBemessungsgrundlagen(
                1366,
                1374,
                82,
                137,
                1378,
                1370,
                1371,
                1386,
                1424,
                1376,
                1375,
                1400,
                1401,
                resultData,
                yearIndex);
        }

        public void MapVorsorgeaufwendungenBemessungsgrundlagenEhegatte(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgeaufwendungenBemessungsgrundlagen(
                1983,
                1991,
                136,
                147,
                1995,
                1987,
                1988,
                2003,
                2039,
                1993,
                1992,
                2017,
                2018,
                resultData,
                yearIndex);
        }

        public void MapVorsorgeaufwendungen10Abs3(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgeaufwendungen10Abs3(
                1356,
                1406,
                1402,
                1357,
                1403,
                1358,
                1404,
                1359,
                1405,
                1360,
                1383,
                resultData,
                yearIndex);

            // The taxpayer-only amount is always copied from DVAR 0203 when the result type
            // matches, whatever the Veranlagungsform is.
            if (resultData is Vorsorgeaufwendungen10Abs3ResultData vorsorgeaufwendungen10Abs3)
            {
                var sonstigeVorsorgeaufwendungenNurSonderausgabenabzugSteuerpflichtiger =
                    this.TesterwProvider.LONG_DVAR(0203, yearIndex);

                this.MapToTesterwInt32(
                    sonstigeVorsorgeaufwendungenNurSonderausgabenabzugSteuerpflichtiger,
                    1365,
                    yearIndex);

                // The spouse's amount from DVAR 0629 goes into field 1982 only for joint
                // assessment. In separate assessment that field is left as it was.
                if (vorsorgeaufwendungen10Abs3.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
                {
                    var sonstigeVorsorgeaufwendungenNurSonderausgabenabzugEhepartner =
                        this.TesterwProvider.LONG_DVAR(0629, yearIndex);

                    this.MapToTesterwInt32(
                        sonstigeVorsorgeaufwendungenNurSonderausgabenabzugEhepartner,
                        1982,
                        yearIndex);
                }
            }
        }

        public void MapVorsorgeaufwendungen10Abs3Ehegatte(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgeaufwendungen10Abs3(
                1971,
                2023,
                2019,
                1972,
                2020,
                1976,
                2021,
                1977,
                2022,
                1975,
                2000,
                resultData,
                yearIndex);

            // This variant is for the spouse side, so 0629 is copied to 1982 without checking
            // Veranlagungsform. It still depends on the result having the expected type.
            if (resultData is Vorsorgeaufwendungen10Abs3ResultData)
            {
                var sonstigeVorsorgeaufwendungenNurSonderausgabenabzugEhepartner =
                    this.TesterwProvider.LONG_DVAR(0629, yearIndex);

                this.MapToTesterwInt32(
                    sonstigeVorsorgeaufwendungenNurSonderausgabenabzugEhepartner,
                    1982,
                    yearIndex);
            }
        }

        public void MapVorsorgeaufwendungen10Abs3Abs4(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgeaufwendungen10Abs3Abs4(
                1369,
                1379,
                1367,
                1368,
                1373,
                1372,
                1362,
                resultData,
                yearIndex);

            // Same pattern as 10Abs3: DVAR 0208 is always copied to 1364, and DVAR 0634 goes to
            // 1981 only for joint assessment.
            if (resultData is Vorsorgeaufwendungen10Abs3Abs4ResultData vorsorgeaufwendungen10Abs3Abs4)
            {
                var sonstigeVorsorgeaufwendungenSocheitragssystemSteuerpflichtiger =
                    this.TesterwProvider.LONG_DVAR(0208, yearIndex);

                this.MapToTesterwInt32(
                    sonstigeVorsorgeaufwendungenSocheitragssystemSteuerpflichtiger,
                    1364,
                    yearIndex);

                if (vorsorgeaufwendungen10Abs3Abs4.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
                {
                    var sonstigeVorsorgeaufwendungenSocheitragssystemEhepartner =
                        this.TesterwProvider.LONG_DVAR(0634, yearIndex);

                    this.MapToTesterwInt32(
                        sonstigeVorsorgeaufwendungenSocheitragssystemEhepartner,
                        1981,
                        yearIndex);
                }
            }
        }

        public void MapVorsorgeaufwendungen10Abs3Abs4Ehegatte(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgeaufwendungen10Abs3Abs4(
                1986,
                1996,
                1984,
                1985,
                1990,
                1989,
                1979,
                resultData,
                yearIndex);

            // Unlike the other variants, this runs with no type check. Field 1981 is written from
            // DVAR 0634 even if resultData is null or of another type.
            var sonstigeVorsorgeaufwendungenSocheitragssystemEhepartner =
                this.TesterwProvider.LONG_DVAR(0634, yearIndex);

            this.MapToTesterwInt32(
                sonstigeVorsorgeaufwendungenSocheitragssystemEhepartner,
                1981,
                yearIndex);
        }

        public void MapVorsorgeaufwendungen10Abs3Abs4a(IResultData resultData, int yearIndex)
        {
            // The as-cast yields null for a different result type. The null is passed on as is,
            // and the shared overload has to cope with it.
            var resultDataObject = resultData as Vorsorgeaufwendungen10Abs3Abs4aResultData;

            // The keys are property names of the result object, each mapped to its engine field.
            // They must match those property names exactly, or the value is not mapped.
            var dictionary = new System.Collections.Generic.Dictionary<string, int>
                                 {
                                     { "Hoechstbetrag10Abs3BasisversorgungGekuerzt", 1380 },
                                     { "BemessungsgrundlageErhoehungsbetrag", 1384 },
                                     { "Erhoehungsbetrag", 1381 },
                                     { "Vorsorgeaufwendungen", 1382 }
                                 };

            this.MapVorsorgeaufwendungen10Abs3Abs4a(0204, 1385, dictionary, resultDataObject, yearIndex);
        }

        public void MapVorsorgeaufwendungen10Abs3Abs4aEhegatte(IResultData resultData, int yearIndex)
        {
            var resultDataObject = resultData as Vorsorgeaufwendungen10Abs3Abs4aResultData;

            var dictionary = new System.Collections.Generic.Dictionary<string, int>
                                 {
                                     { "Hoechstbetrag10Abs3BasisversorgungGekuerzt", 1997 },
                                     { "BemessungsgrundlageErhoehungsbetrag", 2001 },
                                     { "Erhoehungsbetrag", 1998 },
                                     { "Vorsorgeaufwendungen", 1999 }
                                 };

            this.MapVorsorgeaufwendungen10Abs3Abs4a(
                0630,
                2002,
                dictionary,
                resultDataObject,
                yearIndex);
        }

        public void MapVorsorgepauschale2002(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgepauschale2002(1361, resultData, yearIndex);
        }

        public void MapVorsorgepauschale2002Ehegatte(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgepauschale2002(1978, resultData, yearIndex);
        }

        public void MapVorsorgepauschale2005(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgepauschale2005(1418, resultData, yearIndex);
        }

        public void MapVorsorgepauschale2005Ehegatte(IResultData resultData, int yearIndex)
        {
            this.MapVorsorgepauschale2005(2034, resultData, yearIndex);
        }

        public void MapZuVersteuerndesEinkommen(IResultData resultData, int yearIndex)
        {
            this.MapZuVersteuerndesEinkommen(1479, 1476, resultData, yearIndex);
        }

        public void MapZuVersteuerndesEinkommenEhegatte(IResultData resultData, int yearIndex)
        {
            this.MapZuVersteuerndesEinkommen(2091, 2088, resultData, yearIndex);
        }

        #region privateMethods

        protected void MapSteuerpflichtiger(
            string key,
            IResultData resultData,
            int currentYear,
            int yearIndex)
        {
            var methodName = GetMethodName(key);

            this.StartMappingForResultData(resultData, currentYear, yearIndex, methodName);
        }

        protected void MapEhegatte(
            string key,
            IResultData resultData,
            int currentYear,
            int yearIndex)
        {
            var methodName = GetMethodNameEhegatte(key);

            this.StartMappingForResultData(resultData, currentYear, yearIndex, methodName);
        }

        protected void StartMappingForResultData(
            IResultData resultData,
            int currentYear,
            int yearIndex,
            string methodName)
        {
            // GetType() resolves against the runtime type, so the lookup can find public methods
            // declared in derived classes. It only matches exact parameter types, so a method
            // taking a concrete result-data type is not found.
            var method = this.GetType().GetMethod(methodName, new[] { typeof(IResultData), typeof(int) });

            // Runs the two-parameter overload (result data, year index) when one exists. When a
            // method of that name takes (IResultData, int) and also (IResultData, int, int), only
            // the two-parameter one is ever called.
            method?.Invoke(this, new object[] { resultData, yearIndex });

            // Falls back to the three-parameter overload, passing yearIndex before currentYear. A
            // method of this shape must take its arguments in that order. An example is
            // MapVorauszahlungenFolgendBemessungsgrundlagenEhegatte(resultData, yearIndex,
            // currentYear).
            if (method == null)
            {
                // If neither overload exists, nothing happens and no error is raised. A result
                // type with no matching Map method is skipped silently, so a renamed mapping
                // method simply stops being called.
                method = this.GetType().GetMethod(methodName, new[] { typeof(IResultData), typeof(int), typeof(int) });

                method?.Invoke(this, new object[] { resultData, yearIndex, currentYear });
            }
        }

        /// <summary>
        /// Turns a type name key into a mapping method name. The key
        /// "X.Y.IKapitalvermoegen2009ResultData" becomes "MapKapitalvermoegen2009". Renaming a
        /// result type or a Map method breaks this pairing without any compile error.
        /// </summary>
        private static string GetMethodName(string key)
        {
            // Only the text after the last dot is used. A key with no dot makes LastIndexOf return
            // -1 and Substring throw. A null key throws before any lookup.
            var className = key.Substring(key.LastIndexOf(".", StringComparison.InvariantCulture))
                .TrimStart('.');
            var methodName = new System.Text.StringBuilder(className);

            // A leading "I" is treated as an interface prefix and removed, and the check is
            // case-sensitive. A class name that really starts with "I", such as "Investment...",
            // would also lose its first letter.
            if (className.StartsWith("I"))
            {
                methodName = methodName.Remove(0, 1);
            }

            // Every occurrence of "ResultData" is removed, not only a suffix.
            methodName = methodName.Replace("ResultData", string.Empty);
            methodName = methodName.Insert(0, "Map");

            return methodName.ToString();
        }

        /// <summary>
        /// The spouse variant uses the same name with "Ehegatte" appended. Each spouse mapping
        /// method must follow exactly that naming for MapEhegatte to reach it.
        /// </summary>
        private static string GetMethodNameEhegatte(string key)
        {
            return GetMethodName(key) + "Ehegatte";
        }

        /// <summary>
        /// Returns the engine flag for the tax-withholding check. 1 means requested. 2 means not
        /// requested, and is also returned when there is no result.
        /// </summary>
        private short MapKapitalvermoegen32dCheckIfSteuereinbehaltspruefung(
            Kapitalvermoegen2009ResultData resultData)
        {
            short value = 2;

            if (resultData == null)
            {
                return value;
            }

            if (resultData.SteuereinbehaltspruefungWirdBeantragt)
            {
                value = 1;
            }

            return value;
        }

        /// <summary>
        /// Writes the settled loss amounts from private sales. The taxpayer's own amounts and the
        /// spouse's amounts are each summed across the "without shares" and "from shares" buckets.
        /// </summary>
        private void MapKapitalvermoegen32dVerlustePrivateVeraeusserungsgeschaefte(
            Kapitalvermoegen2009ResultData resultDataObject,
            int testerwVerrechneterEigenerVerlust,
            int testerwVerrechneterVerlustDesEhegatten,
            int testerwVerbleibenderVerlust,
            int yearIndex)
        {
            var einkuenfte32dAbs3Abs4DetailedResult = resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult;

            if (einkuenfte32dAbs3Abs4DetailedResult != null)
            {
                // Starts at null, not 0, so a missing bucket stays null instead of being written
                // as zero. The field is only set when at least one amount exists, depending on how
                // MapToTesterwInt32 treats null.
                decimal? eigenerVerlust = null;
                var verlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien =
                    einkuenfte32dAbs3Abs4DetailedResult
                        .VerlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien;

                if (verlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien != null)
                {
                    var verlustvortrag = verlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien
                                             .Verlustvortrag;

                    if (verlustvortrag != null)
                    {
                        eigenerVerlust = verlustvortrag.VerrechneterPauschbetrag;
                    }
                }

                var verlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien =
                    einkuenfte32dAbs3Abs4DetailedResult
                        .VerlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien;

                if (verlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien != null)
                {
                    var verlustvortrag = verlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien
                                             .Verlustvortrag;

                    if (verlustvortrag != null)
                    {
                        // Add on a nullable sum adds the second amount to the first. For example,
                        // 100 from "without shares" plus 50 from "from shares" gives 150 in field
                        // testerwVerrechneterEigenerVerlust.
                        eigenerVerlust = eigenerVerlust.Add(verlustvortrag.VerrechneterPauschbetrag);
                    }
                }

                // Written only when the detailed result exists. Otherwise the target field is not
                // touched at all.
                this.MapToTesterwInt32(eigenerVerlust, testerwVerrechneterEigenerVerlust, yearIndex);
            }

            var einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult =
                resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult;

            if (einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult != null)
            {
                decimal? verlustEhepartner = null;

                var verlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien =
                    einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult
                        .VerlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien;

                if (verlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien != null)
                {
                    var verlustvortrag = verlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien
                                             .Verlustvortrag;

                    if (verlustvortrag != null)
                    {
                        verlustEhepartner = verlustvortrag.VerrechneterPauschbetrag;
                    }
                }

                var verlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien =
                    einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult
                        .VerlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien;

                if (verlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien != null)
                {
                    var verlustvortrag = verlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien
                                             .Verlustvortrag;

                    if (verlustvortrag != null)
                    {
                        verlustEhepartner = verlustEhepartner.Add(verlustvortrag.VerrechneterPauschbetrag);
                    }
                }

                this.MapToTesterwInt32(
                    verlustEhepartner,
                    testerwVerrechneterVerlustDesEhegatten,
                    yearIndex);
            }

            // The remaining loss is always written, even when both detailed results are null. This
            // means resultDataObject itself must not be null.
            this.MapToTesterwInt32(
                resultDataObject.VerbleibenderVerlustAusVeraeusserungsgeschaeften,
                testerwVerbleibenderVerlust,
                yearIndex);
        }

        /// <summary>
        /// Share-sale losses: the taxpayer's current-year loss and carried-forward loss go into
        /// separate fields. The spouse's current-year and carried-forward amounts are combined into
        /// one field.
        /// </summary>
        private void MapKapitalvermoegen32dVerlusteAktienveraeusserung(
            Kapitalvermoegen2009ResultData resultDataObject,
            int testerwVerrechneterEigenerLaufenderVerlust,
            int testerwVerrechneterEigenerVerlustvortrag,
            int testerwVerrechneterVerlustEhepartner,
            int testerwVerbleibenderVerlust,
            int yearIndex)
        {
            if (resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult != null)
            {
                if (resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult
                        .VerlusteAusAktienMitGewinnenAusAktien?.LaufenderVerlust != null)
                {
                    // The taxpayer side reads VerrechneterEigenerPauschbetrag, while the spouse
                    // side below reads VerrechneterPauschbetrag. Keep this distinction when adding
                    // buckets.
                    this.MapToTesterwInt32(
                        resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult
                            .VerlusteAusAktienMitGewinnenAusAktien.LaufenderVerlust
                            .VerrechneterEigenerPauschbetrag,
                        testerwVerrechneterEigenerLaufenderVerlust,
                        yearIndex);
                }

                if (resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult
                        .VerlusteAusAktienMitGewinnenAusAktien?.Verlustvortrag != null)
                {
                    this.MapToTesterwInt32(
                        resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult
                            .VerlusteAusAktienMitGewinnenAusAktien.Verlustvortrag
                            .VerrechneterEigenerPauschbetrag,
                        testerwVerrechneterEigenerVerlustvortrag,
                        yearIndex);
                }

                // The spouse offset is only looked at when the taxpayer's own detailed result
                // exists, because it sits inside that null check.
                if (resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult != null)
                {
                    decimal? verlustEhepartner = null;

                    if (resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult
                            .VerlusteAusAktienMitGewinnenAusAktien?.LaufenderVerlust != null)
                    {
                        verlustEhepartner =
                            resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult
                                .VerlusteAusAktienMitGewinnenAusAktien.LaufenderVerlust
                                .VerrechneterPauschbetrag;
                    }

                    if (resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult
                            .VerlusteAusAktienMitGewinnenAusAktien?.Verlustvortrag != null)
                    {
                        verlustEhepartner = verlustEhepartner.Add(
                            resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult
                                .VerlusteAusAktienMitGewinnenAusAktien.Verlustvortrag
                                .VerrechneterPauschbetrag);
                    }

                    this.MapToTesterwInt32(
                        verlustEhepartner,
                        testerwVerrechneterVerlustEhepartner,
                        yearIndex);
                }
            }

            this.MapToTesterwInt32(
                resultDataObject.VerbleibenderVerlustAusAktienveraeusserung,
                testerwVerbleibenderVerlust,
                yearIndex);
        }

        /// <summary>
        /// Sums the taxpayer's own current-year "other" losses across the three buckets: current
        /// capital income, gains from shares, and gains without shares. The result is null if none
        /// of the buckets is present.
        /// </summary>
        private static decimal? MapKapitalvermoegen32dSonstigeVerlusteGetEigenerLaufenderVerlust(
            Einkuenfte32dAbs3Abs4Vz2009ResultData resultData)
        {
            decimal? eigenerLaufenderVerlust = null;

            if (resultData.SonstigeVerlusteMitLaufendenKapitalertraegen?.LaufenderVerlust != null)
            {
                eigenerLaufenderVerlust =
                    resultData.SonstigeVerlusteMitLaufendenKapitalertraegen.LaufenderVerlust
                        .VerrechneterEigenerPauschbetrag;
            }

            if (resultData.SonstigeVerlusteMitGewinnenAusAktien?.LaufenderVerlust != null)
            {
                eigenerLaufenderVerlust = eigenerLaufenderVerlust.Add(
                    resultData.SonstigeVerlusteMitGewinnenAusAktien.LaufenderVerlust
                        .VerrechneterEigenerPauschbetrag);
            }

            if (resultData.SonstigeVerlusteMitGewinnenOhneAktien?.LaufenderVerlust != null)
            {
                eigenerLaufenderVerlust = eigenerLaufenderVerlust.Add(
                    resultData.SonstigeVerlusteMitGewinnenOhneAktien.LaufenderVerlust
                        .VerrechneterEigenerPauschbetrag);
            }

            return eigenerLaufenderVerlust;
        }

        private static decimal? MapKapitalvermoegen32dSonstigeVerlusteGetEigenerVerlustvortrag(
            Einkuenfte32dAbs3Abs4Vz2009ResultData resultData)
        {
            decimal? eigenerVerlustvortrag = null;

            if (resultData.SonstigeVerlusteMitLaufendenKapitalertraegen?.Verlustvortrag != null)
            {
                eigenerVerlustvortrag = resultData.SonstigeVerlusteMitLaufendenKapitalertraegen.Verlustvortrag
                    .VerrechneterEigenerPauschbetrag;
            }

            if (resultData.SonstigeVerlusteMitGewinnenAusAktien?.Verlustvortrag != null)
            {
                eigenerVerlustvortrag = eigenerVerlustvortrag.Add(
                    resultData.SonstigeVerlusteMitGewinnenAusAktien.Verlustvortrag
                        .VerrechneterEigenerPauschbetrag);
            }

            if (resultData.SonstigeVerlusteMitGewinnenOhneAktien?.Verlustvortrag != null)
            {
                eigenerVerlustvortrag = eigenerVerlustvortrag.Add(
                    resultData.SonstigeVerlusteMitGewinnenOhneAktien.Verlustvortrag
                        .VerrechneterEigenerPauschbetrag);
            }

            return eigenerVerlustvortrag;
        }

        /// <summary>
        /// Same three-bucket sum as above, but it takes the offset amount without the "Eigener"
        /// qualifier. It is used for the spouse offset.
        /// </summary>
        private static decimal? MapKapitalvermoegen32dSonstigeVerlusteGetLaufenderVerlust(
            Einkuenfte32dAbs3Abs4Vz2009ResultData resultData)
        {
            decimal? laufenderVerlust = null;

            if (resultData.SonstigeVerlusteMitLaufendenKapitalertraegen?.LaufenderVerlust != null)
            {
                laufenderVerlust = resultData.SonstigeVerlusteMitLaufendenKapitalertraegen.LaufenderVerlust
                    .VerrechneterPauschbetrag;
            }

            if (resultData.SonstigeVerlusteMitGewinnenAusAktien?.LaufenderVerlust != null)
            {
                laufenderVerlust = laufenderVerlust.Add(
                    resultData.SonstigeVerlusteMitGewinnenAusAktien.LaufenderVerlust.VerrechneterPauschbetrag);
            }

            if (resultData.SonstigeVerlusteMitGewinnenOhneAktien?.LaufenderVerlust != null)
            {
                laufenderVerlust = laufenderVerlust.Add(
                    resultData.SonstigeVerlusteMitGewinnenOhneAktien.LaufenderVerlust.VerrechneterPauschbetrag);
            }

            return laufenderVerlust;
        }

        private static decimal? MapKapitalvermoegen32dSonstigeVerlusteGetVerlustvortrag(
            Einkuenfte32dAbs3Abs4Vz2009ResultData resultData)
        {
            decimal? verlustvortrag = null;

            if (resultData.SonstigeVerlusteMitLaufendenKapitalertraegen?.Verlustvortrag != null)
            {
                verlustvortrag = resultData.SonstigeVerlusteMitLaufendenKapitalertraegen.Verlustvortrag
                    .VerrechneterPauschbetrag;
            }

            if (resultData.SonstigeVerlusteMitGewinnenAusAktien?.Verlustvortrag != null)
            {
                verlustvortrag = verlustvortrag.Add(
                    resultData.SonstigeVerlusteMitGewinnenAusAktien.Verlustvortrag.VerrechneterPauschbetrag);
            }

            if (resultData.SonstigeVerlusteMitGewinnenOhneAktien?.Verlustvortrag != null)
            {
                verlustvortrag = verlustvortrag.Add(
                    resultData.SonstigeVerlusteMitGewinnenOhneAktien.Verlustvortrag.VerrechneterPauschbetrag);
            }

            return verlustvortrag;
        }

        /// <summary>
        /// Other losses: the taxpayer's own current-year and carried-forward totals are written
        /// separately. The spouse's current-year and carried-forward totals are added together into
        /// one field.
        /// </summary>
        private void MapKapitalvermoegen32dSonstigeVerluste(
            Kapitalvermoegen2009ResultData resultDataObject,
            int testerwVerrechneterEigenerLaufenderVerlust,
            int testerwVerrechneterEigenerVerlustvortrag,
            int testerwVerrechneterVerlustEhepartner,
            int testerwVerbleibenderVerlust,
            int yearIndex)
        {
            if (resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult != null)
            {
                var eigenerLaufenderVerlust = MapKapitalvermoegen32dSonstigeVerlusteGetEigenerLaufenderVerlust(
                    resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult);

                this.MapToTesterwInt32(
                    eigenerLaufenderVerlust,
                    testerwVerrechneterEigenerLaufenderVerlust,
                    yearIndex);

                var eigenerVerlustvortrag = MapKapitalvermoegen32dSonstigeVerlusteGetEigenerVerlustvortrag(
                    resultDataObject.Einkuenfte32dAbs3Abs4DetailedResult);

                this.MapToTesterwInt32(
                    eigenerVerlustvortrag,
                    testerwVerrechneterEigenerVerlustvortrag,
                    yearIndex);

                if (resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult != null)
                {
                    var verlustEhepartnerLaufenderVerlust =
                        MapKapitalvermoegen32dSonstigeVerlusteGetLaufenderVerlust(
                            resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult);

                    var verlustEhepartnerVerlustvortrag =
                        MapKapitalvermoegen32dSonstigeVerlusteGetVerlustvortrag(
                            resultDataObject.Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult);

                    // Adds up two nullable totals. For example, a current-year total of 200 and a
                    // carried-forward total of 300 give 500 in field
                    // testerwVerrechneterVerlustEhepartner.
                    var verlustEhepartner = verlustEhepartnerLaufenderVerlust.Add(
                        verlustEhepartnerVerlustvortrag);

                    this.MapToTesterwInt32(
                        verlustEhepartner,
                        testerwVerrechneterVerlustEhepartner,
                        yearIndex);
                }
            }

            // As in the other loss mappers, the remaining loss is written even without detailed
            // results.
            this.MapToTesterwInt32(
                resultDataObject.VerbleibenderSonstigerVerlust,
                testerwVerbleibenderVerlust,
                yearIndex);
        }
        #endregion
    }
}
