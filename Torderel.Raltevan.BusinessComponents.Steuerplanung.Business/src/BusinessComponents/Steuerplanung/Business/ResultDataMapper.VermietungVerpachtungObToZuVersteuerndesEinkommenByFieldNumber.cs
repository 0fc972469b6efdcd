using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Extension.Math;
using System;
using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class ResultDataMapper
    {
        #region VuV

        /// <summary>
        /// Writes the proportional surplus of one rented property into the slot chosen by the
        /// property's ObjectId for the given year.
        /// </summary>
        private void MapVermietungVerpachtungOb(MapVermietungVerpachtungObResultDataParams mappingParams)
        {
            // Any other result type is ignored, so the method can be called with every result
            // without prior filtering.
            if (!(mappingParams.ResultData is TaxCalculation.VermietungVerpachtungObResultData resultData))
            {
                return;
            }

            decimal? anteiligerUeberschuss = resultData.AnteiligerUeberschuss;

            int? testerWId = null;
            switch (resultData.StandardData.ObjectId)
            {
                case 1:
                    testerWId = mappingParams.TesterwUeberschussVuV1;
                    break;
                case 2:
                    testerWId = mappingParams.TesterwUeberschussVuV2;
                    break;
                case 3:
                    testerWId = mappingParams.TesterwUeberschussVuV3;
                    break;
                case 4:
                    testerWId = mappingParams.TesterwUeberschussVuV4;
                    break;
                case 5:
                    testerWId = mappingParams.TesterwUeberschussVuV5;
                    break;
                case 6:
                    testerWId = mappingParams.TesterwUeberschussVuV6;
                    break;
                case 7:
                    testerWId = mappingParams.TesterwUeberschussVuV7;
                    break;
                case 8:
                    testerWId = mappingParams.TesterwUeberschussVuV8;
                    break;
                case 9:
                    testerWId = mappingParams.TesterwUeberschussVuV9;
                    break;
                case 10:
                    testerWId = mappingParams.TesterwUeberschussVuV10;
                    break;
                // ObjectId 11 has no case and, like any id not listed, falls to default and leaves
                // testerWId null, so nothing is written and no flag is raised.
                case 12:
                    testerWId = mappingParams.TesterwUeberschussVuVIman;
                    break;
                default:
                    break;
            }

            // Only ids that matched a case get a slot; the cast below is safe because of this null
            // check.
            if (testerWId != null)
            {
                MapToTesterwInt32(anteiligerUeberschuss, (int)testerWId, mappingParams.YearIndex);
            }
        }
        #endregion



        #region Versorgungsfreibetrag

        /// <summary>
        /// Copies the pension payments of Anlage N into one slot when the result is of the matching
        /// type; other results are ignored.
        /// </summary>
        private void MapVersorgungsfreibetrag(
            int testerwVersorgungsbezuegeAnlageN,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if (resultData is TaxCalculation.VersorgungsfreibetragResultData versorgungsfreibetragResultData)
            {
                MapToTesterwInt32(versorgungsfreibetragResultData.VersorgungsbezuegeAnlageN, testerwVersorgungsbezuegeAnlageN, yearIndex);
            }
        }

        /// <summary>
        /// Splits the pension allowance into the Anlage N slot and the Anlage SO slot.
        /// </summary>
        private void MapVersorgungsfreibetragAufteilung(
            int testerwVersorgungsfreibetragAnlageN,
            int testerwVersorgungsfreibetragAnlageSo,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if (resultData is TaxCalculation.VersorgungsfreibetragAufteilungResultData versorgungsfreibetragResultData)
            {
                // The Anlage N slot holds the allowance plus its supplement, for example 1,500 and
                // 450 give 1,950; how a null operand is treated depends on RaltevanMath.Add.
                decimal? testerwertAnlageN = RaltevanMath.Add(versorgungsfreibetragResultData.VersorgungsfreibetragAnlageN,
                    versorgungsfreibetragResultData.ZuschlagZumVersorgungsfreibetragAnlageN);

                MapToTesterwInt32(testerwertAnlageN, testerwVersorgungsfreibetragAnlageN, yearIndex);
                MapToTesterwInt32(versorgungsfreibetragResultData.VersorgungsfreibetragAnlageSo, testerwVersorgungsfreibetragAnlageSo, yearIndex);
            }
        }

        #endregion
        #region Vollverzinsung

        /// <summary>
        /// Writes base, monthly rate, full months and interest of the late-payment interest result
        /// into four slots for the year.
        /// </summary>
        private void MapVollverzinsung(
            int testerwBemessungsgrundlage,
            int testerwZinssatz,
            int testerwMonate,
            int testerwVollverzinsung,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if (resultData is TaxCalculation.VollverzinsungObResultData vollverzinsungObResultData)
            {
                MapToTesterwDouble(vollverzinsungObResultData.Bemessungsgrundlage, testerwBemessungsgrundlage, yearIndex);
                MapToTesterwDouble(vollverzinsungObResultData.ZinssatzProMonat, testerwZinssatz, yearIndex);
                // The cast to short happens before MapToTesterwShort runs, so the range check of
                // that method does not cover this value; a null month count stays null through the
                // nullable cast and is then skipped.
                MapToTesterwShort((short?)vollverzinsungObResultData.VolleMonateVonBeginnBisEndeZinslauf, testerwMonate, yearIndex);
                MapToTesterwDouble(vollverzinsungObResultData.Zinsen, testerwVollverzinsung, yearIndex);
            }
        }
        #endregion

        #region Vorsorgeaufwendungen nach § 10 Abs. 1 Nr. 2 i.V.m. Abs. 3 EStG (VorsorgeaufwendungenBemessungsgrundlagenResultData)

        /// <summary>
        /// Maps the bases of provident expenses; each nested part is optional and a missing part
        /// leaves its slots unwritten rather than cleared.
        /// </summary>
        private void MapVorsorgeaufwendungenBemessungsgrundlagen(
            int testerwSummeAltersvorsorgeaufwendungen,
            int testerwTarifHoechstbetrag10Abs3Basisversorgung,
            int testerwTarifSatzRentenVersicherung,
            int testerwTarifProzentwert10Abs3Basisversorgung,
            int testerwBemessungsgrundlageFiktiverGesamtbeitrag,
            int testerwFiktiverGesamtbeitrag,
            int testerwSummeSonstigeVorsorgeaufwendungen,
            int testerwKrankengeldAnteil,
            int testerwErstattungsueberhangKrankenPflegeVersicherung,
            int testerwBasisKrankenPflegeVersicherung,
            int testerwAnsetzbareKapitalLebensVersicherung,
            int testerwZusaetzlicherHoechstbetrag,
            int testerwUebersteigenderHoechstbetrag,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if (!(resultData is TaxCalculation.VorsorgeaufwendungenBemessungsgrundlagenResultData vorsorgeaufwendungenBemessungsgrundlagenResultData))
            {
                return;
            }

            // This slot is written before the null checks, so it is set even when every nested
            // part is missing.
            MapToTesterwInt32(vorsorgeaufwendungenBemessungsgrundlagenResultData.SummeSonstigeVorsorgeaufwendungen, testerwSummeSonstigeVorsorgeaufwendungen, yearIndex);

            TaxCalculation.VorsorgeaufwendungenBemessungsgrundlagenProPersonResultData summeBemessungsgrundlagen = vorsorgeaufwendungenBemessungsgrundlagenResultData.SummeBemessungsgrundlagen;
            if (summeBemessungsgrundlagen != null)
            {
                TaxCalculation.AltersvorsorgeaufwendungenResultData altersvorsorgeaufwendungenResultData = summeBemessungsgrundlagen.Altersvorsorgeaufwendungen;
                if (altersvorsorgeaufwendungenResultData != null)
                {
                    MapToTesterwInt32(altersvorsorgeaufwendungenResultData.SummeAltersvorsorgeaufwendungen, testerwSummeAltersvorsorgeaufwendungen, yearIndex);
                }

                TaxCalculation.ZusaetzlicheFreiwilligePflegeVersicherungResultData zusaetzlicheFreiwilligePflegeVersicherungResultData = summeBemessungsgrundlagen.ZusaetzlicheFreiwilligePflegeVersicherung;

                if (zusaetzlicheFreiwilligePflegeVersicherungResultData != null)
                {
                    MapToTesterwInt32(zusaetzlicheFreiwilligePflegeVersicherungResultData.ZusaetzlicherHoechstbetrag, testerwZusaetzlicherHoechstbetrag, yearIndex);
                    MapToTesterwInt32(zusaetzlicheFreiwilligePflegeVersicherungResultData.UebersteigenderBetrag, testerwUebersteigenderHoechstbetrag, yearIndex);
                }
            }

            TaxCalculation.BasisversorgungResultData basisversorgungResultData = vorsorgeaufwendungenBemessungsgrundlagenResultData.BasisversorgungResultData;
            if (basisversorgungResultData != null)
            {
                MapToTesterwInt32(basisversorgungResultData.BemessungsgrundlageFiktiverGesamtbeitrag, testerwBemessungsgrundlageFiktiverGesamtbeitrag, yearIndex);
                MapToTesterwInt32(basisversorgungResultData.FiktiverGesamtbeitrag, testerwFiktiverGesamtbeitrag, yearIndex);

                TaxCalculation.BasisversorgungTarifwerteResultData basisversorgungTarifwerteResultData = basisversorgungResultData.BasisversorgungTarifwerte;
                if (basisversorgungTarifwerteResultData != null)
                {
                    MapToTesterwInt32(basisversorgungTarifwerteResultData.TarifHoechstbetrag10Abs3Basisversorgung, testerwTarifHoechstbetrag10Abs3Basisversorgung, yearIndex);
                    // The pension insurance rate goes into a float slot and can raise the
                    // out-of-range flag, while the percentage below goes into a double slot, which
                    // never does.
                    MapToTesterwFloat(basisversorgungTarifwerteResultData.TarifSatzRentenVersicherung, testerwTarifSatzRentenVersicherung, yearIndex);
                    MapToTesterwDouble(basisversorgungTarifwerteResultData.TarifProzentwert10Abs3Basisversorgung, testerwTarifProzentwert10Abs3Basisversorgung, yearIndex);
                }
            }

            TaxCalculation.BasisKrankenPflegeVersicherungResultData basisKrankenPflegeVersicherungResultData = vorsorgeaufwendungenBemessungsgrundlagenResultData.BasisKrankenPflegeVersicherung;
            if (basisKrankenPflegeVersicherungResultData != null)
            {
                MapToTesterwInt32(basisKrankenPflegeVersicherungResultData.KrankengeldAnteil, testerwKrankengeldAnteil, yearIndex);
                MapToTesterwInt32(basisKrankenPflegeVersicherungResultData.ErstattungsueberhangKrankenPflegeVersicherung, testerwErstattungsueberhangKrankenPflegeVersicherung, yearIndex);
                MapToTesterwInt32(basisKrankenPflegeVersicherungResultData.BasisKrankenPflegeVersicherung, testerwBasisKrankenPflegeVersicherung, yearIndex);
            }

            TaxCalculation.KapitalLebensVersicherungResultData kapitalLebensVersicherungResultData = vorsorgeaufwendungenBemessungsgrundlagenResultData.AnsatzKapitalLebensVersicherung;
            if (kapitalLebensVersicherungResultData != null)
            {
                MapToTesterwInt32(kapitalLebensVersicherungResultData.AnsetzbareKapitalLebensVersicherung, testerwAnsetzbareKapitalLebensVersicherung, yearIndex);
            }
          
        }
        #endregion







        #region Vorsorgeaufwendungen nach § 10 Abs. 3 EStG (Vorsorgeaufwendungen10Abs3ResultData)

        /// <summary>
        /// Maps the capped provident expenses; the first three slots are filled before the
        /// pre-deduction part is checked.
        /// </summary>
        private void MapVorsorgeaufwendungen10Abs3(
            int testerwUebersteigendeVorsorgeaufwendungen,
            int testerwTarifVorwegabzugHoechstbetrag,
            int testerwKuerzungVorwegabzugHoechstbetrag,
            int testerwAnsatzVersicherungsbeitraegeVorwegabzugHoechstbetragAnsetzbareVersicherungsbeitraege,
            int testerwAnsatzVersicherungsbeitraegeVorwegabzugHoechstbetragVerbleibendeVersicherungsbeitraege,
            int testerwAnsatzVersicherungsbeitraegeGrundhoechstbetragAnsetzbareVersicherungsbeitraege,
            int testerwAnsatzVersicherungsbeitraegeGrundhoechstbetragVerbleibendeVersicherungsbeitraege,
            int testerwAnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetragAnsetzbareVersicherungsbeitraege,
            int testerwAnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetragVerbleibendeVersicherungsbeitraege,
            int testerwVorsorgeaufwendungen,
            int testerwVorsorgeaufwendungen2,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if(!(resultData is TaxCalculation.Vorsorgeaufwendungen10Abs3ResultData resultDataVorsorge))
            {
                return;
            }
            MapToTesterwInt32(resultDataVorsorge.UebersteigendeVorsorgeaufwendungen, testerwUebersteigendeVorsorgeaufwendungen, yearIndex);

            decimal? vorsorgeaufwendungen = resultDataVorsorge.Vorsorgeaufwendungen;
            // The same amount is deliberately written into two separate slots.
            MapToTesterwInt32(vorsorgeaufwendungen, testerwVorsorgeaufwendungen, yearIndex);
            MapToTesterwInt32(vorsorgeaufwendungen, testerwVorsorgeaufwendungen2, yearIndex);


            TaxCalculation.VorwegabzugResultData vorwegabzugResultData = resultDataVorsorge.Vorwegabzug;
            // Without a pre-deduction result all remaining slots stay unwritten for this year.
            if(vorwegabzugResultData == null) { return; }

            if (vorwegabzugResultData.Tarifwerte != null)
            {
                TaxCalculation.VorwegabzugTarifwerteResultData vorwegabzugTarifwerteResultData = vorwegabzugResultData.Tarifwerte;
                MapToTesterwInt32(vorwegabzugTarifwerteResultData.TarifVorwegabzugHoechstbetrag, 
                    testerwTarifVorwegabzugHoechstbetrag, yearIndex);
            }

            // This value is written whenever the pre-deduction result exists, even if its tariff
            // values are missing.
            MapToTesterwInt32(vorwegabzugResultData.KuerzungVorwegabzugHoechstbetrag, testerwKuerzungVorwegabzugHoechstbetrag, yearIndex);

            // The three blocks below share one result type, each holding the deductible and the
            // remaining contributions for one cap step.
            if (vorwegabzugResultData.AnsatzVersicherungsbeitraegeVorwegabzugHoechstbetrag != null)
            {
                TaxCalculation.VorwegabzugAnsatzVersicherungsbeitraegeResultData ansatzVersicherungsbeitraegeVorwegabzugHoechstbetrag = vorwegabzugResultData.AnsatzVersicherungsbeitraegeVorwegabzugHoechstbetrag;
                MapToTesterwInt32(ansatzVersicherungsbeitraegeVorwegabzugHoechstbetrag.AnsetzbareVersicherungsbeitraege,
                    testerwAnsatzVersicherungsbeitraegeVorwegabzugHoechstbetragAnsetzbareVersicherungsbeitraege, yearIndex);
                MapToTesterwInt32(ansatzVersicherungsbeitraegeVorwegabzugHoechstbetrag.VerbleibendeVersicherungsbeitraege,
                    testerwAnsatzVersicherungsbeitraegeVorwegabzugHoechstbetragVerbleibendeVersicherungsbeitraege, yearIndex);
            }

            if (vorwegabzugResultData.AnsatzVersicherungsbeitraegeGrundhoechstbetrag != null)
            {
                TaxCalculation.VorwegabzugAnsatzVersicherungsbeitraegeResultData ansatzVersicherungsbeitraegeGrundhoechstbetrag = vorwegabzugResultData.AnsatzVersicherungsbeitraegeGrundhoechstbetrag;
                MapToTesterwInt32(ansatzVersicherungsbeitraegeGrundhoechstbetrag.AnsetzbareVersicherungsbeitraege,
                    testerwAnsatzVersicherungsbeitraegeGrundhoechstbetragAnsetzbareVersicherungsbeitraege, yearIndex);
                MapToTesterwInt32(ansatzVersicherungsbeitraegeGrundhoechstbetrag.VerbleibendeVersicherungsbeitraege,
                    testerwAnsatzVersicherungsbeitraegeGrundhoechstbetragVerbleibendeVersicherungsbeitraege, yearIndex);
            }

            if (vorwegabzugResultData.AnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetrag != null)
            {
                TaxCalculation.VorwegabzugAnsatzVersicherungsbeitraegeResultData ansatzVersicherungsbeitraegeHaelfteGrundhoechstbetrag = vorwegabzugResultData.AnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetrag;
                MapToTesterwInt32(ansatzVersicherungsbeitraegeHaelfteGrundhoechstbetrag.AnsetzbareVersicherungsbeitraege,
                    testerwAnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetragAnsetzbareVersicherungsbeitraege, yearIndex);
                MapToTesterwInt32(ansatzVersicherungsbeitraegeHaelfteGrundhoechstbetrag.VerbleibendeVersicherungsbeitraege,
                    testerwAnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetragVerbleibendeVersicherungsbeitraege, yearIndex);
            }
        }
        #endregion

        #region Vorsorgeaufwendungen nach § 10 Abs. 3 und 4 EStG (Vorsorgeaufwendungen10Abs3Abs4ResultData)
        /// <summary>
        /// Writes seven values of the capped old-age and other provident expenses; other result
        /// types are ignored.
        /// </summary>
        private void MapVorsorgeaufwendungen10Abs3Abs4(
            int testerwHoechstbetrag10Abs3BasisversorgungGekuerzt,
            int testerwBemessungsgrundlageAltersvorsorgeaufwendungen,
            int testerwHoechstbetrag10Abs3BasisversorgungAnteilig,
            int testerwAnzusetzendeAltersvorsorgeaufwendungen,
            int testerwTarifHoechstbetrag10Abs4SonstigeVorsorgeaufwendungen,
            int testerwAnzusetzendeSonstigeVorsorgeaufwendungen,
            int testerwVorsorgeaufwendungen,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if (resultData is TaxCalculation.Vorsorgeaufwendungen10Abs3Abs4ResultData resultDataTmp)
            {
                MapToTesterwInt32(resultDataTmp.Hoechstbetrag10Abs3BasisversorgungGekuerzt, testerwHoechstbetrag10Abs3BasisversorgungGekuerzt, yearIndex);
                MapToTesterwInt32(resultDataTmp.BemessungsgrundlageAltersvorsorgeaufwendungen, testerwBemessungsgrundlageAltersvorsorgeaufwendungen, yearIndex);
                MapToTesterwInt32(resultDataTmp.Hoechstbetrag10Abs3BasisversorgungAnteilig, testerwHoechstbetrag10Abs3BasisversorgungAnteilig, yearIndex);
                MapToTesterwInt32(resultDataTmp.AnzusetzendeAltersvorsorgeaufwendungen, testerwAnzusetzendeAltersvorsorgeaufwendungen, yearIndex);
                MapToTesterwInt32(resultDataTmp.TarifHoechstbetrag10Abs4SonstigeVorsorgeaufwendungen, testerwTarifHoechstbetrag10Abs4SonstigeVorsorgeaufwendungen, yearIndex);
                MapToTesterwInt32(resultDataTmp.AnzusetzendeSonstigeVorsorgeaufwendungen, testerwAnzusetzendeSonstigeVorsorgeaufwendungen, yearIndex);
                MapToTesterwInt32(resultDataTmp.Vorsorgeaufwendungen, testerwVorsorgeaufwendungen, yearIndex);
            }
        }
        #endregion

        #region Vorsorgeaufwendungen nach § 10 Abs. 3 und 4a EStG (Vorsorgeaufwendungen10Abs3Abs4aResultData)


        private void MapVorsorgeaufwendungen10Abs3Abs4a(
            int testerwErgEigeneKapitalgedeckteRentenversicherungId,
            int testerwAuswEigeneKapitalgedeckteRentenversicherung,
            Dictionary<string, int> testerwIds,
            TaxCalculation.Vorsorgeaufwendungen10Abs3Abs4aResultData resultData,
            int yearIndex)
        {
            // Unlike the sibling methods, this one takes the typed result directly and only guards
            // against null.
            if(resultData == null) { return; }

            // Reads the slot for the same year and copies it into a second slot, so the first slot
            // must already be written for this year before this method runs.
            MapToTesterwInt32(TesterwProvider.LONG_DVAR(testerwErgEigeneKapitalgedeckteRentenversicherungId, yearIndex), 
                testerwAuswEigeneKapitalgedeckteRentenversicherung, yearIndex);


            // Each lookup throws KeyNotFoundException if the dictionary lacks the property name,
            // so the caller must supply keys exactly matching these nameof values.
            MapToTesterwInt32(resultData.Hoechstbetrag10Abs3BasisversorgungGekuerzt, testerwIds[nameof(resultData.Hoechstbetrag10Abs3BasisversorgungGekuerzt)], yearIndex);
            MapToTesterwInt32(resultData.BemessungsgrundlageErhoehungsbetrag, testerwIds[nameof(resultData.BemessungsgrundlageErhoehungsbetrag)], yearIndex);
            MapToTesterwInt32(resultData.Erhoehungsbetrag, testerwIds[nameof(resultData.Erhoehungsbetrag)], yearIndex);
            MapToTesterwInt32(resultData.Vorsorgeaufwendungen, testerwIds[nameof(resultData.Vorsorgeaufwendungen)], yearIndex);
        }

        #endregion

        #region Vorsorgepauschale 2002 (Vorsorgepauschale2002ResultData)
        private void MapVorsorgepauschale2002(int testerwVorsorgepauschale, TaxCalculation.IResultData resultData, int yearIndex)
        {
            if (resultData is TaxCalculation.Vorsorgepauschale2002ResultData vorsorgepauschale2002ResultData)
            {
                MapToTesterwInt32(vorsorgepauschale2002ResultData.Vorsorgepauschale, testerwVorsorgepauschale, yearIndex);
            }
        }
        #endregion

        #region Vorsorgepauschale 2005 (Vorsorgepauschale2005ResultData)

        private void MapVorsorgepauschale2005(int testerwVorsorgepauschale, TaxCalculation.IResultData resultData, int yearIndex)
        {
            if (resultData is TaxCalculation.Vorsorgepauschale2005ResultData vorsorgepauschale2005ResultData)
            {
                MapToTesterwInt32(vorsorgepauschale2005ResultData.Vorsorgepauschale, testerwVorsorgepauschale, yearIndex);
            }
        }
        #endregion

        #region ZuVersteuerndesEinkommen

        /// <summary>
        /// Writes the taxable income and the child allowances into their slots for the year.
        /// </summary>
        private void MapZuVersteuerndesEinkommen(
            int testerwZuVersteuerndesEinkommen,
            int testerwKinderfreibetraege,
            TaxCalculation.IResultData resultData,
            int yearIndex)
        {
            if(resultData is TaxCalculation.ZuVersteuerndesEinkommenResultData zuVersteuerndesEinkommenResultData)
            {
                MapToTesterwInt32(zuVersteuerndesEinkommenResultData.ZuVersteuerndesEinkommen, testerwZuVersteuerndesEinkommen, yearIndex);
                MapToTesterwInt32(zuVersteuerndesEinkommenResultData.Kinderfreibetraege, testerwKinderfreibetraege, yearIndex);
            }
        }
        #endregion




        #region Mapping-Methoden

		/// <summary>
		/// Mapping des 'value' auf einen ganzzahligen Integer-Tester W
		/// </summary>
		/// <param name="value"></param>
		/// <param name="testerwName"></param>
		/// <param name="testerwIndex"></param>
		public void MapToTesterwInt32(decimal? value, int testerwName, int testerwIndex)
        {
            // A value that cannot be converted to Int32 sets HasOutOfRangeValue and leaves the
            // slot as it was, so a failed conversion never overwrites an earlier value for that
            // year.
            if (!value.TryConvertToInt32(out int? convertedValue))
            {
                HasOutOfRangeValue = true;
            }
            else
            {
                // The converted value may be null; this overload of LONG_DVAR takes the value as
                // its third argument, while the two-argument call in
                // MapVorsorgeaufwendungen10Abs3Abs4a reads a slot.
                TesterwProvider.LONG_DVAR(testerwName, testerwIndex, convertedValue);
            }
        }

        /// <summary>
        /// Mapping des 'value' auf einen gebrochenrationalen Double-Tester W
        /// </summary>
        /// <param name="value"></param>
        /// <param name="testerwName"></param>
        /// <param name="testerwIndex"></param>
        public void MapToTesterwDouble(decimal? value, int testerwName, int testerwIndex)
        {
            // The explicit decimal-to-double conversion never fails for a decimal value and a null
            // value stays null, so unlike the Int32 and Float paths no out-of-range flag is raised
            // here and null is passed through to the slot.
            double? temp = (double?)value;
            TesterwProvider.DOUBLE_DVAR(testerwName, testerwIndex, temp);
        }

        /// <summary>
        /// Mapping des 'value' auf einen ganzzahligen Short-Tester W
        /// </summary>
        /// <param name="value"></param>
        /// <param name="testerwName"></param>
        /// <param name="testerwIndex"></param>
        public void MapToTesterwShort(short? value, int testerwName, int testerwIndex)
        {

            // A null value leaves the slot untouched, unlike MapToTesterwDouble, which forwards
            // null to the provider.
            if(!value.HasValue) { return; }

            TesterwProvider.INT_DVAR(testerwName, testerwIndex, value);
        }

        /// <summary>
        /// Mapping des 'value' auf einen gebrochenrationalen Float-Tester W
        /// </summary>
        /// <param name="value"></param>
        /// <param name="testerwName"></param>
        /// <param name="testerwIndex"></param>
        public void MapToTesterwFloat(decimal? value, int testerwName, int testerwIndex)
        {
            // Same rule as MapToTesterwInt32: a value outside the float range only raises
            // HasOutOfRangeValue and writes nothing.
            if (!value.TryConvertToFloat(out float? convertedValue))
            {
                HasOutOfRangeValue = true;
            }
            else
            {
                TesterwProvider.FLOAT_DVAR(testerwName, testerwIndex, convertedValue);
            }
        }
        #endregion
    }
}
