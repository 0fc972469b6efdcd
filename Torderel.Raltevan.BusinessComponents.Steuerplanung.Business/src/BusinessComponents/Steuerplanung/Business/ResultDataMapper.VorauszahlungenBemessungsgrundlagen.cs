namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    using Torderel.Raltevan.Extension.Math;
    using Torderel.Raltevan.TaxCalculation;

    /// <summary>
    /// Maps from the <see cref="TaxCalculation"/> model with C# models 
    ///  to the representation of the legacy Result data.
    /// </summary>
    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Writes the church tax bases of one year to the store. The joint figures depend only on
        /// bemessungsgrundlagen. Each per-person figure depends only on its own person entry, so
        /// any of the three inputs may be null independently. A null input skips only its own
        /// fields.
        /// </summary>
        private void MapKappungssatzKonfessionsverschiedenGesamtbetragDerEinkuenfte(
            int testerwZuVersteuerndesEinkommen,
           int testerwGesamtbetraegeDerEinkuenfte,
           int testerwGesamtbetragDerEinkuenfte,
           int testerwGesamtbetragDerEinkuenfteEg,
           KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
           KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger,
           KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte,
           int yearIndex)
        {
            // ZuVersteuerndesEinkommen and GesamtbetraegeDerEinkuenfte are written only when the
            // joint bases exist. If they are null, both target indices stay as they are.
            if (bemessungsgrundlagen != null)
            {
                this.MapToTesterwInt32(
                    bemessungsgrundlagen.ZuVersteuerndesEinkommen,
                    testerwZuVersteuerndesEinkommen,
                    yearIndex);
                this.MapToTesterwInt32(
                    bemessungsgrundlagen.GesamtbetraegeDerEinkuenfte,
                    testerwGesamtbetraegeDerEinkuenfte,
                    yearIndex);
            }

            // The per-person total of income is written only when the taxpayer has at least one
            // month of differing denomination. A count of zero or less, or a null person entry,
            // leaves the target index unwritten. This block does not depend on the joint block
            // above, so it also runs when bemessungsgrundlagen is null.
            if (bemessungsgrundlagenSteuerpflichtiger != null
                && bemessungsgrundlagenSteuerpflichtiger.GlaubensverschiedeneMonate > 0)
            {
                this.MapToTesterwInt32(
                    bemessungsgrundlagenSteuerpflichtiger.GesamtbetragDerEinkuenfte,
                    testerwGesamtbetragDerEinkuenfte,
                    yearIndex);
            }

            // The spouse is handled the same way as the taxpayer. Its value goes to the separate
            // spouse index, so the two entries never overwrite each other.
            if (bemessungsgrundlagenEhegatte != null
                && bemessungsgrundlagenEhegatte.GlaubensverschiedeneMonate > 0)
            {
                this.MapToTesterwInt32(
                    bemessungsgrundlagenEhegatte.GesamtbetragDerEinkuenfte,
                    testerwGesamtbetragDerEinkuenfteEg,
                    yearIndex);
            }
        }

        /// <summary>
        /// Writes the current advance payment figures of one year to the store. Each parameter is
        /// the target index for the property of the same name. Because all parameters are of type
        /// int, swapping two arguments at the call site still compiles and silently writes values
        /// to the wrong fields.
        /// </summary>
        private void MapVorauszahlungenAktuell(
            IResultData resultData,
            int yearIndex,
            int testerwBemessungsgrundlageNeueEinkommensteuerVorauszahlung,
            int testerwBemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung,
            int testerwBemessungsgrundlageNeueKirchensteuerVorauszahlung,
            int testerwNeueEinkommensteuerVorauszahlungErstesQuartal,
            int testerwNeueEinkommensteuerVorauszahlungZweitesQuartal,
            int testerwNeueEinkommensteuerVorauszahlungDrittesQuartal,
            int testerwNeueEinkommensteuerVorauszahlungViertesQuartal,
            int testerwNachtraeglicheEinkommensteuerVorauszahlung,
            int testerwNeueSolidaritaetszuschlagVorauszahlungErstesQuartal,
            int testerwNeueSolidaritaetszuschlagVorauszahlungZweitesQuartal,
            int testerwNeueSolidaritaetszuschlagVorauszahlungDrittesQuartal,
            int testerwNeueSolidaritaetszuschlagVorauszahlungViertesQuartal,
            int testerwNachtraeglicheSolidaritaetszuschlagVorauszahlung,
            int testerwNeueKirchensteuerVorauszahlungErstesQuartal,
            int testerwNeueKirchensteuerVorauszahlungZweitesQuartal,
            int testerwNeueKirchensteuerVorauszahlungDrittesQuartal,
            int testerwNeueKirchensteuerVorauszahlungViertesQuartal,
            int testerwNachtraeglicheKirchensteuerVorauszahlung,
            int testerwBereitsBezahlteEinkommensteuerVorauszahlungen,
            int testerwBereitsBezahlteSolidaritaetszuschlagVorauszahlungen,
            int testerwBereitsBezahlteKirchensteuerVorauszahlungen,
            int testerwNeueVorauszahlungErstesQuartal,
            int testerwNeueVorauszahlungZweitesQuartal,
            int testerwNeueVorauszahlungDrittesQuartal,
            int testerwNeueVorauszahlungViertesQuartal,
            int testerwZuHochFestgesetzteEinkommensteuerVorauszahlungen,
            int testerwZuHochFestgesetzteSolidaritaetszuschlagVorauszahlungen,
            int testerwZuHochFestgesetzteKirchensteuerVorauszahlungen,
            int testerwEinkommensteuerAbgeltungKapitalertragsteuern,
            int testerwSolidaritaetszuschlagAbgeltungKapitalertragsteuern,
            int testerwKirchensteuerAbgeltungKapitalertragsteuern)
        {
            // Any other result type, or null, fails this cast. In that case nothing is written for
            // the year, and no exception is thrown.
            var vorauszahlungenAktuellResultData = resultData as VorauszahlungenAktuellResultData;

            if (vorauszahlungenAktuellResultData == null)
            {
                return;
            }

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.BemessungsgrundlageNeueEinkommensteuerVorauszahlung,
                testerwBemessungsgrundlageNeueEinkommensteuerVorauszahlung,
                yearIndex);
            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.BemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung,
                testerwBemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung,
                yearIndex);
            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.BemessungsgrundlageNeueKirchensteuerVorauszahlung,
                testerwBemessungsgrundlageNeueKirchensteuerVorauszahlung,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueEinkommensteuerVorauszahlungErstesQuartal,
                testerwNeueEinkommensteuerVorauszahlungErstesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueEinkommensteuerVorauszahlungZweitesQuartal,
                testerwNeueEinkommensteuerVorauszahlungZweitesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueEinkommensteuerVorauszahlungDrittesQuartal,
                testerwNeueEinkommensteuerVorauszahlungDrittesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueEinkommensteuerVorauszahlungViertesQuartal,
                testerwNeueEinkommensteuerVorauszahlungViertesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NachtraeglicheEinkommensteuerVorauszahlung,
                testerwNachtraeglicheEinkommensteuerVorauszahlung,
                yearIndex);

            this.MapToTesterwInt32(
                           vorauszahlungenAktuellResultData.NeueSolidaritaetszuschlagVorauszahlungErstesQuartal,
                           testerwNeueSolidaritaetszuschlagVorauszahlungErstesQuartal,
                           yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueSolidaritaetszuschlagVorauszahlungZweitesQuartal,
                testerwNeueSolidaritaetszuschlagVorauszahlungZweitesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueSolidaritaetszuschlagVorauszahlungDrittesQuartal,
                testerwNeueSolidaritaetszuschlagVorauszahlungDrittesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueSolidaritaetszuschlagVorauszahlungViertesQuartal,
                testerwNeueSolidaritaetszuschlagVorauszahlungViertesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NachtraeglicheSolidaritaetszuschlagVorauszahlung,
                testerwNachtraeglicheSolidaritaetszuschlagVorauszahlung,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueKirchensteuerVorauszahlungErstesQuartal,
                testerwNeueKirchensteuerVorauszahlungErstesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueKirchensteuerVorauszahlungZweitesQuartal,
                testerwNeueKirchensteuerVorauszahlungZweitesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueKirchensteuerVorauszahlungDrittesQuartal,
                testerwNeueKirchensteuerVorauszahlungDrittesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueKirchensteuerVorauszahlungViertesQuartal,
                testerwNeueKirchensteuerVorauszahlungViertesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NachtraeglicheKirchensteuerVorauszahlung,
                testerwNachtraeglicheKirchensteuerVorauszahlung,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.BereitsBezahlteEinkommensteuerVorauszahlungen,
                testerwBereitsBezahlteEinkommensteuerVorauszahlungen,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.BereitsBezahlteSolidaritaetszuschlagVorauszahlungen,
                testerwBereitsBezahlteSolidaritaetszuschlagVorauszahlungen,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.BereitsBezahlteKirchensteuerVorauszahlungen,
                testerwBereitsBezahlteKirchensteuerVorauszahlungen,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueVorauszahlungErstesQuartal,
                testerwNeueVorauszahlungErstesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueVorauszahlungZweitesQuartal,
                testerwNeueVorauszahlungZweitesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueVorauszahlungDrittesQuartal,
                testerwNeueVorauszahlungDrittesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.NeueVorauszahlungViertesQuartal,
                testerwNeueVorauszahlungViertesQuartal,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.ZuHochFestgesetzteEinkommensteuerVorauszahlungen,
                testerwZuHochFestgesetzteEinkommensteuerVorauszahlungen,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.ZuHochFestgesetzteSolidaritaetszuschlagVorauszahlungen,
                testerwZuHochFestgesetzteSolidaritaetszuschlagVorauszahlungen,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.ZuHochFestgesetzteKirchensteuerVorauszahlungen,
                testerwZuHochFestgesetzteKirchensteuerVorauszahlungen,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.EinkommensteuerAbgeltungKapitalertragsteuern,
                testerwEinkommensteuerAbgeltungKapitalertragsteuern,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.SolidaritaetszuschlagAbgeltungKapitalertragsteuern,
                testerwSolidaritaetszuschlagAbgeltungKapitalertragsteuern,
                yearIndex);

            this.MapToTesterwInt32(
                vorauszahlungenAktuellResultData.KirchensteuerAbgeltungKapitalertragsteuern,
                testerwKirchensteuerAbgeltungKapitalertragsteuern,
                yearIndex);
        }

        /// <summary>
        /// Writes gross wage, income and deductible work-related expenses from two separate
        /// dictionary entries. Each entry is optional, and a missing or wrongly typed entry skips
        /// only its own fields.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenNichtselbstaendigeArbeitResultData(
            int testerwBruttoarbeitslohn,
            int testerwEinkuenfte,
            int testerwAngesetzteWerbungskosten,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData vorauszahlungenAktuellResultData;

            // The same local variable holds the result of both lookups in this method. Each lookup
            // overwrites it.
            if (dictionary.TryGetSingleValue(
                standardParams,
                NameNichtselbstaendigeArbeitEinnahmenWerbungskostenResultData,
                out vorauszahlungenAktuellResultData))
            {
                // A value stored under this name that has another type is ignored, so the gross
                // wage index is then not written.
                if (vorauszahlungenAktuellResultData is NichtselbstaendigeArbeitEinnahmenWerbungskostenResultData nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData)
                {
                    var nichtselbstaendigeArbeitEinnahmen = nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData.EinnahmenOhneVersorgungsbezuege;

                    // This lookup uses the StandardData of the wage result rather than the
                    // standardParams passed in. It reuses the same out variable, so after this
                    // call the variable no longer holds the wage result. Only the pattern variable
                    // from the type test above may be used below.
                    if (dictionary.TryGetSingleValue(
                        nichtselbstaendigeArbeitEinnahmenWerbungskostenResultData.StandardData,
                        "Torderel.Raltevan.TaxCalculation.VersorgungsfreibetragResultData",
                        out vorauszahlungenAktuellResultData))
                    {
                        if (vorauszahlungenAktuellResultData is VersorgungsfreibetragResultData versorgungsfreibetragResultData)
                        {
                            // The gross wage written to the store is the wage without pension
                            // payments plus the pension payments from the
                            // VersorgungsfreibetragResultData. When that entry is missing or has
                            // another type, only the wage without pension payments is written.
                            nichtselbstaendigeArbeitEinnahmen = RaltevanMath.Add(nichtselbstaendigeArbeitEinnahmen, versorgungsfreibetragResultData.VersorgungsbezuegeAnlageN);
                        }
                    }

                    this.MapToTesterwInt32(nichtselbstaendigeArbeitEinnahmen, testerwBruttoarbeitslohn, yearIndex);
                }
            }

            // This block runs independently of the gross wage block above. Income and work-related
            // expenses are written even when the wage receipts entry is missing.
            if (dictionary.TryGetSingleValue(
                standardParams,
                NameNichtselbstaendigeArbeitResultData,
                out vorauszahlungenAktuellResultData))
            {
                if (vorauszahlungenAktuellResultData is NichtselbstaendigeArbeitResultData nichtselbstaendigeArbeitResultData)
                {
                    // The deductible work-related expenses are the sum of the part without pension
                    // payments and the part for pension payments. For example, 1000 and 102 give
                    // 1102. That sum is written as one value.
                    var angesetzteWerbungskosten = RaltevanMath.Add(nichtselbstaendigeArbeitResultData.AngesetzteWerbungskostenOhneVersorgungsbezuege, nichtselbstaendigeArbeitResultData.AngesetzteWerbungskostenVersorgungsbezuege);
                    this.MapToTesterwInt32(
                        angesetzteWerbungskosten,
                        testerwAngesetzteWerbungskosten,
                        yearIndex);

                    this.MapToTesterwInt32(
                        nichtselbstaendigeArbeitResultData.Einkuenfte,
                        testerwEinkuenfte,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenVersorgungsfreibtragResultData(
            int testerwVersorgungsfreibetrag,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            // Nothing is written unless the entry exists and has the expected split type.
            if (dictionary.TryGetSingleValue(
                standardParams,
                NameVersorgungsfreibetragAufteilungResultData,
                out resultData))
            {
                if (resultData is VersorgungsfreibetragAufteilungResultData versorgungsfreibetragResultData)
                {
                    // The pension allowance written to the store is the allowance plus its
                    // supplement from Anlage N. For example, 1500 and 450 give 1950.
                    var versorgungsfreibetrag = RaltevanMath.Add(versorgungsfreibetragResultData.VersorgungsfreibetragAnlageN, versorgungsfreibetragResultData.ZuschlagZumVersorgungsfreibetragAnlageN);
                    this.MapToTesterwInt32(
                        versorgungsfreibetrag,
                        testerwVersorgungsfreibetrag,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenSonstigeEinkuenfteResultData(
            int testerwSonstigeEinkuenfte,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameSonstigeEinkuenfteResultData,
                out resultData))
            {
                if (resultData is SonstigeEinkuenfteResultData sonstigeEinkuenfteResultData)
                {
                    this.MapToTesterwInt32(
                        sonstigeEinkuenfteResultData.Einkuenfte,
                        testerwSonstigeEinkuenfte,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenSummeDerEinkuenfteResultData(
            int testerwSummeDerEinkuenfte,
            int testerwTariflichBesteuertesKapitalvermoegen,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameSummeDerEinkuenfteResultData,
                out resultData))
            {
                if (resultData is SummeDerEinkuenfteResultData summeDerEinkuenfteResultData)
                {
                    this.MapToTesterwInt32(
                        summeDerEinkuenfteResultData.SummeDerEinkuenfte,
                        testerwSummeDerEinkuenfte,
                        yearIndex);

                    // The taxable capital income field is written only for assessment periods from
                    // 2009 on. For earlier periods the target index is not written at all, so it
                    // keeps whatever the store already holds. The sum of income is written for
                    // every period.
                    if (standardParams.Veranlagungszeitraum >= 2009)
                    {
                        this.MapToTesterwInt32(
                            summeDerEinkuenfteResultData.TariflichBesteuertesKapitalvermoegen,
                            testerwTariflichBesteuertesKapitalvermoegen,
                            yearIndex);
                    }
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenAbzugsbetragLandForstwirtschaftResultData(
            int testerwAbzugsbetragLandForstwirtschaft,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameAbzugsbetragLandForstwirtschaftResultData,
                out resultData))
            {
                if (resultData is AbzugsbetragLandForstwirtschaftResultData abzugsbetragLandForstwirtschaftSummeDerEinkuenfteResultData)
                {
                    this.MapToTesterwInt32(
                        abzugsbetragLandForstwirtschaftSummeDerEinkuenfteResultData.Abzugsbetrag,
                        testerwAbzugsbetragLandForstwirtschaft,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenAltersentlastungsbetragResultData(
            int testerwAltersentlastungsbetrag,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameAltersentlastungsbetragResultData,
                out resultData))
            {
                if (resultData is AltersEntlastungsBetragResultData altersEntlastungsBetragResultData)
                {
                    this.MapToTesterwInt32(
                        altersEntlastungsBetragResultData.Altersentlastungsbetrag,
                        testerwAltersentlastungsbetrag,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenGesamtbetragResultData(
            int testerwGesamtbetrag,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            // The entry is read by the GesamtbetragResultData name, but it is only used when it is
            // a GesamtbetragDerEinkuenfteResultData.
            if (dictionary.TryGetSingleValue(
                standardParams,
                NameGesamtbetragResultData,
                out resultData))
            {
                if (resultData is GesamtbetragDerEinkuenfteResultData gesamtbetragResultData)
                {
                    this.MapToTesterwInt32(
                        gesamtbetragResultData.Gesamtbetrag,
                        testerwGesamtbetrag,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenKirchensteuerSonderausgabenResultData(
            int testerwKirchensteuerErstattungsueberhang,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameKirchensteuerSonderausgabenResultData,
                out resultData))
            {
                if (resultData is KirchensteuerSonderausgabenResultData kirchensteuerSonderausgabenResultData)
                {
                    this.MapToTesterwInt32(
                        kirchensteuerSonderausgabenResultData.KirchensteuerErstattungsueberhang,
                        testerwKirchensteuerErstattungsueberhang,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenVorsorgeaufwendungenResultData(
            int testerwVorsorgeaufwendungen,
            int testerwErstattungsueberhangKrankenPflegeVersicherung,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameVorsorgeaufwendungenResultData,
                out resultData))
            {
                if (resultData is VorsorgeaufwendungenResultData vorsorgeaufwendungenResultData)
                {
                    // Both fields come from the same entry, so they are either written together or
                    // skipped together.
                    this.MapToTesterwInt32(
                        vorsorgeaufwendungenResultData.Vorsorgeaufwendungen,
                        testerwVorsorgeaufwendungen,
                        yearIndex);

                    this.MapToTesterwInt32(
                        vorsorgeaufwendungenResultData.ErstattungsueberhangKrankenPflegeVersicherung,
                        testerwErstattungsueberhangKrankenPflegeVersicherung,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenSonderausgabenResultData(
            int testerwSonderausgaben,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameSonderausgabenResultData,
                out resultData))
            {
                if (resultData is SonderausgabenResultData sonderausgabenResultData)
                {
                    this.MapToTesterwInt32(
                        sonderausgabenResultData.Sonderausgaben,
                        testerwSonderausgaben,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenAussergewoehnlicheBelastungenResultData(
            int testerwAussergewoehnlicheBelastungen,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameAussergewoehnlicheBelastungenResultData,
                out resultData))
            {
                if (resultData is AussergewoehnlicheBelastungenResultData aussergewoehnlicheBelastungenResultData)
                {
                    // The store receives the deductible extraordinary burden, not the gross amount
                    // claimed.
                    this.MapToTesterwInt32(
                        aussergewoehnlicheBelastungenResultData.AnsetzbareAussergewoehnlicheBelastung,
                        testerwAussergewoehnlicheBelastungen,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenEinkommenResultData(
            int testerwEinkommen,
            int testerwVerlustabzug,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameEinkommenResultData,
                out resultData))
            {
                if (resultData is EinkommenResultData einkommenResultData)
                {
                    // Income and loss deduction come from one entry and are written together.
                    this.MapToTesterwInt32(
                        einkommenResultData.Einkommen,
                        testerwEinkommen,
                        yearIndex);

                    this.MapToTesterwInt32(
                        einkommenResultData.Verlustabzug,
                        testerwVerlustabzug,
                        yearIndex);
                }
            }
        }

        /// <summary>
        /// The child allowance index is optional. When the caller passes no index, only the taxable
        /// income is written.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenZuVersteuerndesEinkommenResultData(
            int testerwZuVersteuerndesEinkommen,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex,
            int? testerwKinderfreibetraege = null,
            int? taxableIncomeAfterCorrectionItem = null)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameZuVersteuerndesEinkommenResultData,
                out resultData))
            {
                if (resultData is ZuVersteuerndesEinkommenResultData zuVersteuerndesEinkommenResultData)
                {
                    // The taxable income is written whenever the entry is found, whether or not a
                    // child allowance index is passed.
                    this.MapToTesterwInt32(
                        zuVersteuerndesEinkommenResultData.ZuVersteuerndesEinkommen,
                        testerwZuVersteuerndesEinkommen,
                        yearIndex);

                    // GetValueOrDefault is reached only when a value is present, so the default of
                    // 0 is never used as a target index.
                    if (testerwKinderfreibetraege.HasValue)
                    {
                        this.MapToTesterwInt32(
                            zuVersteuerndesEinkommenResultData.Kinderfreibetraege,
                            testerwKinderfreibetraege.GetValueOrDefault(),
                            yearIndex);
                    }
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenBemessungsgrundlagenResultData(
            int testerwSummenDerEinkuenfte,
            int testerwGesamtbetraegeDerEinkuenfte,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameBemessungsgrundlagenResultData,
                out resultData))
            {
                if (resultData is BemessungsgrundlagenResultData bemessungsgrundlagenResultData)
                {
                    // The summed values for both persons come from one entry and are written
                    // together.
                    this.MapToTesterwInt32(
                        bemessungsgrundlagenResultData.SummenDerEinkuenfte,
                        testerwSummenDerEinkuenfte,
                        yearIndex);

                    this.MapToTesterwInt32(
                        bemessungsgrundlagenResultData.Gesamtbetraege,
                        testerwGesamtbetraegeDerEinkuenfte,
                        yearIndex);
                }
            }
        }

        private void MapVorauszahlungenBemessungsgrundlagenTariflicheEinkommensteuerResultData(
            int testerwTariflicheEinkommensteuer,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameTariflicheEinkommensteuerResultData,
                out resultData))
            {
                if (resultData is TariflicheEinkommensteuerResultData tariflicheEinkommensteuerResultData)
                {
                    this.MapToTesterwInt32(
                        tariflicheEinkommensteuerResultData.TariflicheEinkommensteuer,
                        testerwTariflicheEinkommensteuer,
                        yearIndex);
                }
            }
        }

        /// <summary>
        /// Writes the tax to be assessed and its reductions and increases. The two donation indices
        /// are optional. Each one is written only when the caller passes it and the reductions
        /// object is present.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenFestzusetzendeEinkommensteuerResultData(
            int testerwFestzusetzendeEinkommensteuer,
            int testerwSteuerermaessigung35,
            int testerwAnrechenbareAuslaendischeSteuer32d,
            int testerwSteuern32Abs1,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex,
            int? testerwSpendenParteien = null,
            int? testerwSpendenWaehlervereinigungen = null)
        {
            // A missing entry or a wrong type ends the method before any field is written. This
            // includes the tax to be assessed itself.
            if (!dictionary.TryGetSingleValue(
                standardParams,
                NameFestzusetzendeEinkommensteuerResultData,
                out var resultData))
            {
                return;
            }

            if (!(resultData is FestzusetzendeEinkommensteuerResultData festzusetzendeEinkommensteuerResultData))
            {
                return;
            }

            this.MapToTesterwInt32(
                festzusetzendeEinkommensteuerResultData.FestzusetzendeEinkommensteuer,
                testerwFestzusetzendeEinkommensteuer,
                yearIndex);

            // Without a reductions object, none of the four reduction fields are written,
            // including the optional donation fields.
            if (festzusetzendeEinkommensteuerResultData.AnsetzbareSteuerermaessigungen != null)
            {
                this.MapToTesterwInt32(
                    festzusetzendeEinkommensteuerResultData.AnsetzbareSteuerermaessigungen.SteuerermaessigungGewerbebetrieb,
                    testerwSteuerermaessigung35,
                    yearIndex);

                this.MapToTesterwInt32(
                    festzusetzendeEinkommensteuerResultData.AnsetzbareSteuerermaessigungen.AnrechenbareAuslaendischeSteuern32d,
                    testerwAnrechenbareAuslaendischeSteuer32d,
                    yearIndex);

                if (testerwSpendenParteien.HasValue)
                {
                    // The null-coalescing fallback of 0 is never reached, because HasValue has
                    // already been checked.
                    this.MapToTesterwInt32(
                        festzusetzendeEinkommensteuerResultData.AnsetzbareSteuerermaessigungen.SpendenParteienSteuerermaessigung,
                        testerwSpendenParteien ?? 0,
                        yearIndex);
                }

                if (testerwSpendenWaehlervereinigungen.HasValue)
                {
                    this.MapToTesterwInt32(
                        festzusetzendeEinkommensteuerResultData.AnsetzbareSteuerermaessigungen.SpendenWaehlervereinigungen,
                        testerwSpendenWaehlervereinigungen ?? 0,
                        yearIndex);
                }
            }

            // Both conditions must hold before the 32d Abs. 1 tax increase is written: the
            // Steuererhoehungen object must be present and the calculation mode must be
            // MitAbkommensVorschriften. In any other mode the target index is not written, even
            // when an increase amount exists.
            if (festzusetzendeEinkommensteuerResultData.Steuererhoehungen != null
                && festzusetzendeEinkommensteuerResultData.Modus.Abgeltungsteuer == BerechnungszweckAbgeltungsteuer.MitAbkommensVorschriften)
            {
                this.MapToTesterwInt32(
                    festzusetzendeEinkommensteuerResultData.Steuererhoehungen.Steuern32dAbs1,
                    testerwSteuern32Abs1,
                    yearIndex);
            }
        }

        /// <summary>
        /// Writes the solidarity surcharge figures. The four mandatory indices are always written
        /// when the entry is found. Each optional index is written only when the caller supplies
        /// it.
        /// </summary>
        private void MapVorauszahlungenBemessungsgrundlagenSolidaritaetszuschlagResultData(
            int testerwBemessungsgrundlage,
            int testerwKinderfreibetraege,
            int testerwSolz,
            int testerwZuVersteuerndesEinkommen,
            DataContainerDictionary dictionary,
            StandardParams standardParams,
            int yearIndex,
            int? testerwTariflicherSteuersatz = null,
            int? testerwTariflicheEinkommensteuer = null,
            int? testerwSteuerermaessigungGewerbebetrieb = null,
            int? testerwSolzBemessungsgrundlage = null,
            int? basisFreigrenzeAlternativePAP = null,
            int? timeBasedFee = null,
            int? proportionalHigherIncomeTax = null,
            int? solzLastPeriod = null)
        {
            IResultData resultData;

            if (dictionary.TryGetSingleValue(
                standardParams,
                NameSolidaritaetszuschlagResultData,
                out resultData))
            {
                if (resultData is SolidaritaetszuschlagResultData solidaritaetszuschlagResultData)
                {
                    this.MapToTesterwInt32(
                        solidaritaetszuschlagResultData.Bemessungsgrundlage,
                        testerwBemessungsgrundlage,
                        yearIndex);

                    this.MapToTesterwInt32(
                        solidaritaetszuschlagResultData.Kinderfreibetraege,
                        testerwKinderfreibetraege,
                        yearIndex);

                    this.MapToTesterwInt32(
                        solidaritaetszuschlagResultData.Solz,
                        testerwSolz,
                        yearIndex);

                    this.MapToTesterwInt32(
                        solidaritaetszuschlagResultData.ZuVersteuerndesEinkommen,
                        testerwZuVersteuerndesEinkommen,
                        yearIndex);

                    if (testerwTariflicherSteuersatz.HasValue)
                    {
                        // The tax rate is the only field in this file written through the float
                        // overload. All other fields go through the Int32 overload.
                        this.MapToTesterwFloat(
                            solidaritaetszuschlagResultData.TariflicherSteuersatz,
                            testerwTariflicherSteuersatz.GetValueOrDefault(),
                            yearIndex);
                    }

                    // Like the other optional fields, this is skipped entirely when no index is
                    // given.
                    if (testerwTariflicheEinkommensteuer.HasValue)
                    {
                        this.MapToTesterwInt32(
                            solidaritaetszuschlagResultData.TariflicheEinkommensteuer,
                            testerwTariflicheEinkommensteuer.GetValueOrDefault(),
                            yearIndex);
                    }

                    if (testerwSteuerermaessigungGewerbebetrieb.HasValue)
                    {
                        this.MapToTesterwInt32(
                            solidaritaetszuschlagResultData.SteuerermaessigungGewerbebetrieb,
                            testerwSteuerermaessigungGewerbebetrieb.GetValueOrDefault(),
                            yearIndex);
                    }

                    // The surcharge base is written only on request. It is a different value from
                    // the Bemessungsgrundlage that is always written above.
                    if (testerwSolzBemessungsgrundlage.HasValue)
                    {
                        this.MapToTesterwInt32(
                            solidaritaetszuschlagResultData.SolzBemessungsgrundlage,
                            testerwSolzBemessungsgrundlage.GetValueOrDefault(),
                            yearIndex);
                    }
                }
            }
        }
    }
}
