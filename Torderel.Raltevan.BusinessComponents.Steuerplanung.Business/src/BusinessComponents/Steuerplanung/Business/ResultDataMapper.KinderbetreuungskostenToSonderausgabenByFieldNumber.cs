using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.TaxCalculation;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.Extension.Math;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// ResultDataMapper Klasse zum Koppeln von TesterwResult-Daten Strukturen mit entsprechenden ResultData in der ResultData-DataContainerDictionary
    /// </summary>
    public partial class ResultDataMapper: TesterwMapperBase
    {
        #region private Members

        /// <summary>
        /// Mappt die Kinderbetreuungskosten ab dem 2006 und wertet das ResultData aus.
        /// </summary>
        /// <param name="resultData"></param>
        /// <param name="testerwKinderbetreuungskostenSonderausgaben"></param>
        /// <param name="testerwKinderbetreuungskostenBetriebsausgaben"></param>
        /// <param name="yearIndex"></param>
        private void MapKinderbetreuungskosten2006(IResultData resultData, int testerwKinderbetreuungskostenSonderausgaben, int testerwKinderbetreuungskostenBetriebsausgaben, int yearIndex)
        {
            // Result data of any other type is ignored, and the fields keep their previous
            // content.
            if (resultData is Kinderbetreuungskosten2006ResultData kibes2006)
            {
                MapToTesterwInt32(kibes2006.KinderbetreuungskostenSonderausgaben, testerwKinderbetreuungskostenSonderausgaben, yearIndex);
                // The operating expense part and the income-related expense part share one
                // evaluation field.
                MapToTesterwInt32(kibes2006.KinderbetreuungskostenBetriebausgabenWerbungskosten, testerwKinderbetreuungskostenBetriebsausgaben, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die Kinderbetreuungskosten ab dem 2012 und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwKinderbetreuungskosten"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapKinderbetreuungskosten2012(int testerwKinderbetreuungskosten, IResultData resultData, int yearIndex)
        {
            // From this version on there is only one childcare cost amount, so only one field is
            // written.
            if (resultData is Kinderbetreuungskosten2012ResultData kibe2012)
            {
                MapToTesterwInt32(kibe2012.Kinderbetreuungskosten, testerwKinderbetreuungskosten, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die Kirchensteuer Sonderausgaben und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwKirchensteuerErstattungsueberhang"></param>
        /// <param name="testerwKirchensteuerAbgeltungKapitalertragsteuer"></param>
        /// <param name="testerwAnsetzbareKirchensteuer"></param>
        /// <param name="testerwKirchensteuerTarifKapitalertragsteuer"></param>
        /// <param name="testerwKirchensteuerNachzahlungVorjahr"></param>
        /// <param name="testerwErfKiStNichtAlsSonderausgabeAnsetzen"></param>
        /// <param name="testerwErfAbweichendeKirchensteuer"></param>
        /// <param name="testerwAuswAbweichendeKirchensteuer"></param>
        /// <param name="testerwAuswAbweichendeKirchensteuerVorjahr"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapKirchensteuerSonderausgaben(int testerwKirchensteuerErstattungsueberhang, int testerwKirchensteuerAbgeltungKapitalertragsteuer, int testerwAnsetzbareKirchensteuer, int testerwKirchensteuerTarifKapitalertragsteuer,
            int testerwKirchensteuerNachzahlungVorjahr, int testerwErfKiStNichtAlsSonderausgabeAnsetzen, int testerwErfAbweichendeKirchensteuer, int testerwAuswAbweichendeKirchensteuer, int testerwAuswAbweichendeKirchensteuerVorjahr, IResultData resultData, int yearIndex)
        {
            // Any other result type leaves all church tax fields untouched, including the
            // differing amounts copied from the captured input.
            if (resultData is KirchensteuerSonderausgabenResultData kirchensteuerSonderausgabenResultData)
            {
                MapToTesterwInt32(kirchensteuerSonderausgabenResultData.KirchensteuerErstattungsueberhang, testerwKirchensteuerErstattungsueberhang, yearIndex);
                MapToTesterwInt32(kirchensteuerSonderausgabenResultData.KirchensteuerAbgeltungKapitalertragsteuer, testerwKirchensteuerAbgeltungKapitalertragsteuer, yearIndex);
                MapToTesterwInt32(kirchensteuerSonderausgabenResultData.AnsetzbareKirchensteuer, testerwAnsetzbareKirchensteuer, yearIndex);
                MapToTesterwInt32(kirchensteuerSonderausgabenResultData.KirchensteuerTarifKapitalertragsteuer, testerwKirchensteuerTarifKapitalertragsteuer, yearIndex);
                // If no back payment for the previous year is set, the previous year's refund is
                // written as a negative number, so one field carries both directions. For example,
                // a refund of 120 is written as -120. If neither value is set, null is passed on.
                MapToTesterwInt32(kirchensteuerSonderausgabenResultData.KirchensteuerNachzahlungVorjahr
                	?? (kirchensteuerSonderausgabenResultData.KirchensteuerErstattungVorjahr is { } erstattungVorjahr ? -erstattungVorjahr : null), testerwKirchensteuerNachzahlungVorjahr, yearIndex);

                // The differing church tax is copied only when the captured flag for this year is
                // exactly 1. Any other value, including an unset one, leaves the evaluation field
                // unwritten.
                if (TesterwProvider.INT_DVAR(testerwErfKiStNichtAlsSonderausgabeAnsetzen, yearIndex) == 1)
                {
                    // This value comes from the captured input, not from the result data. A null
                    // long stays null, and a present value is widened to decimal before mapping.
                    var erfAbweichende = TesterwProvider.LONG_DVAR(testerwErfAbweichendeKirchensteuer, yearIndex);
                    // The conditional keeps null as null instead of writing zero for a missing
                    // input.
                    MapToTesterwInt32(erfAbweichende is { } intValue ? (decimal)intValue : null, testerwAuswAbweichendeKirchensteuer, yearIndex);
                }
                // This checks the flag captured for the previous year (yearIndex - 1). The amount
                // captured for that previous year is then written into the current year's field
                // for the previous year.
                if (TesterwProvider.INT_DVAR(testerwErfKiStNichtAlsSonderausgabeAnsetzen, yearIndex - 1) == 1)
                {
                    // The value is read at yearIndex - 1 but written at yearIndex. Keep these two
                    // indexes apart when changing this block.
                    var erfAbweichende = TesterwProvider.LONG_DVAR(testerwErfAbweichendeKirchensteuer, yearIndex - 1);
                    MapToTesterwInt32(erfAbweichende is { } intValue ? (decimal)intValue : null, testerwAuswAbweichendeKirchensteuerVorjahr, yearIndex);
                }
            }
        }

        /// <summary>
        /// Mappt die Landforstwirtschaft und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwEinkuenfte"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapLandForstwirtschaft(int testerwEinkuenfte, IResultData resultData, int yearIndex)
        {
            if (resultData is LandForstwirtschaftResultData landForstwirtschaftResultData)
            {
                MapToTesterwInt32(landForstwirtschaftResultData.Einkuenfte, testerwEinkuenfte, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die erhaltenen Leistungen und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwErfLeistungen"></param>
        /// <param name="testerwAuswLeistungen"></param>
        /// <param name="testerwVerlustverrechnungZwischenEhegatten"></param>
        /// <param name="testerwVerlustverrechnungNachPar10d"></param>
        /// <param name="testerwUeberschuss"></param>
        /// <param name="testerwVerbleibenderVerlust"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapLeistungen(int testerwErfLeistungen, int testerwAuswLeistungen, int testerwVerlustverrechnungZwischenEhegatten,
            int testerwVerlustverrechnungNachPar10d, int testerwUeberschuss, int testerwVerbleibenderVerlust, IResultData resultData, int yearIndex)
        {
            // Result data of any other type stops the method before the captured input is copied.
            if (!(resultData is LeistungenResultData leistungenResultdata))
            {
                return;
            }

            // This is the captured input for the year, copied unchanged into the evaluation field.
            // It is not a computed result.
            var valueErfLeistungen = TesterwProvider.LONG_DVAR(testerwErfLeistungen, yearIndex);
            MapToTesterwInt32(valueErfLeistungen is { } intValue ? (decimal)intValue : null, testerwAuswLeistungen, yearIndex);

            // The surplus is written even when there is no loss offsetting below.
            var ueberschuss = leistungenResultdata.Ueberschuss;
            MapToTesterwInt32(ueberschuss, testerwUeberschuss, yearIndex);

            var verlustverrechnungResultData = leistungenResultdata.Verlustverrechnung;
            // Without loss offsetting data the method stops here. The remaining loss, the spouse
            // offset and the §10d fields stay unwritten, while the surplus above has already been
            // mapped.
            if (verlustverrechnungResultData == null)
            {
                return;
            }
            MapToTesterwInt32(verlustverrechnungResultData.VerbleibenderVerlust, testerwVerbleibenderVerlust, yearIndex);

            var laufenderVerlust = verlustverrechnungResultData.LaufenderVerlust;
            // The spouse offset is written only when there is a current-year loss. Otherwise that
            // field keeps its previous content.
            if (laufenderVerlust != null)
            {
                MapToTesterwInt32(laufenderVerlust.VerrechneterPauschbetragDesEhepartners, testerwVerlustverrechnungZwischenEhegatten, yearIndex);
            }

            // This starts as null so that a missing carry-forward and a missing carry-back leave
            // the §10d field unset rather than zero.
            var verrechneterPauschbetrag = (decimal?)null;
            // Either part of the loss offsetting may be absent. Each part only contributes when it
            // is present.
            var verlustvortrag = verlustverrechnungResultData.Verlustvortrag;
            if (verlustvortrag != null)
            {
                verrechneterPauschbetrag = verlustvortrag.VerrechneterPauschbetrag;
            }
            var verlustruecktrag = verlustverrechnungResultData.Verlustruecktrag;
            if (verlustruecktrag != null)
            {
                // The carry-back allowance is added to any carry-forward allowance already taken.
                // For example, 300 from the carry-forward and 200 from the carry-back give 500.
                verrechneterPauschbetrag = verrechneterPauschbetrag.Add(verlustruecktrag.VerrechneterPauschbetrag);
            }
            MapToTesterwInt32(verrechneterPauschbetrag, testerwVerlustverrechnungNachPar10d, yearIndex);
        }

        /// <summary>
        /// Mappt die Nachzahlung Erstattung und wertet das ResultData aus.
        /// </summary>
        /// <param name="mappingResultDataParams"></param>
        private void MapNachzahlungErstattung(MapNachzahlungErstattungResultDataParams mappingResultDataParams)
        {
            // A null parameter object or a result of a different type ends the mapping without
            // writing anything.
            if (!(mappingResultDataParams?.ResultData is NachzahlungErstattungResultData nachzahlungErstattungResultData))
            {
                return;
            }
            // Mapping Nachzahlung Erstattung mit Verlustrücktag muss verpflichtend
            MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerNachzahlung, mappingResultDataParams.TesterwEinkommensteuerNachzahlungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagNachzahlung, mappingResultDataParams.TesterwSolidaritaetszuschlagNachzahlungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerNachzahlung, mappingResultDataParams.TesterwKirchensteuerNachzahlungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.GesamtNachzahlung, mappingResultDataParams.TesterwGesamtNachzahlungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerErstattung, mappingResultDataParams.TesterwEinkommensteuerErstattungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagErstattung, mappingResultDataParams.TesterwSolidaritaetszuschlagErstattungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerErstattung, mappingResultDataParams.TesterwKirchensteuerErstattungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.GesamtErstattung, mappingResultDataParams.TesterwGesamtErstattungVerlustruecktrag, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.Gesamtsteuerbelastung, mappingResultDataParams.TesterwGesamtsteuerbelastungVerlustruecktrag, mappingResultDataParams.YearIndex);

            // The lookup runs on a copy of the standard data.
            var standardParams = (StandardParams)nachzahlungErstattungResultData.StandardData.Clone();
            // Whether a loss carry-back refund result exists under the same standard data decides
            // which field set receives the assessed taxes. With such a result, only the carry-back
            // variants are written. Without it, the regular assessed, balance, payment, refund,
            // prepayment and flat-rate fields are written.
            if (ResultsDictionary.TryGetSingleValue(standardParams, "Torderel.Raltevan.TaxCalculation.ErstattungDurchVerlustruecktragResultData", out var nachzahlungErstattungWithVerlustruecktragResult))
            {
                MapToTesterwInt32(nachzahlungErstattungResultData.FestzusetzendeEinkommensteuer, mappingResultDataParams.TesterwFestzusetzendeEinkommensteuerVerlustruecktrag, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.FestzusetzenderSolidaritaetszuschlag, mappingResultDataParams.TesterwFestzusetzenderSolidaritaetszuschlagVerlustruecktrag, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.FestzusetzendeKirchensteuer, mappingResultDataParams.TesterwFestzusetzendeKirchensteuerVerlustruecktrag, mappingResultDataParams.YearIndex);
            }
            else
            {
                MapToTesterwInt32(nachzahlungErstattungResultData.FestzusetzendeEinkommensteuer, mappingResultDataParams.TesterwFestzusetzendeEinkommensteuer, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.FestzusetzenderSolidaritaetszuschlag, mappingResultDataParams.TesterwFestzusetzenderSolidaritaetszuschlag, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.FestzusetzendeKirchensteuer, mappingResultDataParams.TesterwFestzusetzendeKirchensteuer, mappingResultDataParams.YearIndex);


                MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerZahlungssaldo, mappingResultDataParams.TesterwEinkommensteuerZahlungssaldo, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagZahlungssaldo, mappingResultDataParams.TesterwSolidaritaetszuschlagZahlungssaldo, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerZahlungssaldo, mappingResultDataParams.TesterwKirchensteuerZahlungssaldo, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.GesamtZahlungssaldo, mappingResultDataParams.TesterwGesamtZahlungssaldo, mappingResultDataParams.YearIndex);


                MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerNachzahlung, mappingResultDataParams.TesterwEinkommensteuerNachzahlung, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagNachzahlung, mappingResultDataParams.TesterwSolidaritaetszuschlagNachzahlung, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerNachzahlung, mappingResultDataParams.TesterwKirchensteuerNachzahlung, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.GesamtNachzahlung, mappingResultDataParams.TesterwGesamtNachzahlung, mappingResultDataParams.YearIndex);


                MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerErstattung, mappingResultDataParams.TesterwEinkommensteuerErstattung, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagErstattung, mappingResultDataParams.TesterwSolidaritaetszuschlagErstattung, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerErstattung, mappingResultDataParams.TesterwKirchensteuerErstattung, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.GesamtErstattung, mappingResultDataParams.TesterwGesamtErstattung, mappingResultDataParams.YearIndex);


                MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerVierteljaehrlicheVorauszahlungen, mappingResultDataParams.TesterwEinkommensteuerVierteljaehrlicheVorauszahlungen, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagVierteljaehrlicheVorauszahlungen, mappingResultDataParams.TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungen, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerVierteljaehrlicheVorauszahlungen, mappingResultDataParams.TesterwKirchensteuerVierteljaehrlicheVorauszahlungen, mappingResultDataParams.YearIndex);

                MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerAbgeltungKapitalertragsteuern, mappingResultDataParams.TesterwEinkommensteuerAbgeltungKapitalertragsteuern, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagAbgeltungKapitalertragsteuern, mappingResultDataParams.TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuern, mappingResultDataParams.YearIndex);
                MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerAbgeltungKapitalertragsteuern, mappingResultDataParams.TesterwKirchensteuerAbgeltungKapitalertragsteuern, mappingResultDataParams.YearIndex);
            }

            // The tariff capital gains tax and wage tax amounts are written in both branches.
            MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerTarifKapitalertragsteuern, mappingResultDataParams.TesterwEinkommensteuerTarifKapitalertragsteuern, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagTarifKapitalertragsteuern, mappingResultDataParams.TesterwSolidaritaetszuschlagTarifKapitalertragsteuern, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerTarifKapitalertragsteuern, mappingResultDataParams.TesterwKirchensteuerTarifKapitalertragsteuern, mappingResultDataParams.YearIndex);


            MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerLohnsteuern, mappingResultDataParams.TesterwEinkommensteuerLohnsteuern, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagLohnsteuern, mappingResultDataParams.TesterwSolidaritaetszuschlagLohnsteuern, mappingResultDataParams.YearIndex);
            MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerLohnsteuern, mappingResultDataParams.TesterwKirchensteuerLohnsteuern, mappingResultDataParams.YearIndex);
        }

        /// <summary>
        /// Mappt die Einkünfte von nichtselbstständiger Arbeit und Werbungkosten und wertet das ResultData aus.
        /// </summary>
        /// <param name="mapppingParams"></param>
        private void MapNichtselbstaendigeArbeitEinnahmenWerbungskosten(MapNichtselbstaendigeArbeitEinnWkResultDataParams mapppingParams)
        {
            // A result of a different type writes nothing, not even the employer reimbursements.
            if (!(mapppingParams.ResultData is NichtselbstaendigeArbeitEinnahmenWerbungskostenResultData nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData))
            {
                return;
            }

            var yearIndex = mapppingParams.YearIndex;
            MapToTesterwInt32(nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData.SteuerpflichtigeArbeitgebererstattungen, mapppingParams.TesterwSteuerpflichtigeArbeitgebererstattung, yearIndex);
            var loehne = nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData.EinnahmenOhneVersorgungsbezuege;

            // The pension benefits from the separate allowance result are added to the wages
            // without pension benefits, so the wage field holds both. For example, 30000 in wages
            // plus 6000 in pension benefits gives 36000.
            if (ResultsDictionary.TryGetSingleValue(nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData.StandardData, "Torderel.Raltevan.TaxCalculation.VersorgungsfreibetragResultData", out var versorgungsFreibetrag)
                && versorgungsFreibetrag is VersorgungsfreibetragResultData versofReultData)
            {
                // This only happens when exactly one matching allowance result exists and it has
                // the expected type. Otherwise only the wages without pension benefits are
                // written.
                loehne = loehne.Add(versofReultData.VersorgungsbezuegeAnlageN);
            }
            MapToTesterwInt32(loehne, mapppingParams.TesterwLohn, yearIndex);
            MapToTesterwInt32(nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData.FahrtkostenAufwendungen, mapppingParams.TesterwAnsetzbareFahrtaufwendungen, yearIndex);
        }

        /// <summary>
        /// Mappt die nichtselbstständige Arbeit und wertet das ResultData aus.
        /// </summary>
        /// <param name="mapppingParams"></param>
        private void MapNichtselbstaendigeArbeit(MapNichtselbstaendigeArbeitResultDataParams mapppingParams)
        {
            // A result of a different type writes nothing.
            if (!(mapppingParams.ResultData is NichtselbstaendigeArbeitResultData nsaResultData))
            {
                return;
            }

            var yearIndex = mapppingParams.YearIndex;
            // The regular values are written directly from the result. Only the §34 Abs. 1 values
            // below are combined.
            MapToTesterwInt32(nsaResultData.Einkuenfte, mapppingParams.TesterwEinkuenfte, yearIndex);
            MapToTesterwInt32(nsaResultData.AngesetzteWerbungskostenOhneVersorgungsbezuege, mapppingParams.TesterwAngesetzteWerbungskostenOhneVersorgungsbezuege, yearIndex);
            MapToTesterwInt32(nsaResultData.AngesetzteWerbungskostenVersorgungsbezuege, mapppingParams.TesterwAngesetzteWerbungskostenAusVersorgungsbezuegen, yearIndex);
            MapToTesterwInt32(nsaResultData.EinkuenfteErmaessigt, mapppingParams.TesterwEinkuenfteNichtselbstaendigeArbeit34Abs1, yearIndex);

            // The reduced-rate income-related expenses from both sources are summed first, before
            // the extraordinary pension allowance parts are added.
            var wwk = nsaResultData.AngesetzteWerbungskostenOhneVersorgungsbezuegeErmaessigt
                .Add(nsaResultData.AngesetzteWerbungskostenVersorgungsbezuegeErmaessigt);

            // The extraordinary pension allowance and its supplement are added only when a single
            // allocation result is found. Otherwise the field holds only the income-related
            // expenses.
            if (ResultsDictionary.TryGetSingleValue(nsaResultData.StandardData, NameVersorgungsfreibetragAufteilungResultData, out var versorgungsAufteilungsResult)
                && versorgungsAufteilungsResult is VersorgungsfreibetragAufteilungResultData vabes)
            {
                wwk = wwk.Add(vabes.VersorgungsfreibetragAusserordentlichAnlageN)
                    .Add(vabes.ZuschlagZumVersorgungsfreibetragAusserordentlichAnlageN);
            }
            // One field receives the sum of up to four parts. For example, 400 + 100 + 1500 + 300
            // gives 2300.
            MapToTesterwInt32(wwk, mapppingParams.TesterwWerbungskostenVersorgungsfreibetrag34Abs1, yearIndex);
        }

        /// <summary>
        /// Mappt die privaten Veräußerungsgeschäfte und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwEinnahmeErfassung"></param>
        /// <param name="testerwEinnahmeAuswertung"></param>
        /// <param name="testerwVerlustverrechnungZwischenEhegatten"></param>
        /// <param name="testerwVerlustverrechnungNachPar10d"></param>
        /// <param name="testerwSteuerfreieTeileinkuenfte"></param>
        /// <param name="testerwSteuerfreieTeileinkuenfteKirchensteuer"></param>
        /// <param name="testerwUeberschuss"></param>
        /// <param name="testerwVerbleibenderVerlust"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapPrivateVeraeusserungsgeschaefte(int testerwEinnahmeErfassung, int testerwEinnahmeAuswertung, int testerwVerlustverrechnungZwischenEhegatten,
            int testerwVerlustverrechnungNachPar10d, int testerwSteuerfreieTeileinkuenfte, int testerwSteuerfreieTeileinkuenfteKirchensteuer,
            int testerwUeberschuss, int testerwVerbleibenderVerlust, IResultData resultData, int yearIndex)
        {
            if (resultData is PrivateVeraeusserungsgeschaefteResultData privateVeraeusserungsgeschaefteResultData)
            {
                // This captured value is copied into the evaluation field for the same year,
                // exactly as in the benefits mapping.
                var longErfLeistungen = TesterwProvider.LONG_DVAR(testerwEinnahmeErfassung, yearIndex);
                MapToTesterwInt32(longErfLeistungen is { } intValue ? (decimal)intValue : null, testerwEinnahmeAuswertung, yearIndex);

                // The same tax-free partial income goes into both the income tax field and the
                // church tax field.
                var ste = privateVeraeusserungsgeschaefteResultData.SteuerfreieTeileinkuenfte;
                MapToTesterwInt32(ste, testerwSteuerfreieTeileinkuenfte, yearIndex);
                MapToTesterwInt32(ste, testerwSteuerfreieTeileinkuenfteKirchensteuer, yearIndex);

                var ueberschuss = privateVeraeusserungsgeschaefteResultData.Ueberschuss;
                MapToTesterwInt32(ueberschuss, testerwUeberschuss, yearIndex);

                var verlustverrechnungResultData = privateVeraeusserungsgeschaefteResultData.Verlustverrechnung;
                // Here too, missing loss offsetting ends the mapping after the surplus. This
                // return leaves the whole method, so it is safe only because it is the last block.
                if (verlustverrechnungResultData == null)
                {
                    return;
                }
                MapToTesterwInt32(verlustverrechnungResultData.VerbleibenderVerlust, testerwVerbleibenderVerlust, yearIndex);

                var laufenderVerlust = verlustverrechnungResultData.LaufenderVerlust;
                if (laufenderVerlust != null)
                {
                    MapToTesterwInt32(laufenderVerlust.VerrechneterPauschbetragDesEhepartners, testerwVerlustverrechnungZwischenEhegatten, yearIndex);
                }

                // The carry-forward and carry-back allowances are combined the same way as for the
                // benefits, with null meaning that neither part is present.
                var verrechneterPauschbetrag = (decimal?)null;
                var verlustvortrag = verlustverrechnungResultData.Verlustvortrag;
                if (verlustvortrag != null)
                {
                    verrechneterPauschbetrag = verlustvortrag.VerrechneterPauschbetrag;
                }
                var verlustruecktrag = verlustverrechnungResultData.Verlustruecktrag;
                if (verlustruecktrag != null)
                {
                    verrechneterPauschbetrag = verrechneterPauschbetrag.Add(verlustruecktrag.VerrechneterPauschbetrag);
                }
                MapToTesterwInt32(verrechneterPauschbetrag, testerwVerlustverrechnungNachPar10d, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die Einkünfte der Riester-Rente und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwVorlaeufigerMindesteigenbeitrag"></param>
        /// <param name="testerwMaximalerSonderausgabenabzug"></param>
        /// <param name="testerwNotwendigerMindesteigenbeitrag"></param>
        /// <param name="testerwGrundzulage"></param>
        /// <param name="testerwKinderzulage"></param>
        /// <param name="testerwZulage"></param>
        /// <param name="testerwVomEhegattenUebertrageneGrundzulage"></param>
        /// <param name="testerwVomEhegattenUebertrageneKinderzulage"></param>
        /// <param name="testerwVomEhegattenUebertrageneZulage"></param>
        /// <param name="testerwMindesteigenbeitragVorSockelbetrag"></param>
        /// <param name="testerwSockelbetrag"></param>
        /// <param name="testerwMindesteigenbeitrag"></param>
        /// <param name="testerwProzentualerZulagenanspruch"></param>
        /// <param name="testerwGekuerzteZulage"></param>
        /// <param name="testerwVomEhegattenUebertrageneGekuerzteZulage"></param>
        /// <param name="testerwGeleisteteBeitraege"></param>
        /// <param name="testerwSonderausgabenVorHoechstbetrag"></param>
        /// <param name="testerwMaximalerGefoerderterSonderausgabenabzug"></param>
        /// <param name="testerwSonderausgaben"></param>
        /// <param name="testerwNichtGenutzteSonderausgaben"></param>
        /// <param name="testerwFoerderquote"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapRiester(int testerwVorlaeufigerMindesteigenbeitrag, int testerwMaximalerSonderausgabenabzug, int testerwNotwendigerMindesteigenbeitrag, int testerwGrundzulage, int testerwKinderzulage, 
            int testerwZulage, int testerwVomEhegattenUebertrageneGrundzulage, int testerwVomEhegattenUebertrageneKinderzulage, int testerwVomEhegattenUebertrageneZulage, 
            int testerwMindesteigenbeitragVorSockelbetrag, int testerwSockelbetrag, int testerwMindesteigenbeitrag, int testerwProzentualerZulagenanspruch, 
            int testerwGekuerzteZulage, int testerwVomEhegattenUebertrageneGekuerzteZulage, int testerwGeleisteteBeitraege, int testerwSonderausgabenVorHoechstbetrag, 
            int testerwMaximalerGefoerderterSonderausgabenabzug, int testerwSonderausgaben, int testerwNichtGenutzteSonderausgaben, int testerwFoerderquote, 
            IResultData resultData, int yearIndex)
        {
            // All pension subsidy fields are written only for this result type.
            if (resultData is RiesterResultData riesterResultData)
            {
                MapToTesterwInt32(riesterResultData.VorlaeufigerMindesteigenbeitrag, testerwVorlaeufigerMindesteigenbeitrag, yearIndex);
                MapToTesterwInt32(riesterResultData.MaximalerSonderausgabenabzug, testerwMaximalerSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterResultData.NotwendigerMindesteigenbeitrag, testerwNotwendigerMindesteigenbeitrag, yearIndex);
                MapToTesterwInt32(riesterResultData.Grundzulage, testerwGrundzulage, yearIndex);
                MapToTesterwInt32(riesterResultData.Kinderzulage, testerwKinderzulage, yearIndex);
                MapToTesterwInt32(riesterResultData.Zulage, testerwZulage, yearIndex);
                MapToTesterwInt32(riesterResultData.VomEhegattenUebertrageneGrundzulage, testerwVomEhegattenUebertrageneGrundzulage, yearIndex);
                MapToTesterwInt32(riesterResultData.VomEhegattenUebertrageneKinderzulage, testerwVomEhegattenUebertrageneKinderzulage, yearIndex);
                MapToTesterwInt32(riesterResultData.VomEhegattenUebertrageneZulage, testerwVomEhegattenUebertrageneZulage, yearIndex);
                MapToTesterwInt32(riesterResultData.MindesteigenbeitragVorSockelbetrag, testerwMindesteigenbeitragVorSockelbetrag, yearIndex);
                MapToTesterwInt32(riesterResultData.Sockelbetrag, testerwSockelbetrag, yearIndex);
                MapToTesterwInt32(riesterResultData.Mindesteigenbeitrag, testerwMindesteigenbeitrag, yearIndex);
                // This is the only value in the pension subsidy mapping that is written as a
                // float, because the percentage keeps its fractional part.
                MapToTesterwFloat(riesterResultData.ProzentualerZulagenanspruch, testerwProzentualerZulagenanspruch, yearIndex);
                MapToTesterwInt32(riesterResultData.GekuerzteZulage, testerwGekuerzteZulage, yearIndex);
                MapToTesterwInt32(riesterResultData.VomEhegattenUebertrageneGekuerzteZulage, testerwVomEhegattenUebertrageneGekuerzteZulage, yearIndex);

                // The contributions paid come from captured field 636 for this year and not from
                // the result data. A missing value is written as null.
                var beitraege = TesterwProvider.LONG_DVAR(636, yearIndex);
                MapToTesterwInt32(beitraege is { } intValue636 ? (decimal)intValue636 : null, testerwGeleisteteBeitraege, yearIndex);

                MapToTesterwInt32(riesterResultData.SonderausgabenVorHoechstbetrag, testerwSonderausgabenVorHoechstbetrag, yearIndex);
                MapToTesterwInt32(riesterResultData.MaximalerGefoerderterSonderausgabenabzug, testerwMaximalerGefoerderterSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterResultData.Sonderausgaben, testerwSonderausgaben, yearIndex);
                MapToTesterwInt32(riesterResultData.NichtGenutzteSonderausgabe, testerwNichtGenutzteSonderausgaben, yearIndex);
                // The subsidy rate written here is the one without the favourability check. The
                // rate with the check is written by MapRiesterSonderausgabenabzugVsZulage.
                MapToTesterwInt32(riesterResultData.FoerderquoteOhneGuenstigerpruefung, testerwFoerderquote, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die Einkünfte der Riester-Rente nach vs. Zulage und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwZvEvorSonderausgabenabzug"></param>
        /// <param name="testerwSteuerAufZvEvorSonderausgabenabzug"></param>
        /// <param name="testerwSonderausgabenabzug"></param>
        /// <param name="testerwZvEnachSonderausgabenabzug"></param>
        /// <param name="testerwSteuerAufZvEnachSonderausgabenabzug"></param>
        /// <param name="testerwSteuerersparnis"></param>
        /// <param name="testerwZulage"></param>
        /// <param name="testerwAnzusetzenderSonderausgabenabzug"></param>
        /// <param name="testerwFoerderquoteMitGuenstigerpruefung"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapRiesterSonderausgabenabzugVsZulage(int testerwZvEvorSonderausgabenabzug, int testerwSteuerAufZvEvorSonderausgabenabzug, int testerwSonderausgabenabzug, 
            int testerwZvEnachSonderausgabenabzug, int testerwSteuerAufZvEnachSonderausgabenabzug, int testerwSteuerersparnis, int testerwZulage, int testerwAnzusetzenderSonderausgabenabzug,
            int testerwFoerderquoteMitGuenstigerpruefung, IResultData resultData, int yearIndex)
        {
            // The comparison of the special expense deduction with the subsidy is mapped as is. No
            // captured input is read here.
            if (resultData is RiesterSonderausgabenabzugVsZulageResultData riesterSveszResultData)
            {
                MapToTesterwInt32(riesterSveszResultData.ZvEvorSonderausgabenabzug, testerwZvEvorSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.SteuerAufZvEvorSonderausgabenabzug, testerwSteuerAufZvEvorSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.Sonderausgabenabzug, testerwSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.ZvEnachSonderausgabenabzug, testerwZvEnachSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.SteuerAufZvEnachSonderausgabenabzug, testerwSteuerAufZvEnachSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.Steuerersparnis, testerwSteuerersparnis, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.Zulage, testerwZulage, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.AnzusetzenderSonderausgabenabzug, testerwAnzusetzenderSonderausgabenabzug, yearIndex);
                MapToTesterwInt32(riesterSveszResultData.FoerderquoteMitGuenstigerpruefung, testerwFoerderquoteMitGuenstigerpruefung, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die Einkünfte der selbständigen Arbeit und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwEinkuenfte"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapSelbstaendigeArbeit(int testerwEinkuenfte, IResultData resultData, int yearIndex)
        {
            if (resultData is SelbstaendigeArbeitResultData selbstaendigeArbeitResultData)
            {
                MapToTesterwInt32(selbstaendigeArbeitResultData.Einkuenfte, testerwEinkuenfte, yearIndex);
            }
        }

        /// <summary>
        /// Mappt die Sonderausgaben und wertet das ResultData aus.
        /// </summary>
        /// <param name="testerwSonderausgaben"></param>
        /// <param name="testerwVorsorgeaufwendungen"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapSonderausgaben(int testerwSonderausgaben, int testerwVorsorgeaufwendungen, IResultData resultData, int yearIndex)
        {
            // Special expenses and provident expenses are written to two separate fields from the
            // same result.
            if (resultData is SonderausgabenResultData sonderausgabenResultData)
            {
                MapToTesterwInt32(sonderausgabenResultData.Sonderausgaben, testerwSonderausgaben, yearIndex);
                MapToTesterwInt32(sonderausgabenResultData.Vorsorgeaufwendungen, testerwVorsorgeaufwendungen, yearIndex);
            }
        }

    #endregion
}
}
