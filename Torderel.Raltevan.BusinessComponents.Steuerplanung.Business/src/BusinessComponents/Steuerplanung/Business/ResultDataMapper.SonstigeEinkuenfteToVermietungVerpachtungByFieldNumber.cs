using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Map results from steuerAuswWrapper class to the TesErwContainer using the given mapper classes
    /// </summary>
    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Container contains the following fields:
        /// Others income
        /// Deduction bezüge,ausgleich,unterhalt,altersvorsorge
        /// Income taxable from pension
        /// pension income subject to tax transaction
        /// deduction of extraordinary income
        /// Others income of retirement preparation subject to Sec. 34 (1)
        /// </summary>
        /// <param name="testerwEinkuenfte"></param>
        /// <param name="testerwAngesetzteWerbungskosten"></param>
        /// <param name="testerwSteuerpflichtigeRenteneinnahmen"></param>
        /// <param name="testerwErmaessigtBesteuerteRenteneinnahmen"></param>
        /// <param name="testerwAngesetzteWerbungskostenAusserordentlicheEinnahmen"></param>
        /// <param name="testerwEinkuenfteAltersvorsorge34Abs1"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapSonstigeEinkuenfte(int testerwEinkuenfte, int testerwAngesetzteWerbungskosten, int testerwSteuerpflichtigeRenteneinnahmen, int testerwErmaessigtBesteuerteRenteneinnahmen, int testerwAngesetzteWerbungskostenAusserordentlicheEinnahmen, int testerwEinkuenfteAltersvorsorge34Abs1, IResultData resultData, int yearIndex)
        {
            // Every mapper here returns without writing anything when resultData is not of the
            // expected type. The target cells then keep their previous values.
            if (resultData is SonstigeEinkuenfteResultData result)
            {
                MapToTesterwInt32(result.Einkuenfte, testerwEinkuenfte, yearIndex);
                MapToTesterwInt32(result.BezuegeAusgleichUnterhaltAltersvorsorgeAngesetzteWerbungskosten, testerwAngesetzteWerbungskosten, yearIndex);
                MapToTesterwInt32(result.LeibrenteEinnahmenSteuerpflichtig, testerwSteuerpflichtigeRenteneinnahmen, yearIndex);
                MapToTesterwInt32(result.LeibrenteEinnahmen34Abs1, testerwErmaessigtBesteuerteRenteneinnahmen, yearIndex);
                MapToTesterwInt32(result.AltersvorsorgeAngesetzteWerbungskostenErmaessigt, testerwAngesetzteWerbungskostenAusserordentlicheEinnahmen, yearIndex);
                MapToTesterwInt32(result.AltersvorsorgeEinkuenfteErmaessigt, testerwEinkuenfteAltersvorsorge34Abs1, yearIndex);
            }
        }

        /// <summary>
        /// Container contains the following fields:
        /// amount of donations (steuerfrei?)
        /// amount of donations (steuerabzugsfähig)
        /// Sum of all deductable donations (even not used)
        /// amount of political donations (steuerfrei?)
        /// </summary>
        /// <param name="testerwAnsetzbareSpendenVermoegensstoecke"></param>
        /// <param name="testerwAnsetzbareSpendenSteuerbeguenstigteZwecke"></param>
        /// <param name="testerwAnsetzbareSpenden"></param>
        /// <param name="testerwAnsetzbareSpendenParteienSonderausgabe"></param>
        /// <param name="testerwVerbleibenderSteuerbeguenstigterZweckSteuerpflichtiger"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapSpenden2008(int testerwAnsetzbareSpendenVermoegensstoecke, int testerwAnsetzbareSpendenSteuerbeguenstigteZwecke, int testerwAnsetzbareSpenden, int testerwAnsetzbareSpendenParteienSonderausgabe, int testerwVerbleibenderSteuerbeguenstigterZweckSteuerpflichtiger, IResultData resultData, int yearIndex)
        {
            // Nothing is written when the result is of another type.
            if (resultData is Spenden2008ResultData result)
            {
                MapToTesterwInt32(result.AnsetzbareSpendenVermoegensstoecke, testerwAnsetzbareSpendenVermoegensstoecke, yearIndex);
                MapToTesterwInt32(result.AnsetzbareSpendenSteuerbeguenstigteZwecke, testerwAnsetzbareSpendenSteuerbeguenstigteZwecke, yearIndex);
                MapToTesterwInt32(result.AnsetzbareSpenden, testerwAnsetzbareSpenden, yearIndex);
                MapToTesterwInt32(result.AnsetzbareSpendenParteienSonderausgabe, testerwAnsetzbareSpendenParteienSonderausgabe, yearIndex);
                MapToTesterwInt32(result.VerbleibenderSteuerbeguenstigterZweckSteuerpflichtiger, testerwVerbleibenderSteuerbeguenstigterZweckSteuerpflichtiger, yearIndex);
            }

        }

        /// <summary>
        /// Container contains the following fields:
        /// parameter value for tax calculation (taxrate)
        /// limitation someone who gets income from more than one business
        /// current taxrate (based on taxability of the person)
        /// Sum of even. neg. gewerbliche Einkünfte so was negative income and so reduce other income
        /// Career maximum deduction possibilities
        /// Deduction from tax
        /// business 1 times income factors, costs
        /// business 2 times income factors, costs
        /// business 3 times income factors, costs
        /// business 4 times income factors, costs
        /// business 5 times income factors, costs
        /// business next dividand, costs
        /// business 1 adjusted income
        /// business 2 adjusted income
        /// business 3 adjusted income
        /// business 4 adjusted income
        /// business 5 adjusted income
        /// business next adjusted income
        /// </summary>
        /// <param name="testerwTarifwertFaktor"></param>
        /// <param name="testerwErmaessigungshoechstbetrag"></param>
        /// <param name="testerwGeminderteTariflicheEinkommensteuer"></param>
        /// <param name="testerwSummeAllerPositivenEinkuenfte"></param>
        /// <param name="testerwHoechstbetraege"></param>
        /// <param name="testerwSummeDerPositivenGewerblichenEinkuenfte"></param>
        /// <param name="testerwGewerbebetrieb1MessbetragMitFaktor"></param>
        /// <param name="testerwGewerbebetrieb2MessbetragMitFaktor"></param>
        /// <param name="testerwGewerbebetrieb3MessbetragMitFaktor"></param>
        /// <param name="testerwGewerbebetrieb4MessbetragMitFaktor"></param>
        /// <param name="testerwGewerbebetrieb5MessbetragMitFaktor"></param>
        /// <param name="testerwGewerbebetriebWeitererMessbetragMitFaktor"></param>
        /// <param name="testerwGewerbebetrieb1Anrechnungsvolumen"></param>
        /// <param name="testerwGewerbebetrieb2Anrechnungsvolumen"></param>
        /// <param name="testerwGewerbebetrieb3Anrechnungsvolumen"></param>
        /// <param name="testerwGewerbebetrieb4Anrechnungsvolumen"></param>
        /// <param name="testerwGewerbebetrieb5Anrechnungsvolumen"></param>
        /// <param name="testerwGewerbebetriebWeitererAnrechnungsvolumen"></param>
        /// <param name="resultDataObject"></param>
        /// <param name="steuerermaessigungGewerbebetriebObResultListProPerson"></param>
        /// <param name="yearIndex"></param>
        private void MapSteuerermaessigungGewerbebetrieb(int testerwTarifwertFaktor, int testerwErmaessigungshoechstbetrag, int testerwGeminderteTariflicheEinkommensteuer, int testerwSummeAllerPositivenEinkuenfte, int testerwHoechstbetraege, int testerwSummeDerPositivenGewerblichenEinkuenfte, int testerwGewerbebetrieb1MessbetragMitFaktor, int testerwGewerbebetrieb2MessbetragMitFaktor, int testerwGewerbebetrieb3MessbetragMitFaktor, int testerwGewerbebetrieb4MessbetragMitFaktor, int testerwGewerbebetrieb5MessbetragMitFaktor, int testerwGewerbebetriebWeitererMessbetragMitFaktor, int testerwGewerbebetrieb1Anrechnungsvolumen, int testerwGewerbebetrieb2Anrechnungsvolumen, int testerwGewerbebetrieb3Anrechnungsvolumen, int testerwGewerbebetrieb4Anrechnungsvolumen, int testerwGewerbebetrieb5Anrechnungsvolumen, int testerwGewerbebetriebWeitererAnrechnungsvolumen, SteuerermaessigungGewerbebetriebResultData resultDataObject, List<SteuerermaessigungGewerbebetriebObResultData> steuerermaessigungGewerbebetriebObResultListProPerson, int yearIndex)
        {
            // The tariff factor is written as a float and the sum of positive trade income as a
            // double. All other amounts are written as Int32.
            MapToTesterwFloat(resultDataObject.TarifwertFaktor, testerwTarifwertFaktor, yearIndex);
            MapToTesterwInt32(resultDataObject.Ermaessigungshoechstbetrag, testerwErmaessigungshoechstbetrag, yearIndex);
            MapToTesterwInt32(resultDataObject.GeminderteTariflicheEinkommensteuer, testerwGeminderteTariflicheEinkommensteuer, yearIndex);
            MapToTesterwInt32(resultDataObject.SummeAllerPositivenEinkuenfte, testerwSummeAllerPositivenEinkuenfte, yearIndex);
            MapToTesterwInt32(resultDataObject.SummeHoechstbetraege, testerwHoechstbetraege, yearIndex);
            MapToTesterwDouble(resultDataObject.SummeDerPositivenGewerblichenEinkuenfte, testerwSummeDerPositivenGewerblichenEinkuenfte, yearIndex);
            foreach (SteuerermaessigungGewerbebetriebObResultData obResult in steuerermaessigungGewerbebetriebObResultListProPerson)
            {
                // ObjectIds 1 to 5 have their own cells and 6 collects the further businesses. Any
                // other id is skipped silently, and a later entry with a duplicate id overwrites
                // the earlier one.
                switch (obResult.StandardData.ObjectId)
                {
                    case 1:
                        MapToTesterwInt32(obResult.MessbetragMitTarifwertFaktorMultipliziert, testerwGewerbebetrieb1MessbetragMitFaktor, yearIndex);
                        MapToTesterwInt32(obResult.Hoechstbetrag, testerwGewerbebetrieb1Anrechnungsvolumen, yearIndex);
                        break;
                    case 2:
                        MapToTesterwInt32(obResult.MessbetragMitTarifwertFaktorMultipliziert, testerwGewerbebetrieb2MessbetragMitFaktor, yearIndex);
                        MapToTesterwInt32(obResult.Hoechstbetrag, testerwGewerbebetrieb2Anrechnungsvolumen, yearIndex);
                        break;
                    case 3:
                        MapToTesterwInt32(obResult.MessbetragMitTarifwertFaktorMultipliziert, testerwGewerbebetrieb3MessbetragMitFaktor, yearIndex);
                        MapToTesterwInt32(obResult.Hoechstbetrag, testerwGewerbebetrieb3Anrechnungsvolumen, yearIndex);
                        break;
                    case 4:
                        MapToTesterwInt32(obResult.MessbetragMitTarifwertFaktorMultipliziert, testerwGewerbebetrieb4MessbetragMitFaktor, yearIndex);
                        MapToTesterwInt32(obResult.Hoechstbetrag, testerwGewerbebetrieb4Anrechnungsvolumen, yearIndex);
                        break;
                    case 5:
                        MapToTesterwInt32(obResult.MessbetragMitTarifwertFaktorMultipliziert, testerwGewerbebetrieb5MessbetragMitFaktor, yearIndex);
                        MapToTesterwInt32(obResult.Hoechstbetrag, testerwGewerbebetrieb5Anrechnungsvolumen, yearIndex);
                        break;
                    case 6:
                        MapToTesterwInt32(obResult.MessbetragMitTarifwertFaktorMultipliziert, testerwGewerbebetriebWeitererMessbetragMitFaktor, yearIndex);
                        MapToTesterwInt32(obResult.Hoechstbetrag, testerwGewerbebetriebWeitererAnrechnungsvolumen, yearIndex);
                        break;
                }
            }

            // Spouse businesses are read from the full result list filtered by Person.Ehegatte.
            // The per-person list above covers only one person.
            if (resultDataObject.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
            {
                foreach (SteuerermaessigungGewerbebetriebObResultData betriebObResult in resultDataObject.SteuerermaessigungGewerbebetriebObResults.Where(betriebObResult => betriebObResult.StandardData.TaxPerson == Person.Ehegatte))
                {
                    switch (betriebObResult.StandardData.ObjectId)
                    {
                        case 1:
                            // The spouse cells are fixed ids rather than parameters. Each ObjectId
                            // 1 to 6 maps to one measured-amount cell and one crediting-volume
                            // cell, six ids apart.
                            MapToTesterwInt32(betriebObResult.MessbetragMitTarifwertFaktorMultipliziert, 2360, yearIndex);
                            MapToTesterwInt32(betriebObResult.Hoechstbetrag, 2366, yearIndex);
                            break;
                        case 2:
                            MapToTesterwInt32(betriebObResult.MessbetragMitTarifwertFaktorMultipliziert, 2361, yearIndex);
                            MapToTesterwInt32(betriebObResult.Hoechstbetrag, 2367, yearIndex);
                            break;
                        case 3:
                            MapToTesterwInt32(betriebObResult.MessbetragMitTarifwertFaktorMultipliziert, 2362, yearIndex);
                            MapToTesterwInt32(betriebObResult.Hoechstbetrag, 2368, yearIndex);
                            break;
                        case 4:
                            MapToTesterwInt32(betriebObResult.MessbetragMitTarifwertFaktorMultipliziert, 2363, yearIndex);
                            MapToTesterwInt32(betriebObResult.Hoechstbetrag, 2369, yearIndex);
                            break;
                        case 5:
                            MapToTesterwInt32(betriebObResult.MessbetragMitTarifwertFaktorMultipliziert, 2364, yearIndex);
                            MapToTesterwInt32(betriebObResult.Hoechstbetrag, 2370, yearIndex);
                            break;
                        case 6:
                            MapToTesterwInt32(betriebObResult.MessbetragMitTarifwertFaktorMultipliziert, 2365, yearIndex);
                            MapToTesterwInt32(betriebObResult.Hoechstbetrag, 2371, yearIndex);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// fills testerw values with results of SteuerfreieTeileinkuenfteResultData
        /// </summary>
        /// <param name="testerwSelbstaendigeArbeitLaufendeEinkuenfte"></param>
        /// <param name="testerwSelbstaendigeArbeitVeraeusserungsgewinne"></param>
        /// <param name="testerwGewerbebetriebLaufendeEinkuenfte"></param>
        /// <param name="testerwGewerbebetriebVeraeusserungsgewinne"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex">Index of cell for the results</param>
        private void MapSteuerfreieTeileinkuenfte(int testerwSelbstaendigeArbeitLaufendeEinkuenfte, int testerwSelbstaendigeArbeitVeraeusserungsgewinne, int testerwGewerbebetriebLaufendeEinkuenfte, int testerwGewerbebetriebVeraeusserungsgewinne, IResultData resultData, int yearIndex)
        {
            if (resultData is SteuerfreieTeileinkuenfteResultData result)
            {
                // Each income type is optional. When one is null, its two cells are left as they
                // were instead of being cleared.
                if (result.SteuerfreieTeileinkuenfteSelbstaendigeArbeit != null)
                {
                    SteuerfreieTeileinkuenfteEinkunftsartResultData result_Arbeit = result.SteuerfreieTeileinkuenfteSelbstaendigeArbeit;
                    MapToTesterwInt32(result_Arbeit.SteuerfreieLaufendeEinkuenfte, testerwSelbstaendigeArbeitLaufendeEinkuenfte, yearIndex);
                    MapToTesterwInt32(result_Arbeit.SteuerfreieVeraeusserungsgewinne, testerwSelbstaendigeArbeitVeraeusserungsgewinne, yearIndex);
                }

                if (result.SteuerfreieTeileinkuenfteGewerbebetrieb != null)
                {
                    SteuerfreieTeileinkuenfteEinkunftsartResultData result_Gewerbe = result.SteuerfreieTeileinkuenfteGewerbebetrieb;
                    MapToTesterwInt32(result_Gewerbe.SteuerfreieLaufendeEinkuenfte, testerwGewerbebetriebLaufendeEinkuenfte, yearIndex);
                    MapToTesterwInt32(result_Gewerbe.SteuerfreieVeraeusserungsgewinne, testerwGewerbebetriebVeraeusserungsgewinne, yearIndex);
                }
            }
        }

        /// <summary>
        /// Container contains the following fields:
        /// sum of all income
        /// taxable income(but taxrate is not applyed -> einkünfte zu tariflichem steuersatz nach teileinkünfte und freig.
        /// Proof for Sec. 37 Para 3 (should be 0)
        /// Par2 Abs. 4 UmwStG
        /// </summary>
        /// <param name="testerwSummeDerEinkuenfte"></param>
        /// <param name="testerwTariflicheKapitaleinkuenfte"></param>
        /// <param name="testerwSteuereinbehaltspruefung"></param>
        /// <param name="testerwVerlustePar2Abs4UmwStG"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapSummeDerEinkuenfte(int testerwSummeDerEinkuenfte, int testerwTariflicheKapitaleinkuenfte, int testerwSteuereinbehaltspruefung, int testerwVerlustePar2Abs4UmwStG, IResultData resultData, int yearIndex)
        {
            if (resultData is SummeDerEinkuenfteResultData summeDerEinkuenfteResultData)
            {
                MapToTesterwInt32(summeDerEinkuenfteResultData.SummeDerEinkuenfte, testerwSummeDerEinkuenfte, yearIndex);
                // Tariff-taxed capital income is only written from 2009 on and only when standard
                // data is present. For earlier years that cell is not touched.
                if (summeDerEinkuenfteResultData.StandardData != null && summeDerEinkuenfteResultData.StandardData.Veranlagungszeitraum >= 2009)
                {
                    decimal? value = summeDerEinkuenfteResultData.TariflichBesteuertesKapitalvermoegen;
                    // The result's own value wins when it is present. The override below only
                    // applies when it is missing and a capital income result exists for the same
                    // standard data.
                    if (!value.HasValue && ResultsDictionary.TryGetSingleValue(summeDerEinkuenfteResultData.StandardData, typeof(Kapitalvermoegen2009ResultData).FullName, out IResultData resultDataKap) && resultDataKap is Kapitalvermoegen2009ResultData)
                    {
                        // Under separate assessment the wish for the flat tax is read from the
                        // separate-assessment cell, otherwise from the Anlage Z cell. Only a
                        // stored value of 1 counts as yes, and a missing value counts as no.
                        bool isSteuerpflichtigerAbgeltungsgesteuert = TesterwProvider.INT_DVAR(summeDerEinkuenfteResultData.Veranlagungsform == Veranlagungsform.GetrennteVeranlagung ? Constants.testerw_2008_00270_Zveranl_Abgeltungsteuer_gewuenscht : Constants.testerw_2008_00240_Anlage_Z_Abgeltungsteuer_gewuenscht, yearIndex).GetValueOrDefault() == 1;
                        //Steuereinbehaltspruefung
                        bool getraennteBesteuerung = TesterwProvider.INT_DVAR(testerwSteuereinbehaltspruefung, yearIndex).GetValueOrDefault() == 1;
                        // && binds tighter than ||. So the tariff-taxed capital income is zeroed
                        // either when the flat tax is wanted and the calculation mode is the flat
                        // tax, or whenever the withholding check cell is 1 on its own.
                        if (isSteuerpflichtigerAbgeltungsgesteuert && summeDerEinkuenfteResultData.Modus.Abgeltungsteuer == BerechnungszweckAbgeltungsteuer.Abgeltungsteuer || getraennteBesteuerung)
                        {
                            value = 0;
                        }
                    }

                    // value may still be null here when neither the result nor the override
                    // supplied one.
                    MapToTesterwInt32(value, testerwTariflicheKapitaleinkuenfte, yearIndex);
                }

                // This is written regardless of the year. It is independent of the capital income
                // branch above.
                MapToTesterwInt32(summeDerEinkuenfteResultData.VerlustPar2Abs4UmwStG, testerwVerlustePar2Abs4UmwStG, yearIndex);
            }
        }
        /// <summary>
        /// Container contains the following fields:
        /// values with full tax rate
        /// values with reduced tax rate
        /// surcharge with full tax rate
        /// surcharge with reduced tax rate
        /// church tax with full tax rate
        /// church tax with reduced tax rate
        /// total payment difference with full tax rate
        /// total payment difference with reduced tax rate
        /// "Differenz der Steuern [32d] + SolZ + KiSt, Vorauszahlungen + Differenz der Abgeltungsteuer, Abzugsteuern" difference of (Abgeltung and Tarif)
        /// calculated tax after 32d-(1) with calculated tax rate until 2010
        /// calculated tax after 32d-(1) with reduced tax rate since 2011
        /// surcharge 32d-(1)
        /// church tax 32d
        /// Sec age difference
        /// Sec foreign tax
        /// full tax rate (spouse)
        /// reduced tax rate (spouse)
        /// surcharge with full tax rate (spouse)
        /// surcharge with reduced (spouse)
        /// church tax with full tax rate (spouse)
        /// church tax with reduced tax rate (spouse)
        /// foreign tax (differentiated by tax rate) (spouse)
        /// </summary>
        /// <param name="mappingParams"></param>
        private void MapTarifVersusAbgeltungs(MapTarifVersusAbgeltungResultDataParams mappingParams)
        {
            if (mappingParams.ResultData is TarifVersusAbgeltungsResultData tarifVersusAbgeltungsResultData)
            {
                int yearIndex = mappingParams.YearIndex;
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.FestzusetzendeSteuernOhne32dAbgeltung, mappingParams.TesterwFestzusetzendeSteuernOhne32dAbgeltung, yearIndex);
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.FestzusetzendeSteuernAbgeltung, mappingParams.TesterwFestzusetzendeSteuernAbgeltung, yearIndex);
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.FestzusetzendeSteuernTarif, mappingParams.TesterwFestzusetzendeSteuernTarif, yearIndex);
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.GesamtZahlungssaldoAbgeltung, mappingParams.TesterwGesamtZahlungssaldoAbgeltung, yearIndex);
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.GesamtZahlungssaldoTarif, mappingParams.TesterwGesamtZahlungssaldoTarif, yearIndex);
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.Solz32dAbs1Steuerpflichtiger, mappingParams.TesterwSolz32dAbs1, yearIndex);
                this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.Kirchensteuer32dSteuerpflichtiger, mappingParams.TesterwKirchensteuer32d, yearIndex);
                int year = tarifVersusAbgeltungsResultData.StandardData.Veranlagungszeitraum;
                bool calculateAbgeltung = false;

                // Assessment years up to 2010 compare the assessed income tax. Later years compare
                // the total payment balance, and each era writes to its own set of 32d cells.
                if (year <= 2010)
                {
                    this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.SteuernNach32dAbs1Abgeltung, mappingParams.TesterwSteuernNach32dAbs1AbgeltungBis2010, yearIndex);
                    // Neither difference cell is written if either tax is null. In that case
                    // calculateAbgeltung also stays false.
                    if (tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerTarif.HasValue && tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerAbgeltung.HasValue)
                    {
                        // When the tariff tax equals the flat tax, the gap goes to the flat-tax
                        // side and calculateAbgeltung stays false. So the flat-tax detail cells
                        // are only written when the tariff is strictly lower.
                        if (tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerTarif >= tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerAbgeltung)
                        {
                            this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerDifferenz, mappingParams.TesterwAbgFestzusetzendeSteuerDifferenz, yearIndex);
                        }
                        else
                        {
                            calculateAbgeltung = true;
                            // The gap is stored negated so the tariff-side difference cell
                            // receives a positive amount when tariff tax is lower than the flat
                            // tax. A null difference stays null rather than becoming zero.
                            this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerDifferenz.HasValue ? -tarifVersusAbgeltungsResultData.FestzusetzendeEinkommensteuerDifferenz : null, mappingParams.TesterwTarifFestzusetzendeSteuerDifferenz, yearIndex);
                        }
                    }
                }
                else
                {
                    this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.SteuernNach32dAbs1Abgeltung, mappingParams.TesterwSteuernNach32dAbs1AbgeltungAb2011, yearIndex);
                    if (tarifVersusAbgeltungsResultData.GesamtZahlungssaldoTarif.HasValue && tarifVersusAbgeltungsResultData.GesamtZahlungssaldoAbgeltung.HasValue)
                    {
                        if (tarifVersusAbgeltungsResultData.GesamtZahlungssaldoTarif >= tarifVersusAbgeltungsResultData.GesamtZahlungssaldoAbgeltung)
                        {
                            this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.GesamtZahlungssaldoDifferenz, mappingParams.TesterwAbgGesamtzahlungssaldoDifferenz, yearIndex);
                        }
                        else
                        {
                            calculateAbgeltung = true;
                            // The balance difference is negated here for the same reason as the
                            // pre-2011 branch: the tariff-side cell should hold a positive amount.
                            // A null difference is passed on as null.
                            this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.GesamtZahlungssaldoDifferenz.HasValue ? -tarifVersusAbgeltungsResultData.GesamtZahlungssaldoDifferenz : null, mappingParams.TesterwTarifGesamtzahlungssaldoDifferenz, yearIndex);
                        }
                    }
                }

                // The flat-tax details (tax under 32d (1) and foreign taxes) are only mapped when
                // the tariff comparison decided for the flat tax. In every other case these cells
                // are left untouched.
                if (calculateAbgeltung)
                {
                    Kapitalvermoegen2009ResultData resultDataAbgeltung = tarifVersusAbgeltungsResultData.Kapitalvermoegen2009ResultDataAbgeltung;
                    if (resultDataAbgeltung != null)
                    {
                        this.MapToTesterwInt32(resultDataAbgeltung.Steuer32dAbs1, mappingParams.TesterwSteuer32dAbs1, yearIndex);
                        //Anrechenbare ausländische Steuern nach 32d Abs. 5
                        this.MapToTesterwInt32(resultDataAbgeltung.AuslaendischeSteuern, mappingParams.TesterwAuslaendischeSteuern, yearIndex);
                    }
                }

                // Spouse values exist only under joint assessment. For any other assessment form
                // the spouse cells keep whatever they held before.
                if (tarifVersusAbgeltungsResultData.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
                {
                    this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.Solz32dAbs1Ehegatte, mappingParams.TesterwSolz32dAbs1Ehegatte, yearIndex);
                    this.MapToTesterwInt32(tarifVersusAbgeltungsResultData.Kirchensteuer32dEhegatte, mappingParams.TesterwKirchensteuer32dEhegatte, yearIndex);
                    if (calculateAbgeltung)
                    {
                        Kapitalvermoegen2009ResultData resultDataEhegatteAbgeltung = tarifVersusAbgeltungsResultData.Kapitalvermoegen2009ResultDataAbgeltungEhegatte;
                        if (resultDataEhegatteAbgeltung != null)
                        {
                            this.MapToTesterwInt32(resultDataEhegatteAbgeltung.Steuer32dAbs1, mappingParams.TesterwSteuer32dAbs1Ehegatte, yearIndex);
                            //Anrechenbare ausländische Steuern nach 32d Abs. 5
                            this.MapToTesterwInt32(resultDataEhegatteAbgeltung.AuslaendischeSteuern, mappingParams.TesterwAuslaendischeSteuernEhegatte, yearIndex);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Container contains the following fields:
        /// Exemption amount business 1
        /// capital gain business 1
        /// Sec 16 taxable captain gain business 1
        /// Sec 16 taxable conditional captain gain business 1
        /// Sec 16 taxable conditional captain gain business 2
        /// Sec 16 taxable conditional captain gain business 3
        /// </summary>
        /// <param name="testerwFreibetragOb1"></param>
        /// <param name="testerwVerbleibendeSteuerpflichtigeTeileinkuenfteOb1"></param>
        /// <param name="testerwSteuerpflichtigerVeraeusserungsgewinnOb1"></param>
        /// <param name="testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1"></param>
        /// <param name="testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb2"></param>
        /// <param name="testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb3"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapVeraeusserungsgewinnPar16GewerbebetriebOb(int testerwFreibetragOb1, int testerwVerbleibendeSteuerpflichtigeTeileinkuenfteOb1, int testerwSteuerpflichtigerVeraeusserungsgewinnOb1, int testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1, int testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb2, int testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb3, IResultData resultData, int yearIndex)
        {
            if (resultData is VeraeusserungsgewinnPar16GewerbebetriebObResultData result)
            {
                decimal? freibetrag = result.Freibetrag;
                decimal? verbleibendeSteuerpflichtigeTeileinkuenfte = result.VerbleibendeSteuerpflichtigeTeileinkuenfte;

                decimal? steuerpflichtigerVeraeussererungsgewinn = result.SteuerpflichtigerVeraeusserungsgewinn;
                decimal? steuerpflichtigerBeguenstigterVeraeusserungsgewinn = result.SteuerpflichtigerBeguenstigterVeraeusserungsgewinn;

                // Only object 1 fills the exemption, remaining partial income and taxable gain
                // cells. Objects 2 and 3 fill only their favoured-gain cell, and other ids write
                // nothing.
                switch (result.StandardData.ObjectId)
                {
                    case 1:
                        MapToTesterwInt32(freibetrag, testerwFreibetragOb1, yearIndex);
                        MapToTesterwInt32(verbleibendeSteuerpflichtigeTeileinkuenfte, testerwVerbleibendeSteuerpflichtigeTeileinkuenfteOb1, yearIndex);
                        MapToTesterwInt32(steuerpflichtigerVeraeussererungsgewinn, testerwSteuerpflichtigerVeraeusserungsgewinnOb1, yearIndex);
                        //Sec 6b EStG or Sec 6c EStG was claimed => capital gain free
                        if (result.RuecklagenNachPar6bOder6cWurdeInAnspruchGenommen)
                        {
                            MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn.HasValue ? 0m : (decimal?)null, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1, yearIndex);
                        }
                        else
                        {
                            MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1, yearIndex);
                        }
                        break;
                    case 2:
                        MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb2, yearIndex);
                        break;
                    case 3:
                        MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb3, yearIndex);
                        break;
                }
            }

        }

        /// <summary>
        /// Container contains the following fields:
        /// Exemption amount business 1
        /// Capital gain business 1
        /// Sec 16 taxable captain gain business 1
        /// Sec 16 taxable conditional captain gain business 1
        /// Sec 16 taxable conditional captain gain business 2
        /// Sec 16 taxable conditional captain gain business 3
        /// </summary>
        /// <param name="testerwFreibetragOb1"></param>
        /// <param name="testerwVerbleibendeSteuerpflichtigeTeileinkuenfteOb1"></param>
        /// <param name="testerwSteuerpflichtigerVeraeusserungsgewinnOb1"></param>
        /// <param name="testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1"></param>
        /// <param name="testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb2"></param>
        /// <param name="testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb3"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapVeraeusserungsgewinnPar16SelbstaendigOb(int testerwFreibetragOb1, int testerwVerbleibendeSteuerpflichtigeTeileinkuenfteOb1, int testerwSteuerpflichtigerVeraeusserungsgewinnOb1, int testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1, int testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb2, int testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb3, IResultData resultData, int yearIndex)
        {
            if (resultData is VeraeusserungsgewinnPar16SelbstaendigObResultData result)
            {
                decimal? freibetrag = result.Freibetrag;
                decimal? verbleibendeSteuerpflichtigeTeileinkuenfte = result.VerbleibendeSteuerpflichtigeTeileinkuenfte;

                decimal? steuerpflichtigerVeraeussererungsgewinn = result.SteuerpflichtigerVeraeusserungsgewinn;
                decimal? steuerpflichtigerBeguenstigterVeraeusserungsgewinn = result.SteuerpflichtigerBeguenstigterVeraeusserungsgewinn;

                // Only object 1 fills the exemption, remaining partial income and taxable gain
                // cells. Objects 2 and 3 fill only their favoured-gain cell, and other ids write
                // nothing.
                switch (result.StandardData.ObjectId)
                {
                    case 1:
                        MapToTesterwInt32(freibetrag, testerwFreibetragOb1, yearIndex);
                        MapToTesterwInt32(verbleibendeSteuerpflichtigeTeileinkuenfte, testerwVerbleibendeSteuerpflichtigeTeileinkuenfteOb1, yearIndex);
                        MapToTesterwInt32(steuerpflichtigerVeraeussererungsgewinn, testerwSteuerpflichtigerVeraeusserungsgewinnOb1, yearIndex);
                        //Sec 6b EStG or Sec 6c EStG was claimed => capital gain free
                        if (result.RuecklagenNachPar6bOder6cWurdeInAnspruchGenommen)
                        {
                            MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn.HasValue ? 0m : (decimal?)null, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1, yearIndex);
                        }
                        else
                        {
                            MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb1, yearIndex);
                        }
                        break;
                    case 2:
                        MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb2, yearIndex);
                        break;
                    case 3:
                        MapToTesterwInt32(steuerpflichtigerBeguenstigterVeraeusserungsgewinn, testerwSteuerpflichtigerBeguenstigterVeraeusserungsgewinnOb3, yearIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// Container contains the following fields:
        /// exemption amount (object 1)
        /// Sec 16 taxable capital gain business 1
        /// </summary>
        /// <param name="testerwFreibetrag"></param>
        /// <param name="testerwSteuerpflichtigerVeraeusserungsgewinn1"></param>
        /// <param name="testerwSteuerpflichtigerVeraeusserungsgewinn2"></param>
        /// <param name="testerwSteuerpflichtigerVeraeusserungsgewinn3"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapVeraeusserungsgewinnParagraph17Ob(int testerwFreibetrag, int testerwSteuerpflichtigerVeraeusserungsgewinn1, int testerwSteuerpflichtigerVeraeusserungsgewinn2, int testerwSteuerpflichtigerVeraeusserungsgewinn3, IResultData resultData, int yearIndex)
        {
            if (resultData is VeraeusserungsgewinnParagraph17ObResultData result)
            {
                decimal? freibetrag = result.Freibetrag;
                decimal? steuerpflichtigerVeraeussererungsgewinn = result.SteuerpflichtigerVeraeusserungsgewinn;

                // Object 1 writes its taxable gain into two cells, and object 2 writes into the
                // third. Any other id writes nothing.
                switch (result.StandardData.ObjectId)
                {
                    case 1:
                        MapToTesterwInt32(freibetrag, testerwFreibetrag, yearIndex);
                        MapToTesterwInt32(steuerpflichtigerVeraeussererungsgewinn, testerwSteuerpflichtigerVeraeusserungsgewinn1, yearIndex);
                        MapToTesterwInt32(steuerpflichtigerVeraeussererungsgewinn, testerwSteuerpflichtigerVeraeusserungsgewinn2, yearIndex);
                        break;
                    case 2:
                        MapToTesterwInt32(steuerpflichtigerVeraeussererungsgewinn, testerwSteuerpflichtigerVeraeusserungsgewinn3, yearIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// save the remaining loss in container
        /// </summary>
        /// <param name="testerwVerbleibenderVerlust"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex">Index of the cell</param>
        private void MapVerlustabzug(int testerwVerbleibenderVerlust, IResultData resultData, int yearIndex)
        {
            // Only the remaining loss is carried into the year cell, and nothing is written for
            // other result types.
            if (resultData is VerlustabzugResultData result)
            {
                MapToTesterwInt32(result.VerbleibenderVerlust, testerwVerbleibenderVerlust, yearIndex);
            }
        }

        /// <summary>
        /// Target fields for Einkünfte aus Vermietung und Verpachtung
        /// </summary>
        /// <param name="testerwEinkuenfte"></param>
        /// <param name="resultData"></param>
        /// <param name="yearIndex"></param>
        private void MapVermietungVerpachtung(int testerwEinkuenfte, IResultData resultData, int yearIndex)
        {
            // Only the income amount is mapped, and nothing is written for other result types.
            if (resultData is VermietungVerpachtungResultData result)
            {
                MapToTesterwInt32(result.Einkuenfte, testerwEinkuenfte, yearIndex);
            }
        }
    }
}
