    using System.Collections.Generic;
    using System.Linq;
    using Torderel.Framework.Diagnostics;
    using Torderel.Raltevan.LegacyInterfaces;
    using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    // ReSharper disable InconsistentNaming
    /// <summary>
    /// The class which maps the ResultData from the TaxCalculation to Testerw.
    /// </summary>
    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Maps the Thesaurierungsbeguenstigung Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Thesaurierungsbeguenstigung Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapThesaurierungsbeguenstigungOb(IResultData resultData, int yearIndex)
        {
            // Every mapper takes the general IResultData and casts it with "as". A result of a
            // different type leaves the fields for this year untouched instead of throwing.
            var tbResultData = resultData as ThesaurierungsbeguenstigungObResultData;

            if (tbResultData == null)
            {
                return;
            }

            // The target numbers are field numbers in the legacy program. The write order follows
            // the fields of the old form, not their numeric order, so moving lines changes nothing
            // in the output.
            MapToTesterwDouble(tbResultData.NachversteuerungsbetragEndeVz, 56, yearIndex);
            MapToTesterwDouble(tbResultData.BegrenzterBeguenstigungsbetrag, 53, yearIndex);
            MapToTesterwDouble(tbResultData.GesamtsteuerAufBegrenztenBeguenstigungsbetrag, 54, yearIndex);
            MapToTesterwDouble(tbResultData.NachversteuerungsbetragBeginnVz, 51, yearIndex);
            MapToTesterwDouble(tbResultData.NachversteuerungsbetragLaufenderVz, 57, yearIndex);

            // The bounded amount is read once and written to both 58 and 55. The two fields must
            // always hold the same value, so a change to one write must be made to the other.
            var nachsteuerungsBetrag = tbResultData.BegrenzterNachversteuerungsbetrag;
            MapToTesterwDouble(nachsteuerungsBetrag, 58, yearIndex);
            MapToTesterwDouble(nachsteuerungsBetrag, 55, yearIndex);
            MapToTesterwDouble(tbResultData.SelbstermittelteAenderungNachversteuerungsbetrag, 52, yearIndex);

            // The plain field writes above always run. Only the legacy action needs a running
            // legacy application, and without one the method returns after the fields are filled.
            if (RaltevanLegacyAnwendung == null)
            {
                return;
            }

            // The year index is set as a legacy variable before the action is fired. The order
            // matters, because the action is triggered after this write and presumably reads that
            // variable.
            this.TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
            // A person other than Person1 or Person2 writes the year variable but triggers no
            // action.
            switch (tbResultData.StandardData.TaxPerson)
            {
                // person
                case Person.Person1:
                    // The action argument packs the income type and the object id into one number,
                    // as Einkunftsart * 100 + ObjectId. For example, type 2 and object 7 give 207.
                    // A missing object id counts as 0. The packing only stays unambiguous while
                    // the object id is below 100.
                    this.RaltevanLegacyAnwendung.ANW_aktion(70003, (tbResultData.Einkunftsart * 100) + (tbResultData.StandardData.ObjectId ?? 0), null);

                    break;

                case Person.Person2:
                    // This branch does the same as the Person1 branch but uses action 70004 for
                    // the second spouse.
                    this.RaltevanLegacyAnwendung.ANW_aktion(70004, (tbResultData.Einkunftsart * 100) + (tbResultData.StandardData.ObjectId ?? 0), null);
                    break;
            }
        }

        /// <summary>
        /// This method has the same body as the Person1 mapping. The spouse is told apart by
        /// StandardData.TaxPerson inside the result, not by separate field numbers.
        /// </summary>
        public void MapThesaurierungsbeguenstigungObEhegatte(IResultData resultData, int yearIndex)
        {
            MapThesaurierungsbeguenstigungOb(resultData, yearIndex);
        }

        /// <summary>
        /// Maps the DatatableRow of Übersicht Veranlagungszeitraum.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Übersicht Veranlagungszeitraum infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapUebersichtVeranlagungszeitraum(IResultData resultData, int yearIndex)
        {
            var uVResultData = resultData as UebersichtVeranlagungszeitraumResultData;

            // Without a sum row nothing is written, not even the payment balances.
            if (uVResultData?.Summe == null)
            {
                return;
            }

            this.MapToTesterwInt32(uVResultData.Summe.ZahlungssaldoEinkommensteuer, 1609, yearIndex);
            this.MapToTesterwInt32(uVResultData.Summe.ZahlungssaldoSolidaritaetszuschlag, 1633, yearIndex);
            this.MapToTesterwInt32(uVResultData.Summe.ZahlungssaldoKirchensteuer, 1618, yearIndex);
            this.MapToTesterwInt32(uVResultData.Summe.Zahlungssaldo, 1610, yearIndex);

            // The payment balances above are kept even when the tax burden block is missing. Only
            // the burden fields are then left unwritten.
            if (uVResultData.Summe.Steuerbelastung == null)
            {
                return;
            }

            var sB = uVResultData.Summe.Steuerbelastung;
            this.MapToTesterwInt32(sB.Einkommensteuer, 1532, yearIndex);
            this.MapToTesterwInt32(sB.Solidaritaetszuschlag, 1570, yearIndex);
            this.MapToTesterwInt32(sB.Kirchensteuer, 1562, yearIndex);
            this.MapToTesterwInt32(sB.Gesamtsteuer, 1530, yearIndex);
            this.MapToTesterwInt32(sB.GesamtsteuerbelastungNichtErklaerteKapitalertraege, 1534, yearIndex);
            this.MapToTesterwInt32(sB.GesamtsteuerbelastungInklusiveNichtErklaerteKapitalertraege, 1527, yearIndex);
        }

        /// <summary>
        /// Maps the DatatableRow of Übersicht Veranlagungszeitraeume.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Übersicht Veranlagungszeitraeume infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapUebersichtVeranlagungszeitraeume(IResultData resultData, int yearIndex)
        {
            var uVResultData = resultData as UebersichtVeranlagungszeitraeumeResultData;

            // This method maps the overview across all assessment periods. It writes the same
            // burden values as the single-period overview, but to its own set of fields. A missing
            // sum or burden leaves them all unwritten.
            if (uVResultData?.Summe?.Steuerbelastung == null)
            {
                return;
            }

            var sB = uVResultData.Summe.Steuerbelastung;
            this.MapToTesterwInt32(sB.Einkommensteuer, 1550, yearIndex);
            this.MapToTesterwInt32(sB.Solidaritaetszuschlag, 1576, yearIndex);
            this.MapToTesterwInt32(sB.Kirchensteuer, 1567, yearIndex);
            this.MapToTesterwInt32(sB.Gesamtsteuer, 1526, yearIndex);
            this.MapToTesterwInt32(sB.GesamtsteuerbelastungNichtErklaerteKapitalertraege, 1535, yearIndex);
            this.MapToTesterwInt32(sB.GesamtsteuerbelastungInklusiveNichtErklaerteKapitalertraege, 1533, yearIndex);
        }

        /// <summary>
        /// Maps the Veraeusserungsgewinn par 16 gewerbebetrieb Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Veraeusserungsgewinn par 16 gewerbebetrieb Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVeraeusserungsgewinnPar16GewerbebetriebOb(IResultData resultData, int yearIndex)
        {
            // The six field numbers go to a shared helper. Each Ehegatte variant passes the same
            // helper its own block of fields for the second spouse, and the two sets must keep the
            // same order of meaning.
            MapVeraeusserungsgewinnPar16GewerbebetriebOb(1315, 1317, 1316, 1323, 1327, 1333, resultData, yearIndex);
        }

        public void MapVeraeusserungsgewinnPar16GewerbebetriebObEhegatte(IResultData resultData, int yearIndex)
        {
            MapVeraeusserungsgewinnPar16GewerbebetriebOb(1942, 1944, 1943, 1950, 1954, 1960, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the Veraeusserungsgewinn Paragraph 17 Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Veraeusserungsgewinn Paragraph 17 Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVeraeusserungsgewinnParagraph17Ob(IResultData resultData, int yearIndex)
        {
            // This mapper takes four target fields. The spouse variant below mirrors the same
            // order.
            MapVeraeusserungsgewinnParagraph17Ob(1318, 1319, 1324, 1326, resultData, yearIndex);
        }

        public void MapVeraeusserungsgewinnParagraph17ObEhegatte(IResultData resultData, int yearIndex)
        {
            MapVeraeusserungsgewinnParagraph17Ob(1945, 1946, 1951, 1953, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the Veraeusserungsgewinn par 16 selbstaendig Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Veraeusserungsgewinn par 16 selbstaendig Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVeraeusserungsgewinnPar16SelbstaendigOb(IResultData resultData, int yearIndex)
        {
            MapVeraeusserungsgewinnPar16SelbstaendigOb(1320, 1322, 1321, 1325, 1328, 1334, resultData, yearIndex);
        }

        public void MapVeraeusserungsgewinnPar16SelbstaendigObEhegatte(IResultData resultData, int yearIndex)
        {
            MapVeraeusserungsgewinnPar16SelbstaendigOb(1947, 1949, 1948, 1952, 1955, 1961, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the DatatableRow of Verlustabzug.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Verlustabzug infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVerlustabzug(IResultData resultData, int yearIndex)
        {
            // Field 1467 is for the first spouse and 2080 for the second. The helper is the same
            // for both.
            MapVerlustabzug(1467, resultData, yearIndex);
        }

        public void MapVerlustabzugEhegatte(IResultData resultData, int yearIndex)
        {
            MapVerlustabzug(2080, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the DatatableRow of Vermietung Verpachtung Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vermietung Verpachtung Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVermietungVerpachtung(IResultData resultData, int yearIndex)
        {
            MapVermietungVerpachtung(1270, resultData, yearIndex);
        }

        public void MapVermietungVerpachtungEhegatte(IResultData resultData, int yearIndex)
        {
            MapVermietungVerpachtung(1283, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the DatatableRow of Vermietung Verpachtung Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vermietung Verpachtung Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVermietungVerpachtungOb(IResultData resultData, int yearIndex)
        {
            // The ten numbered surplus fields stand for rental objects 1 to 10. The Iman field is
            // a separate target alongside them.
            var mapParams = new MapVermietungVerpachtungObResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwUeberschussVuV1 = 1271,
                TesterwUeberschussVuV2 = 1272,
                TesterwUeberschussVuV3 = 1273,
                TesterwUeberschussVuV4 = 1274,
                TesterwUeberschussVuV5 = 1275,
                TesterwUeberschussVuV6 = 1276,
                TesterwUeberschussVuV7 = 1277,
                TesterwUeberschussVuV8 = 1278,
                TesterwUeberschussVuV9 = 1279,
                TesterwUeberschussVuV10 = 1280,
                TesterwUeberschussVuVIman = 1075
            };
            // The shared helper runs first and does its own type check. The extra per-object write
            // below follows only for the first spouse.
            this.MapVermietungVerpachtungOb(mapParams);

            var vuVResultData = resultData as VermietungVerpachtungObResultData;

            if (vuVResultData == null)
            {
                return;
            }

            // Each object's surplus is also copied to a second, object-specific field.
            var ueberschuss = vuVResultData.Ueberschuss;
            int? targetField = null;

            // ObjectId picks the field. Objects 1 to 5 go to 474 to 494 in steps of 5, and objects
            // 6 to 10 go to 834 to 838 in steps of 1. Any other id, including null, leaves
            // targetField null and skips the write.
            switch (vuVResultData.StandardData.ObjectId)
            {
                case 1:
                    targetField = 474;
                    break;
                case 2:
                    targetField = 479;
                    break;
                case 3:
                    targetField = 484;
                    break;
                case 4:
                    targetField = 489;
                    break;
                case 5:
                    targetField = 494;
                    break;
                case 6:
                    targetField = 834;
                    break;
                case 7:
                    targetField = 835;
                    break;
                case 8:
                    targetField = 836;
                    break;
                case 9:
                    targetField = 837;
                    break;
                case 10:
                    targetField = 838;
                    break;
            }

            // A null target means the object id fell outside 1 to 10, so nothing is written.
            if (targetField != null)
            {
                MapToTesterwInt32(ueberschuss, targetField.GetValueOrDefault(), yearIndex);
            }
        }

        /// <summary>
        /// Unlike the first spouse, the second spouse gets no object-specific extra field. Only the
        /// shared helper runs.
        /// </summary>
        public void MapVermietungVerpachtungObEhegatte(IResultData resultData, int yearIndex)
        {
            var mapParams = new MapVermietungVerpachtungObResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwUeberschussVuV1 = 1284,
                TesterwUeberschussVuV2 = 1285,
                TesterwUeberschussVuV3 = 1286,
                TesterwUeberschussVuV4 = 1287,
                TesterwUeberschussVuV5 = 1288,
                TesterwUeberschussVuV6 = 1289,
                TesterwUeberschussVuV7 = 1290,
                TesterwUeberschussVuV8 = 1291,
                TesterwUeberschussVuV9 = 1292,
                TesterwUeberschussVuV10 = 1293,
                TesterwUeberschussVuVIman = 1077
            };
            this.MapVermietungVerpachtungOb(mapParams);
        }

        /// <summary>
        /// Maps the DatatableRow of Versorgungsfreibetrag.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Versorgungsfreibetrag infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVersorgungsfreibetrag(IResultData resultData, int yearIndex)
        {
            MapVersorgungsfreibetrag(1184, resultData, yearIndex);
        }

        public void MapVersorgungsfreibetragEhegatte(IResultData resultData, int yearIndex)
        {
            MapVersorgungsfreibetrag(1854, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the Versorgungsfreibetrag Aufteilung.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Versorgungsfreibetrag Aufteilung infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVersorgungsfreibetragAufteilung(IResultData resultData, int yearIndex)
        {
            // The first number is the field for the spouse's own share and the second is the field
            // for the split. The spouse variant swaps in fields 1192 and 1926.
            MapVersorgungsfreibetragAufteilung(1185, 1296, resultData, yearIndex);
        }

        public void MapVersorgungsfreibetragAufteilungEhegatte(IResultData resultData, int yearIndex)
        {
            MapVersorgungsfreibetragAufteilung(1192, 1926, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the Vollverzinsung Ob.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vollverzinsung Ob infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVollverzinsungOb(IResultData resultData, int yearIndex)
        {
            // Field 131 is passed for both spouses. Both writes land in that field, so the spouse
            // that is mapped last decides its value.
            MapVollverzinsung(124, 423, 131, 130, resultData, yearIndex);
        }

        public void MapVollverzinsungObEhegatte(IResultData resultData, int yearIndex)
        {
            MapVollverzinsung(140, 431, 131, 141, resultData, yearIndex);
        }

        /// <summary>
        /// Maps the Vorauszahlungen Aktuell.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vorauszahlungen Aktuell infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVorauszahlungenAktuell(IResultData resultData, int yearIndex)
        {
            // The thirty-one field numbers are positional. Their order must match the parameter
            // order of the shared overload exactly, because shifting one entry moves every later
            // value into the wrong field.
            this.MapVorauszahlungenAktuell(
                resultData,
                yearIndex,
                1654,
                1655,
                1656,
                1639,
                1640,
                1641,
                1642,
                1669,
                1647,
                1648,
                1649,
                1650,
                1670,
                1643,
                1644,
                1645,
                1646,
                1671,
                1651,
                1652,
                1653,
                1663,
                1664,
                1665,
                1666,
                1660,
                1661,
                1662,
                1171,
                1172,
                1173);
        }

        public void MapVorauszahlungenAktuellEhegatte(IResultData resultData, int yearIndex)
        {
            // This call uses the same position scheme as the first spouse's call, with the second
            // spouse's field block.
            this.MapVorauszahlungenAktuell(
                resultData,
                yearIndex,
                2240,
                2241,
                2242,
                2225,
                2226,
                2227,
                2228,
                2255,
                2233,
                2234,
                2235,
                2236,
                2256,
                2229,
                2230,
                2231,
                2232,
                2257,
                2237,
                2238,
                2239,
                2249,
                2250,
                2251,
                2252,
                2246,
                2247,
                2248,
                1848,
                1849,
                1850);
        }

        /// <summary>
        /// Maps the Vorauszahlungen aktuell Bemessungsgrundlagen.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vorauszahlungen infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        /// <param name="currentYear">The current year.</param>
        public void MapVorauszahlungenAktuellBemessungsgrundlagen(IResultData resultData, int yearIndex, int currentYear)
        {
            var result = resultData as VorauszahlungenAktuellBemessungsgrundlagenResultData;
            // A result without a dictionary writes nothing for either spouse.
            if (result?.BemessungsgrundlagenResultDataDictionary == null)
            {
                return;
            }

            // The current prepayments apply to the current year, so the lookup uses currentYear
            // unchanged. The folgend variant uses currentYear + 1.
            var stdParams = new StandardParams
            {
                Veranlagungszeitraum = currentYear,
                TaxPerson = Person.Person1
            };

            var dictionary = result.BemessungsgrundlagenResultDataDictionary;

            this.MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
                1751,
                1756,
                1752,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(
                1755,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(
                1760,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(
                1763,
                1759,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(
                1766,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(
                1764,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(
                1768,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVorsorgeaufwendungenResultData(
                1741,
                1774,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerSonderausgabenResultData(
                1748,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSonderausgabenResultData(
                1747,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAussergewoehnlicheBelastungenResultData(
                1743,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenEinkommenResultData(
                1739,
                1744,
                dictionary,
                stdParams,
                yearIndex);

            // The corrected taxable income goes to 1779. The solidarity surcharge call below
            // passes 1779 as well, so both write to the same field and the later call takes
            // effect.
            this.MapVorauszahlungenBemessungsgrundlagenZuVersteuerndesEinkommenResultData(
                1784,
                dictionary,
                stdParams,
                yearIndex,
                taxableIncomeAfterCorrectionItem: 1779);

            this.MapVorauszahlungenBemessungsgrundlagenBemessungsgrundlagenResultData(
                1773,
                1771,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenTariflicheEinkommensteuerResultData(
                1787,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenFestzusetzendeEinkommensteuerResultData(
                1539,
                1822,
                1839,
                1264,
                dictionary,
                stdParams,
                yearIndex);

            // Field 1542 is shared with the church tax call below, which passes it as its last
            // argument.
            this.MapVorauszahlungenBemessungsgrundlagenSolidaritaetszuschlagResultData(
                1569,
                1779,
                1572,
                1542,
                dictionary,
                stdParams,
                yearIndex,
                basisFreigrenzeAlternativePAP: 128);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerResultData(
                1563,
                1548,
                1546,
                dictionary,
                stdParams,
                yearIndex,
                1542);

            // For joint assessment, the first spouse's mapping also fills the second spouse's
            // income block. Everything from pension provisions onward is joint and is mapped only
            // once.
            if (result.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
            {
                // The parameters are cloned so that the second spouse's lookups do not change
                // stdParams. That matters if stdParams is used again after this branch.
                var stdParamsCloned = (StandardParams)stdParams.Clone();
                stdParamsCloned.TaxPerson = Person.Person2;

                this.MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
                    2296,
                    2301,
                    2297,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(
                    2300,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(
                    2305,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(
                    2308,
                    2304,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);
                this.MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(
                    2311,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(
                    2309,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(
                    2313,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);
            }
        }

        /// <summary>
        /// Maps the Vorauszahlungen aktuell Bemessungsgrundlagen.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vorauszahlungen infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        /// <param name="currentYear">The current year.</param>
        public void MapVorauszahlungenAktuellBemessungsgrundlagenEhegatte(IResultData resultData, int yearIndex, int currentYear)
        {
            // This method is used for the second spouse under separate assessment. It maps the
            // full set of fields for Person2, including the ones that joint assessment maps only
            // once under Person1.
            var result = resultData as VorauszahlungenAktuellBemessungsgrundlagenResultData;
            if (result?.BemessungsgrundlagenResultDataDictionary == null)
            {
                return;
            }

            var stdParams = new StandardParams
            {
                Veranlagungszeitraum = currentYear,
                TaxPerson = Person.Person2
            };

            var dictionary = result.BemessungsgrundlagenResultDataDictionary;

            this.MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
                2296,
                2301,
                2297,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(
                2300,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(
                2305,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(
                2308,
                2304,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(
                2311,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(
                2309,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(
                2313,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVorsorgeaufwendungenResultData(
                2286,
                2315,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerSonderausgabenResultData(
                2293,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSonderausgabenResultData(
                2292,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAussergewoehnlicheBelastungenResultData(
                2288,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenEinkommenResultData(
                2284,
                2289,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenZuVersteuerndesEinkommenResultData(
                2325,
                dictionary,
                stdParams,
                yearIndex,
                taxableIncomeAfterCorrectionItem: 2320);

            // Fields 2308 and 2313 were already written above by the sum-of-income and
            // Gesamtbetrag calls. This call writes to them again, and the later write takes
            // effect.
            this.MapVorauszahlungenBemessungsgrundlagenBemessungsgrundlagenResultData(
                2308,
                2313,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenTariflicheEinkommensteuerResultData(
                2328,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenFestzusetzendeEinkommensteuerResultData(
                2144,
                2359,
                2376,
                1917,
                dictionary,
                stdParams,
                yearIndex);

            // The optional Freigrenze field is not passed for the second spouse.
            this.MapVorauszahlungenBemessungsgrundlagenSolidaritaetszuschlagResultData(
                2165,
                2320,
                2167,
                2147,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerResultData(
                2159,
                2153,
                2151,
                dictionary,
                stdParams,
                yearIndex,
                2147);
        }

        /// <summary>
        /// Maps the Vorauszahlungen folgend.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vorauszahlungen folgend infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        public void MapVorauszahlungenFolgend(IResultData resultData, int yearIndex)
        {
            this.MapVorauszahlungenFolgend(
                resultData,
                yearIndex,
                1733,
                1734,
                1735,
                1601,
                1603,
                1602,
                1668,
                1798,
                1797,
                1796,
                1174,
                1175,
                1176);
        }

        public void MapVorauszahlungenFolgendEhegatte(IResultData resultData, int yearIndex)
        {
            this.MapVorauszahlungenFolgend(
                resultData,
                yearIndex,
                2278,
                2279,
                2280,
                2187,
                2189,
                2188,
                2254,
                2339,
                2338,
                2337,
                1851,
                1852,
                1853);
        }

        /// <summary>
        /// Maps the Vorauszahlungen folgend Bemessungsgrundlagen.
        /// </summary>
        /// <param name="resultData">The ResultData which holds the Vorauszahlungen infos.</param>
        /// <param name="yearIndex">The indicator which holds the tax year.</param>
        /// <param name="currentYear">The current year.</param>
        public void MapVorauszahlungenFolgendBemessungsgrundlagen(IResultData resultData, int yearIndex, int currentYear)
        {
            // currentYear + 1 is used below. The guard rejects int.MaxValue so that the addition
            // cannot overflow.
            Guard.ArgumentMatchesCondition(currentYear < int.MaxValue, nameof(currentYear));

            var result = resultData as VorauszahlungenFolgendBemessungsgrundlagenResultData;
            if (result?.BemessungsgrundlagenResultDataDictionary == null)
            {
                return;
            }

            // The next year's prepayments are looked up under the following assessment period.
            var stdParams = new StandardParams
            {
                Veranlagungszeitraum = currentYear + 1,
                TaxPerson = Person.Person1
            };

            var dictionary = result.BemessungsgrundlagenResultDataDictionary;

            this.MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
                1750,
                1757,
                1753,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(
                1754,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(
                1761,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(
                1762,
                1758,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(
                1767,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(
                1765,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(
                1769,
                dictionary,
                stdParams,
                yearIndex);

            // The loss carry-back is mapped only for the next year. The current-year mapping has
            // no such step.
            this.MapVorauszahlungenBemessungsgrundlagenVerlustruecktragResultData(
                1466,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenVorsorgeaufwendungenResultData(
                1740,
                1749,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerSonderausgabenResultData(
                1775,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenSonderausgabenResultData(
                1746,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenAussergewoehnlicheBelastungenResultData(
                1742,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenEinkommenResultData(
                1738,
                1745,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenHaerteausgleichResultData(
                1777,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenZuVersteuerndesEinkommenResultData(
                1781,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenBemessungsgrundlagenResultData(
                1772,
                1770,
                dictionary,
                stdParams,
                yearIndex);

            this.MapVorauszahlungenBemessungsgrundlagenTariflicheEinkommensteuerResultData(
                1785,
                dictionary,
                stdParams,
                yearIndex);

            // The two trailing fields are optional extras that only the next-year mapping fills.
            this.MapVorauszahlungenBemessungsgrundlagenFestzusetzendeEinkommensteuerResultData(
                1791,
                1820,
                1838,
                1259,
                dictionary,
                stdParams,
                yearIndex,
                1788,
                1789);

            // The time-based fee, the proportional higher income tax and the previous period's
            // surcharge are filled only in the next-year mapping.
            this.MapVorauszahlungenBemessungsgrundlagenSolidaritaetszuschlagResultData(
                1792,
                1778,
                1794,
                1782,
                dictionary,
                stdParams,
                yearIndex,
                basisFreigrenzeAlternativePAP: 127,
                timeBasedFee: 1786,
                proportionalHigherIncomeTax: 1821,
                solzLastPeriod: 1793);

            this.MapVorauszahlungenBemessungsgrundlagenKirchensteuerResultData(
                1795,
                1790,
                1783,
                dictionary,
                stdParams,
                yearIndex);

            // The joint-assessment branch mirrors the current-year mapping and adds the second
            // spouse's loss carry-back field.
            if (result.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
            {
                var stdParamsCloned = (StandardParams)stdParams.Clone();
                stdParamsCloned.TaxPerson = Person.Person2;
                this.MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
                    2295,
                    2302,
                    2298,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(
                    2299,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(
                    2306,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(
                    2307,
                    2303,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(
                    2312,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(
                    2310,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(
                    2314,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);

                this.MapVorauszahlungenBemessungsgrundlagenVerlustruecktragResultData(
                    2079,
                    dictionary,
                    stdParamsCloned,
                    yearIndex);
            }
        }
    }
    // ReSharper restore InconsistentNaming
}
