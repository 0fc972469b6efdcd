namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    using System;

    using Torderel.Raltevan.TaxCalculation;

    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Writes church tax and its bases for one year from the church tax result found under the
        /// standard params. If no such result exists, or it has another type, nothing is written.
        /// The last target is optional; when it is null, that value is skipped.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenKirchensteuerResultData(int testerwKirchensteuer, int testerwBemessungsgrundlage, int testerwZuVersteuerndesEinkommen, DataContainerDictionary dictionary, StandardParams standardParams, int yearIndex, int? testerwZuVersteuerndesEinkommenOhneSteuerfreieTeileinkuenfte = null)
        {
            if (dictionary.TryGetSingleValue(standardParams, NameKirchensteuerResultData, out IResultData resultData) && resultData is KirchensteuerResultData kirchensteuerResultData)
            {
                this.MapToTesterwInt32(kirchensteuerResultData.Kirchensteuer, testerwKirchensteuer, yearIndex);

                // Without bases only the church tax amount is written, and the base variables keep
                // whatever they held before.
                if (kirchensteuerResultData.Bemessungsgrundlagen != null)
                {
                    KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenResultData = kirchensteuerResultData.Bemessungsgrundlagen;

                    this.MapToTesterwInt32(
                        bemessungsgrundlagenResultData.BemessungsgrundlageInklusiveSteuerNach32d,
                        testerwBemessungsgrundlage,
                        yearIndex);

                    this.MapToTesterwInt32(
                        bemessungsgrundlagenResultData.ZuVersteuerndesEinkommen,
                        testerwZuVersteuerndesEinkommen,
                        yearIndex);

                    // Only callers that pass a target variable get the base without tax-exempt
                    // partial income. Other callers leave that engine variable untouched.
                    if (testerwZuVersteuerndesEinkommenOhneSteuerfreieTeileinkuenfte.HasValue)
                    {
                        this.MapToTesterwInt32(
                            bemessungsgrundlagenResultData.ZuVersteuerndesEinkommenOhneSteuerfreieTeileinkuenfte,
                            testerwZuVersteuerndesEinkommenOhneSteuerfreieTeileinkuenfte.GetValueOrDefault(),
                            yearIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the lump sum offset by loss carry-back. It writes nothing when the dictionary
        /// holds no matching result.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenVerlustruecktragResultData(int testerwVerlustabzug, DataContainerDictionary dictionary, StandardParams standardParams, int yearIndex)
        {
            if (dictionary.TryGetSingleValue(standardParams, NameVerlustruecktragResultData, out IResultData resultData) && resultData is VerlustruecktragResultData verlustruecktragResultData)
            {
                this.MapToTesterwInt32(
                    verlustruecktragResultData.VerrechneterPauschbetrag,
                    testerwVerlustabzug,
                    yearIndex);
            }
        }

        /// <summary>
        /// Reads hardship relief from the dictionary. MapHaerteausgleich below does the same for a
        /// result that is passed in directly.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenHaerteausgleichResultData(int testerwHaerteausgleich, DataContainerDictionary dictionary, StandardParams standardParams, int yearIndex)
        {
            if (dictionary.TryGetSingleValue(standardParams, NameHaerteausgleichResultData, out IResultData resultData) && resultData is HaerteausgleichResultData haerteausgleichResultData)
            {
                this.MapToTesterwInt32(haerteausgleichResultData.Haerteausgleich, testerwHaerteausgleich, yearIndex);
            }
        }

        /// <summary>
        /// Writes the follow-on advance payment values for one year. Every target is written from
        /// the same result object, and a result of another type writes nothing.
        /// </summary>
        private void MapVorauszahlungenFolgend(IResultData resultData, int yearIndex, int testerwBemessungsgrundlageNeueEinkommensteuerVorauszahlung, int testerwBemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung, int testerwBemessungsgrundlageNeueKirchensteuerVorauszahlung, int testerwNeueVierteljaehrlicheEinkommensteuerVorauszahlung, int testerwNeueVierteljaehrlicheSolidaritaetszuschlagVorauszahlung, int testerwNeueVierteljaehrlicheKirchensteuerVorauszahlung, int testerwNeueVierteljaehrlicheVorauszahlung, int testerwEinkommensteuerLohnsteuern, int testerwSolidaritaetszuschlagLohnsteuern, int testerwKirchensteuerLohnsteuern, int testerwEinkommensteuerAbgeltungKapitalertragsteuern, int testerwSolidaritaetszuschlagAbgeltungKapitalertragsteuern, int testerwKirchensteuerAbgeltungKapitalertragsteuern)
        {
            if (!(resultData is VorauszahlungenFolgendResultData vorauszahlungenFolgendResultData))
            {
                return;
            }

            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.BemessungsgrundlageNeueEinkommensteuerVorauszahlung, testerwBemessungsgrundlageNeueEinkommensteuerVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.BemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung, testerwBemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.BemessungsgrundlageNeueKirchensteuerVorauszahlung, testerwBemessungsgrundlageNeueKirchensteuerVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.NeueVierteljaehrlicheEinkommensteuerVorauszahlung, testerwNeueVierteljaehrlicheEinkommensteuerVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.NeueVierteljaehrlicheSolidaritaetszuschlagVorauszahlung, testerwNeueVierteljaehrlicheSolidaritaetszuschlagVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.NeueVierteljaehrlicheKirchensteuerVorauszahlung, testerwNeueVierteljaehrlicheKirchensteuerVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.NeueVierteljaehrlicheVorauszahlung, testerwNeueVierteljaehrlicheVorauszahlung, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.EinkommensteuerLohnsteuern, testerwEinkommensteuerLohnsteuern, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.SolidaritaetszuschlagLohnsteuern, testerwSolidaritaetszuschlagLohnsteuern, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.KirchensteuerLohnsteuern, testerwKirchensteuerLohnsteuern, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.EinkommensteuerAbgeltungKapitalertragsteuern, testerwEinkommensteuerAbgeltungKapitalertragsteuern, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.SolidaritaetszuschlagAbgeltungKapitalertragsteuern, testerwSolidaritaetszuschlagAbgeltungKapitalertragsteuern, yearIndex);
            this.MapToTesterwInt32(vorauszahlungenFolgendResultData.KirchensteuerAbgeltungKapitalertragsteuern, testerwKirchensteuerAbgeltungKapitalertragsteuern, yearIndex);
        }

        private void MapAbzugsbetragLandForstwirtschaft(int testerwAbzugsbetrag, IResultData resultData, int yearIndex)
        {
            if (resultData is AbzugsbetragLandForstwirtschaftResultData abzugsbetragLandForstwirtschaftResultData)
            {
                this.MapToTesterwInt32(abzugsbetragLandForstwirtschaftResultData.Abzugsbetrag, testerwAbzugsbetrag, yearIndex);
            }
        }

        private void MapAltersEntlastungsBetrag(int testerwAltersentlastungsbetrag, IResultData resultData, int yearIndex)
        {
            if (resultData is AltersEntlastungsBetragResultData
                altersEntlastungsBetragResultData)
                {
                    this.MapToTesterwInt32(
                        altersEntlastungsBetragResultData.Altersentlastungsbetrag,
                        testerwAltersentlastungsbetrag,
                        yearIndex);
                }
        }

        /// <summary>
        /// Writes the three extraordinary-burden values together, or none of them when the result
        /// has another type.
        /// </summary>
        private void MapAussergewoehnlicheBelastungen(int testerwZumutbareBelastung, int testerwSummeAufwendungenOhneZumutbareBelastung, int testerwAnsetzbareAussergewoehnlicheBelastung, IResultData resultData, int yearIndex)
        {
            AussergewoehnlicheBelastungenResultData aussergewoehnlicheBelastungenResultData =
                resultData as AussergewoehnlicheBelastungenResultData;
            if (aussergewoehnlicheBelastungenResultData != null)
            {
                this.MapToTesterwInt32(aussergewoehnlicheBelastungenResultData.ZumutbareBelastung, testerwZumutbareBelastung, yearIndex);
                this.MapToTesterwInt32(aussergewoehnlicheBelastungenResultData.SummeAufwendungenOhneZumutbareBelastung, testerwSummeAufwendungenOhneZumutbareBelastung, yearIndex);
                this.MapToTesterwInt32(aussergewoehnlicheBelastungenResultData.AnsetzbareAussergewoehnlicheBelastung, testerwAnsetzbareAussergewoehnlicheBelastung, yearIndex);
            }
        }

        /// <summary>
        /// Writes progression income and the 34a base together, or neither.
        /// </summary>
        private void MapBemessungsgrundlagen(int testerwProgressionseinkuenfte, int testerwBemessungsgrundlage34aAbs4Bis6, IResultData resultData, int yearIndex)
        {
            if (resultData is BemessungsgrundlagenResultData bemessungsgrundlagenResultData)
            {
                this.MapToTesterwInt32(bemessungsgrundlagenResultData.Progressionseinkuenfte, testerwProgressionseinkuenfte, yearIndex);
                this.MapToTesterwInt32(bemessungsgrundlagenResultData.Bemessungsgrundlage34aAbs4Bis6, testerwBemessungsgrundlage34aAbs4Bis6, yearIndex);
            }
        }

        /// <summary>
        /// Writes income and the deductions linked to it. Nothing is written unless the result is
        /// income result data.
        /// </summary>
        private void MapEinkommen(MapEinkommenResultDataParams mappingParams)
        {
            if (!(mappingParams.ResultData is EinkommenResultData einkommenResultData))
            {
                return;
            }

            decimal? einkommen = einkommenResultData.Einkommen;

            this.MapToTesterwInt32(einkommen, mappingParams.TesterwEinkommen, mappingParams.YearIndex);
            // The same income is written to two engine variables, the general one and the one used
            // for church tax. Both must stay in step.
            this.MapToTesterwInt32(einkommen, mappingParams.TesterwEinkommenKirchensteuer, mappingParams.YearIndex);
            this.MapToTesterwInt32(einkommenResultData.RiesterSonderausgaben, mappingParams.TesterwRiesterSonderausgaben, mappingParams.YearIndex);
            this.MapToTesterwInt32(einkommenResultData.Verlustabzug, mappingParams.TesterwVerlustabzug, mappingParams.YearIndex);
            this.MapToTesterwInt32(einkommenResultData.Verlustruecktrag, mappingParams.TesterwVerlustruecktrag, mappingParams.YearIndex);
            this.MapToTesterwInt32(einkommenResultData.FoerderungenWohneigentum, mappingParams.TesterwFoerderungWohneigentum, mappingParams.YearIndex);
        }

        /// <summary>
        /// Writes the sale gains under 34 paragraphs 1 and 3 for each income type. An income type
        /// whose nested data is null is skipped on its own, and the others are still written.
        /// </summary>
        private void MapErmaessigtBesteuerteEinkuenfte(int testerwGewVeraeusserungsgewinne34Abs1, int testerwGewVeraeusserungsgewinne34Abs3, int testerwSelbstVeraeusserungsgewinne34Abs1, int testerwSelbstVeraeusserungsgewinne34Abs3, int testerwLufVeraeusserungsgewinne34Abs1, int testerwLufVeraeusserungsgewinne34Abs3, IResultData resultData, int yearIndex)
        {
            if (!(resultData is ErmaessigtBesteuerteEinkuenfteResultData ermaessigtBesteuerteEinkuenfteResultData))
            {
                return;
            }

            // Each income type is checked separately because any of the three nested results may
            // be absent.
            if(ermaessigtBesteuerteEinkuenfteResultData.ErmaessigtBesteuerteEinkuenfteGewerbebetrieb != null)
            {
                ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData ermaessigtBesteuerteEinkuenfteErgebnisGewerbebetrieb = ermaessigtBesteuerteEinkuenfteResultData.ErmaessigtBesteuerteEinkuenfteGewerbebetrieb;
                this.MapToTesterwInt32(ermaessigtBesteuerteEinkuenfteErgebnisGewerbebetrieb.Veraeusserungsgewinne34Abs1, testerwGewVeraeusserungsgewinne34Abs1, yearIndex);
                this.MapToTesterwInt32(ermaessigtBesteuerteEinkuenfteErgebnisGewerbebetrieb.Veraeusserungsgewinne34Abs3, testerwGewVeraeusserungsgewinne34Abs3, yearIndex);
            }

            if (ermaessigtBesteuerteEinkuenfteResultData.ErmaessigtBesteuerteEinkuenfteSelbstaendigeArbeit != null)
            {
                ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData ermaessigtBesteuerteEinkuenfteErgebnisSelbstaendigeArbeit = ermaessigtBesteuerteEinkuenfteResultData.ErmaessigtBesteuerteEinkuenfteSelbstaendigeArbeit;
                this.MapToTesterwInt32(ermaessigtBesteuerteEinkuenfteErgebnisSelbstaendigeArbeit.Veraeusserungsgewinne34Abs1, testerwSelbstVeraeusserungsgewinne34Abs1, yearIndex);
                this.MapToTesterwInt32(ermaessigtBesteuerteEinkuenfteErgebnisSelbstaendigeArbeit.Veraeusserungsgewinne34Abs3, testerwSelbstVeraeusserungsgewinne34Abs3, yearIndex);
            }

            if (ermaessigtBesteuerteEinkuenfteResultData.ErmaessigtBesteuerteEinkuenfteLandForstwirtschaft != null)
            {
                ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData ermaessigtBesteuerteEinkuenfteErgebnisLandUndForstwirtschaft = ermaessigtBesteuerteEinkuenfteResultData.ErmaessigtBesteuerteEinkuenfteLandForstwirtschaft;
                this.MapToTesterwInt32(ermaessigtBesteuerteEinkuenfteErgebnisLandUndForstwirtschaft.Veraeusserungsgewinne34Abs1, testerwLufVeraeusserungsgewinne34Abs1, yearIndex);
                this.MapToTesterwInt32(ermaessigtBesteuerteEinkuenfteErgebnisLandUndForstwirtschaft.Veraeusserungsgewinne34Abs3, testerwLufVeraeusserungsgewinne34Abs3, yearIndex);
            }
        }

        private void MapErstattungDurchVerlustruecktrag(MapErstattungDurchVerlustruecktragResultDataParams mappingResultDataParams)
        {
            // A null parameter object is treated like a missing result and causes an early return
            // without any mapping.
            if (!(mappingResultDataParams?.ResultData is ErstattungDurchVerlustruecktragResultData resultData))
            {
                return;
            }

            // All values from this result are written for the same year index.
            int yearIndex = mappingResultDataParams.YearIndex;
            this.MapToTesterwInt32(resultData.EinkommensteuerErstattung, mappingResultDataParams.TesterwEinkommensteuerErstattung, yearIndex);
            this.MapToTesterwInt32(resultData.SolidaritaetszuschlagErstattung, mappingResultDataParams.TesterwSolidaritaetszuschlagErstattung, yearIndex);
            this.MapToTesterwInt32(resultData.KirchensteuerErstattung, mappingResultDataParams.TesterwKirchensteuerErstattung, yearIndex);
            this.MapToTesterwInt32(resultData.GesamtErstattung, mappingResultDataParams.TesterwGesamtErstattung, yearIndex);

            // The refund amounts above are mapped even without the nested before-carry-back data.
            // Only the before-carry-back variables are left untouched in that case.
            if (resultData.NachzahlungErstattungVorVerlustruecktragResultData == null)
            {
                return;
            }

            NachzahlungErstattungResultData nachzahlungErstattungResultData = resultData.NachzahlungErstattungVorVerlustruecktragResultData;
            decimal? festzusetzendeEinkommensteuer = nachzahlungErstattungResultData.FestzusetzendeEinkommensteuer;
            decimal? festzusetzenderSolidaritaetszuschlag = nachzahlungErstattungResultData.FestzusetzenderSolidaritaetszuschlag;
            decimal? festzusetzendeKirchensteuer = nachzahlungErstattungResultData.FestzusetzendeKirchensteuer;
            this.MapToTesterwInt32(festzusetzendeEinkommensteuer, mappingResultDataParams.TesterwFestzusetzendeEinkommensteuer, yearIndex);
            this.MapToTesterwInt32(festzusetzenderSolidaritaetszuschlag, mappingResultDataParams.TesterwFestzusetzenderSolidaritaetszuschlag, yearIndex);
            this.MapToTesterwInt32(festzusetzendeKirchensteuer, mappingResultDataParams.TesterwFestzusetzendeKirchensteuer, yearIndex);
            // The tax to be assessed is written a second time into the slots for the state before
            // loss carry-back. From this point on, both sets of variables hold the same three
            // values.
            this.MapToTesterwInt32(festzusetzendeEinkommensteuer, mappingResultDataParams.TesterwFestzusetzendeEinkommensteuerVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(festzusetzenderSolidaritaetszuschlag, mappingResultDataParams.TesterwFestzusetzenderSolidaritaetszuschlagVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(festzusetzendeKirchensteuer, mappingResultDataParams.TesterwFestzusetzendeKirchensteuerVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerNachzahlung, mappingResultDataParams.TesterwEinkommensteuerNachzahlungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagNachzahlung, mappingResultDataParams.TesterwSolidaritaetszuschlagNachzahlungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerNachzahlung, mappingResultDataParams.TesterwKirchensteuerNachzahlungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.GesamtNachzahlung, mappingResultDataParams.TesterwGesamtNachzahlungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerErstattung, mappingResultDataParams.TesterwEinkommensteuerErstattungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagErstattung, mappingResultDataParams.TesterwSolidaritaetszuschlagErstattungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerErstattung, mappingResultDataParams.TesterwKirchensteuerErstattungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.GesamtErstattung, mappingResultDataParams.TesterwGesamtErstattungVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerVierteljaehrlicheVorauszahlungen, mappingResultDataParams.TesterwEinkommensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagVierteljaehrlicheVorauszahlungen, mappingResultDataParams.TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungenVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerVierteljaehrlicheVorauszahlungen, mappingResultDataParams.TesterwKirchensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.EinkommensteuerAbgeltungKapitalertragsteuern, mappingResultDataParams.TesterwEinkommensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.SolidaritaetszuschlagAbgeltungKapitalertragsteuern, mappingResultDataParams.TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuernVorVerlustruecktrag, yearIndex);
            this.MapToTesterwInt32(nachzahlungErstattungResultData.KirchensteuerAbgeltungKapitalertragsteuern, mappingResultDataParams.TesterwKirchensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag, yearIndex);
        }

        /// <summary>
        /// Distance-based travel costs go to the car variable. The public transport distance goes
        /// to its own short variable.
        /// </summary>
        private void MapFahrtkosten(int testerwFahrtaufwendungenPkw, int testerwEntfernungMitOeffentlichenVerkehrsmittel, IResultData resultData, int yearIndex)
        {
            if (resultData is FahrtkostenObResultData fahrtkostenObResultData)
            {
                this.MapToTesterwInt32(fahrtkostenObResultData.FahrtaufwendungenAufgrundEntfernung, testerwFahrtaufwendungenPkw, yearIndex);
                // Each source value must fit in the short range because the engine variable is
                // written through the short overload. A null value stays null through the nullable
                // cast.
                this.MapToTesterwShort((short?)fahrtkostenObResultData.EntfernungMitOeffentlichenVerkehrsmittel, testerwEntfernungMitOeffentlichenVerkehrsmittel, yearIndex);
            }
        }

        /// <summary>
        /// Writes the tax to be assessed, its reductions and its increases. Reductions and
        /// increases are each skipped on their own when null.
        /// </summary>
        private void MapFestzusetzendeEinkommensteuer(MapFestzusetzendeEinkommensteuerResultDataParams mappingParams)
        {
            // A null parameter object returns without any mapping, the same as a result of another
            // type.
            if (!(mappingParams?.ResultData is FestzusetzendeEinkommensteuerResultData resultData))
            {
                return;
            }

            int yearIndex = mappingParams.YearIndex;
            this.MapToTesterwInt32(resultData.FestzusetzendeEinkommensteuer, mappingParams.TesterwFestzusetzendeEinkommensteuer, yearIndex);
            this.MapToTesterwInt32(resultData.NichtAbziehbareTarifglaettung32c, mappingParams.TesterwNichtAbziehbareTarifglaettung32c, yearIndex);

            // When reductions are absent, none of the eight reduction variables is written.
            SteuerermaessigungenResultData steuerResultData = resultData.AnsetzbareSteuerermaessigungen;
            if (steuerResultData != null)
            {
                this.MapToTesterwInt32(steuerResultData.AnrechenbareAuslaendischeSteuern32d, mappingParams.TesterwAnsetzbareAuslaendischeSteuern32d, yearIndex);
                // The engine has no separate variable for foreign taxes under 34c, so they are
                // added into the other tax reductions and the sum goes to one variable. For
                // example, 300 in other reductions and 120 in foreign taxes are written as 420.
                decimal? sonstigeSteuerermaessigungen = Torderel.Raltevan.Extension.Math.RaltevanMath.Add(steuerResultData.SonstigeSteuerermaessigungen, steuerResultData.AnrechenbareAuslaendischeSteuern34c);
                this.MapToTesterwInt32(sonstigeSteuerermaessigungen, mappingParams.TesterwSonstigeSteuerermaessigungen, yearIndex);
                this.MapToTesterwInt32(steuerResultData.SpendenParteienSteuerermaessigung, mappingParams.TesterwAnsetzbareSpendenParteienSteuerermaessigung, yearIndex);
                this.MapToTesterwInt32(steuerResultData.SpendenWaehlervereinigungen, mappingParams.TesterwAnsetzbareSpendenWaehlervereinigungen, yearIndex);
                this.MapToTesterwInt32(steuerResultData.Steuerermaessigung34f, mappingParams.TesterwAnsetzbareSteuerermaessigung34f, yearIndex);
                this.MapToTesterwInt32(steuerResultData.SteuerermaessigungGewerbebetrieb, mappingParams.TesterwAnsetzbareSteuerermaessigungGewerbebetrieb, yearIndex);
                this.MapToTesterwInt32(steuerResultData.Steuerermaessigung35a, mappingParams.TesterwAnsetzbareSteuerermaessigung35a, yearIndex);
                // The 32c smoothing amount appears in three places: non-deductible above,
                // deductible here, and added back among the increases. Each goes to its own engine
                // variable.
                this.MapToTesterwInt32(steuerResultData.Tarifglaettung32c, mappingParams.TesterwAbziehbareTarifglaettung32c, yearIndex);
            }

            // When increases are absent, none of the four increase variables is written.
            SteuererhoehungenResultData steuererhoehungenResultData = resultData.Steuererhoehungen;
            if (steuererhoehungenResultData != null)
            {
                this.MapToTesterwInt32(steuererhoehungenResultData.Kindergelder, mappingParams.TesterwKindergelder, yearIndex);
                this.MapToTesterwInt32(steuererhoehungenResultData.RiesterZulagen, mappingParams.TesterwRiesterZulagen, yearIndex);
                this.MapToTesterwInt32(steuererhoehungenResultData.Steuern32dAbs1, mappingParams.TesterwSteuern32dAbs1, yearIndex);
                // This is the added-back 32c smoothing amount, kept apart from the deductible one
                // mapped among the reductions.
                this.MapToTesterwInt32(steuererhoehungenResultData.Tarifglaettung32c, mappingParams.TesterwHinzuzurechnendeTarifglaettung32c, yearIndex);
            }
        }

        private void MapGesamtbetragDerEinkuenfte(int testerwGesamtbetrag, IResultData resultData, int yearIndex)
        {
            if (resultData is GesamtbetragDerEinkuenfteResultData gesamtbetragDerEinkuenfteResultData)
            {
                this.MapToTesterwInt32(gesamtbetragDerEinkuenfteResultData.Gesamtbetrag, testerwGesamtbetrag, yearIndex);
            }
        }

        private void MapGewerbebetrieb(int testerwEinkuenfte, IResultData resultData, int yearIndex)
        {
            if (resultData is GewerbebetriebResultData gewerbebetriebResultData)
            {
                this.MapToTesterwInt32(gewerbebetriebResultData.Einkuenfte, testerwEinkuenfte, yearIndex);
            }
        }

        private void MapHaerteausgleich(int testerwHaerteausgleich, IResultData resultData, int yearIndex)
        {
            if (resultData is HaerteausgleichResultData haerteausgleichResultData)
            {
                this.MapToTesterwInt32(haerteausgleichResultData.Haerteausgleich, testerwHaerteausgleich, yearIndex);
            }
        }

        /// <summary>
        /// Writes the consumed and remaining allowance for grandfathered old shares, and the amount
        /// left after the allowance.
        /// </summary>
        private void MapKapitalertraege2009(MapKapitalertraege2009ResultDataParams mappingParams)
        {
            // Unlike the loss carry-back and assessed-tax mappers, the parameter object is
            // dereferenced directly, so it must not be null.
            if (!(mappingParams.ResultData is Kapitalertraege2009ResultData resultData))
            {
                return;
            }

            int yearIndex = mappingParams.YearIndex;
            this.MapToTesterwInt32(resultData.FreibetragBestandsgeschuetzteAltanteileVerbraucht, mappingParams.TesterwAltanteileBestandsgeschuetztVerbrauchterFreibetrag, yearIndex);
            this.MapToTesterwInt32(resultData.FreibetragBestandsgeschuetzteAltanteileVerbleibend, mappingParams.TesterwAltanteileBestandsgeschuetztVerbleibenderFreibetrag, yearIndex);
            this.MapToTesterwInt32(resultData.AltanteileBestandsgeschuetztNachFreibetrag, mappingParams.TesterwAltanteileBestandsgeschuetztNachFreibetrag, yearIndex);

            // Runs only after the three capital-income values above are written, and not at all
            // when the result data is of another type. The year index is cast to short, so it must
            // stay within the short range.
            TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
        }

        /// <summary>
        /// Writes fund distributions after partial exemption, one engine variable per fund type
        /// plus the total.
        /// </summary>
        private void MapKapitalertraegeOhneSteuerabzug2009(MapKapitalertraegeOhneSteuerabzug2009ResultDataParams mappingParams)
        {
            // The parameter object is dereferenced without a null check, so callers must pass one.
            if (!(mappingParams.ResultData is KapitalertraegeOhneSteuerabzug2009ResultData resultData))
            {
                return;
            }

            int yearIndex = mappingParams.YearIndex;
            this.MapToTesterwInt32(resultData.AktienfondsAusschuettungenNachTeilfreistellung, mappingParams.TesterwAktienfondsAusschuettungenNachTeilfreistellung, yearIndex);
            this.MapToTesterwInt32(resultData.MischfondsAusschuettungenNachTeilfreistellung, mappingParams.TesterwMischfondsAusschuettungenNachTeilfreistellung, yearIndex);
            this.MapToTesterwInt32(resultData.ImmobilienfondsAusschuettungenNachTeilfreistellung, mappingParams.TesterwImmobilienfondsAusschuettungenNachTeilfreistellung, yearIndex);
            this.MapToTesterwInt32(resultData.BesondereImmobilienfondsAusschuettungenNachTeilfreistellung, mappingParams.TesterwBesondereImmobilienfondsAusschuettungenNachTeilfreistellung, yearIndex);
            this.MapToTesterwInt32(resultData.SonstigeInvestmentfondsAusschuettungenNachTeilfreistellung, mappingParams.TesterwSonstigeInvestmentfondsAusschuettungenNachTeilfreistellung, yearIndex);
            this.MapToTesterwInt32(resultData.InvestmentfondsAusschuettungenNachTeilfreistellung, mappingParams.TesterwInvestmentfondsAusschuettungenNachTeilfreistellung, yearIndex);

            // Same trailing call as in the other 2009 capital-income mappers. It runs after all
            // six fund distributions are written and is skipped when the result data has another
            // type.
            TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
        }

        /// <summary>
        /// Writes tariff-taxed capital income. Tax-exempt partial income goes to the variable used
        /// for church tax.
        /// </summary>
        private void MapKapitalertraegeTarif2009(MapKapitalertraegeTarif2009ResultDataParams mappingParams)
        {
            // The parameter object is dereferenced without a null check, so callers must pass one.
            if (!(mappingParams.ResultData is KapitalertraegeTarif2009ResultData resultData))
            {
                return;
            }

            int yearIndex = mappingParams.YearIndex;
            this.MapToTesterwInt32(resultData.SonstigeKapitalforderungen, mappingParams.TesterwSonstigeKapitalforderungen, yearIndex);
            this.MapToTesterwInt32(resultData.WerbungskostenSonstigeKapitalforderungen, mappingParams.TesterwWerbungskostenSonstigeKapitalforderungen, yearIndex);
            this.MapToTesterwInt32(resultData.UnternehmerischeBeteiligungenSteuerpflichtig, mappingParams.TesterwUnternehmerischeBeteiligungenSteuerpflichtig, yearIndex);
            this.MapToTesterwInt32(resultData.UnternehmerischeBeteiligungenSteuerfrei, mappingParams.TesterwUnternehmerischeBeteiligungenSteuerfrei, yearIndex);
            this.MapToTesterwInt32(resultData.LebensversicherungenPar20Abs1Nr6S2Steuerfrei, mappingParams.TesterwLebensversicherungenPar20Abs1Nr6S2Steuerfrei, yearIndex);
            // The add-back amounts and the foreign family foundation amount share one engine
            // variable, so their sum is written. For example, 1,000 plus 250 is written as 1,250.
            decimal? sonstigePauschbetragfaehigeEinkuenfte32dAbs2 = Torderel.Raltevan.Extension.Math.RaltevanMath.Add(resultData.Hinzurechnungsbetraege, resultData.AuslaendischeFamilienstiftung);
            this.MapToTesterwInt32(sonstigePauschbetragfaehigeEinkuenfte32dAbs2, mappingParams.TesterwSonstigePauschbetragfaehigeEinkuenfte32dAbs2, yearIndex);
            // Tax-exempt partial income goes to the church tax variable for exempt business
            // holdings, not to the general one above.
            this.MapToTesterwInt32(resultData.SteuerfreieTeileinkuenfte, mappingParams.TesterwUnternehmerischeBeteiligungenSteuerfreiKiSt, yearIndex);

            // Same trailing call as in the other 2009 capital-income mappers. Keep it after the
            // last value mapped here so it follows all of them.
            TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
        }

        /// <summary>
        /// Writes income not included in the return that already had domestic withholding, together
        /// with the tax, solidarity surcharge and church tax on it.
        /// </summary>
        private void MapKapitalvermoegen32dNichtErklaert(MapKapitalvermoegen32dNichtErklaertResultDataParams mappingParams)
        {
            // The parameter object is dereferenced without a null check, so callers must pass one.
            if (!(mappingParams.ResultData is Kapitalvermoegen2009NichtErklaertResultData resultData))
            {
                return;
            }

            int yearIndex = mappingParams.YearIndex;
            this.MapToTesterwInt32(resultData.NichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, mappingParams.TesterwNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, yearIndex);
            this.MapToTesterwInt32(resultData.Steuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, mappingParams.TesterwSteuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, yearIndex);
            this.MapToTesterwInt32(resultData.SolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, mappingParams.TesterwSolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, yearIndex);
            this.MapToTesterwInt32(resultData.KirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, mappingParams.TesterwKirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug, yearIndex);
        }
    }
}
