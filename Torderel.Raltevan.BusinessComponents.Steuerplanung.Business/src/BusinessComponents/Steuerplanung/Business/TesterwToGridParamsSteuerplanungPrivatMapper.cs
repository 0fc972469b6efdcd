using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.SystemComponents.Gene.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    // ReSharper disable once InconsistentNaming
    public class TesterwToGridParamsSteuerplanungPrivatMapper
    {
        /// <summary>
        /// Every read in this mapper uses this one year slot, so the result always describes a
        /// single planning year. Changing it shifts all fields together.
        /// </summary>
        private const int YearIndex = 0;

        /// <summary>
        /// Provider of the stored entries. Every field is read through it by numeric field index
        /// and year slot, so both persons share it and differ only in the indices passed in.
        /// </summary>
        protected ITesterwProvider TesterwProvider { get; set; }

        /// <summary>
        /// The provider is kept as given and used for every later read. Nothing is read at
        /// construction time.
        /// </summary>
        public TesterwToGridParamsSteuerplanungPrivatMapper(ITesterwProvider testerwProvider)
        {
            TesterwProvider = testerwProvider;
        }

        /// <summary>
        /// Builds the parameters for one planning year. The taxpayer is mapped first, then the
        /// spouse, each into its own GridParamsPerson, so the two never share a params object.
        /// </summary>
        public GridParamsJahr MapToSteuergestaltungPrivatZeitraumParams()
        {
            // The taxpayer and the spouse go through the same CreateParams. Only the index set
            // passed in decides whose entries are read.
            GridParamsPerson steuerpflichtiger = CreateParamsSteuerpflichtiger();
            GridParamsPerson ehegatte = CreateParamsEhegatte();
            return new GridParamsJahr
            {
                Steuerpflichtiger = steuerpflichtiger,
                Ehegatte = ehegatte,
            };
        }

        /// <summary>
        /// Maps the taxpayer's entries, using the taxpayer index set with its person-specific
        /// overrides.
        /// </summary>
        private GridParamsPerson CreateParamsSteuerpflichtiger()
        {
            GridParamsSteuerplanungPrivatTesterwIndizes indizes = GetTesterwIndicesSteuerpflichtiger();
            return CreateParams(indizes);
        }

        /// <summary>
        /// Starts from the shared helper's taxpayer indices, then overrides three items whose field
        /// index is specific to the taxpayer in this mapping. The assignments must come after the
        /// helper call, or the helper's values would win.
        /// </summary>
        private static GridParamsSteuerplanungPrivatTesterwIndizes GetTesterwIndicesSteuerpflichtiger()
        {
            // The set is changed in place right after this call.
            GridParamsSteuerplanungPrivatTesterwIndizes indizes = GridParamsMappingHelper.GetTesterwIndicesSteuerpflichtiger();
            // The three overrides are person-specific field indices. The spouse uses different
            // numbers for the same three items, so a change here must be mirrored in
            // GetTesterwIndicesEhegatte.
            indizes.ArbeitszimmerNichtselbstaendigeArbeit = 905;
            indizes.Nachsteuern = 672;
            indizes.SonstigerFreibetrag = 230;
            return indizes;
        }

        /// <summary>
        /// Maps the spouse's entries, using the spouse index set with its own overrides.
        /// </summary>
        private GridParamsPerson CreateParamsEhegatte()
        {
            GridParamsSteuerplanungPrivatTesterwIndizes indizes = GetTesterwIndicesEhegatte();
            return CreateParams(indizes);
        }

        /// <summary>
        /// Same pattern as for the taxpayer: take the helper's spouse indices, then replace three
        /// items with the spouse's field indices.
        /// </summary>
        private static GridParamsSteuerplanungPrivatTesterwIndizes GetTesterwIndicesEhegatte()
        {
            GridParamsSteuerplanungPrivatTesterwIndizes indizes = GridParamsMappingHelper.GetTesterwIndicesEhegatte();
            // The spouse's counterparts to the taxpayer's three overrides. Mixing them up would
            // read the other person's entries.
            indizes.ArbeitszimmerNichtselbstaendigeArbeit = 1003;
            indizes.Nachsteuern = 881;
            indizes.SonstigerFreibetrag = 651;
            return indizes;
        }

        /// <summary>
        /// Creates a fresh params object and fills it group by group from the given index set. Each
        /// Add method only assigns properties, so every property is written by the step that reads
        /// it, and a repeated assignment simply leaves the value from the last read.
        /// </summary>
        private GridParamsPerson CreateParams(GridParamsSteuerplanungPrivatTesterwIndizes testerwIndizes)
        {
            // The nested SteuerplanungPrivat object is created here, because every Add step below
            // writes into it and assumes it is not null.
            GridParamsPerson paramsPerson = new GridParamsPerson
            {
                SteuerplanungPrivat = new GridParamsSteuerplanungPrivat(),
            };
            // All Add steps work on this nested object. The returned GridParamsPerson holds the
            // same instance.
            GridParamsSteuerplanungPrivat paramsObject = paramsPerson.SteuerplanungPrivat;

            // The steps read independent fields. Their order only matters where the same property
            // is assigned more than once, in which case the later step's value stays.
            AddArbeitszimmer(paramsObject, testerwIndizes);
            AddArbeitslohnOhneSteuerabzug(paramsObject, testerwIndizes);
            AddArbeitslohn(paramsObject, testerwIndizes);
            AddAusserordentlicheEinkuenfte(paramsObject, testerwIndizes);
            AddFestzusetzendeEinkommensteuer(paramsObject, testerwIndizes);
            AddRahmendaten(paramsObject, testerwIndizes);
            AddZuVersteuerndesEinkommen(paramsObject, testerwIndizes);
            AddWerbungskostenNichtselbstaendigeArbeitOrdnungsbereich(paramsObject, testerwIndizes);
            AddGewerbebetrieb(paramsObject, testerwIndizes);
            AddKapitalertraegeOhneSteuerabzug(paramsObject, testerwIndizes);
            AddKapitalertraegePrivatkonto(paramsObject, testerwIndizes);
            AddKapitalertraegeTariflicheBesteuerung(paramsObject, testerwIndizes);
            AddKapitalvermoegen2009(paramsObject, testerwIndizes);
            AddLandForstwirtschaft(paramsObject, testerwIndizes);
            AddWerbungskostenNichtselbstaendigeArbeit(paramsObject, testerwIndizes);
            AddWerbungskostenNichtselbstaendigeArbeitOrdnungsbereich(paramsObject, testerwIndizes);
            AddSelbstaendigeArbeit(paramsObject, testerwIndizes);
            AddVermietungVerpachtungBezeichnungAnteil(paramsObject, testerwIndizes);
            AddVermietungVerpachtungEinnahmenAbschreibungen(paramsObject, testerwIndizes);
            AddVermietungVerpachtungUeberschussSchuldzinsenWerbungskosten(paramsObject, testerwIndizes);
            AddVeraeusserungsgewinnPar16Gewerbebetrieb(paramsObject, testerwIndizes);
            AddVeraeusserungsgewinnPar16LandForstwirtschaft(paramsObject, testerwIndizes);
            AddVeraeusserungsgewinnPar16SelbstaendigeArbeit(paramsObject, testerwIndizes);
            AddVeraeusserungsgewinnPar17(paramsObject, testerwIndizes);
            AddDatenFuerBetriebspruefung(paramsObject, testerwIndizes);
            AddRestlicheErfassungen(paramsObject, testerwIndizes);
            AddQuartalsvorauszahlungen(paramsObject, testerwIndizes);

            return paramsPerson;
        }

        /// <summary>
        /// Reads the item whose index is overridden per person, so this value differs between
        /// taxpayer and spouse, and not only by the index set from the helper.
        /// </summary>
        private void AddArbeitszimmer(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.ArbeitszimmerNichtselbstaendigeArbeit = TesterwProvider.LONG_DVAR(indizes.ArbeitszimmerNichtselbstaendigeArbeit, YearIndex);
        }

        private void AddArbeitslohnOhneSteuerabzug(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.ArbeitslohnOhneSteuerabzug = TesterwProvider.LONG_DVAR(indizes.ArbeitslohnOhneSteuerabzug, YearIndex);
        }

        private void AddArbeitslohn(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.Arbeitslohn1 = TesterwProvider.LONG_DVAR(indizes.Arbeitslohn1, YearIndex);
            paramsObject.Arbeitslohn2 = TesterwProvider.LONG_DVAR(indizes.Arbeitslohn2, YearIndex);
            paramsObject.Abfindung = TesterwProvider.LONG_DVAR(indizes.Abfindung, YearIndex);
            paramsObject.AusserordentlicheEinnahme = TesterwProvider.LONG_DVAR(indizes.AusserordentlicheEinnahme, YearIndex);
            paramsObject.AusserordentlicherVersorgungsbezug = TesterwProvider.LONG_DVAR(indizes.AusserordentlicherVersorgungsbezug, YearIndex);
            paramsObject.SteuerpflichtigeArbeitgebererstattung = TesterwProvider.LONG_DVAR(indizes.SteuerpflichtigeArbeitgebererstattung, YearIndex);
        }

        private void AddAusserordentlicheEinkuenfte(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.NachParagraph34Abs3ZuBesteuerndeGewinne = TesterwProvider.LONG_DVAR(indizes.NachParagraph34Abs3ZuBesteuerndeGewinne, YearIndex);
            paramsObject.NachParagraph34Abs1ZuBesteuerndeGewinne = TesterwProvider.LONG_DVAR(indizes.NachParagraph34Abs1ZuBesteuerndeGewinne, YearIndex);
        }

        /// <summary>
        /// Nachsteuern is one of the three per-person overridden indices.
        /// </summary>
        private void AddFestzusetzendeEinkommensteuer(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.Nachsteuern = TesterwProvider.LONG_DVAR(indizes.Nachsteuern, YearIndex);
        }

        private void AddRahmendaten(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            // A missing Veranlagungsform becomes 0, so this property never carries null, unlike
            // the Betriebspruefung fields further down.
            paramsObject.Veranlagungsform = TesterwProvider.INT_DVAR(indizes.Veranlagungsform, YearIndex) ?? 0;
            paramsObject.VeranlagungsformChar = TesterwProvider.TEXT_DVAR(indizes.VeranlagungsformChar, YearIndex);
        }

        /// <summary>
        /// SonstigerFreibetrag is one of the three per-person overridden indices.
        /// </summary>
        private void AddZuVersteuerndesEinkommen(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.SonstigerFreibetrag = TesterwProvider.LONG_DVAR(indizes.SonstigerFreibetrag, YearIndex);
        }

        /// <summary>
        /// Five name slots are read here but six amount slots each for profit, Messbetrag and
        /// Gewerbesteuer. The counts are kept as they stand.
        /// </summary>
        private void AddGewerbebetrieb(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.BezeichnungGewerbebetrieb1 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungGewerbebetrieb1, YearIndex);
            paramsObject.BezeichnungGewerbebetrieb2 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungGewerbebetrieb2, YearIndex);
            paramsObject.BezeichnungGewerbebetrieb3 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungGewerbebetrieb3, YearIndex);
            paramsObject.BezeichnungGewerbebetrieb4 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungGewerbebetrieb4, YearIndex);
            paramsObject.BezeichnungGewerbebetrieb5 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungGewerbebetrieb5, YearIndex);

            paramsObject.GewinnGewerbebetrieb1 = TesterwProvider.LONG_DVAR(indizes.GewinnGewerbebetrieb1, YearIndex);
            paramsObject.GewinnGewerbebetrieb2 = TesterwProvider.LONG_DVAR(indizes.GewinnGewerbebetrieb2, YearIndex);
            paramsObject.GewinnGewerbebetrieb3 = TesterwProvider.LONG_DVAR(indizes.GewinnGewerbebetrieb3, YearIndex);
            paramsObject.GewinnGewerbebetrieb4 = TesterwProvider.LONG_DVAR(indizes.GewinnGewerbebetrieb4, YearIndex);
            paramsObject.GewinnGewerbebetrieb5 = TesterwProvider.LONG_DVAR(indizes.GewinnGewerbebetrieb5, YearIndex);
            paramsObject.GewinnGewerbebetrieb6 = TesterwProvider.LONG_DVAR(indizes.GewinnGewerbebetrieb6, YearIndex);

            paramsObject.MessbetragGewerbebetrieb1 = TesterwProvider.LONG_DVAR(indizes.MessbetragGewerbebetrieb1, YearIndex);
            paramsObject.MessbetragGewerbebetrieb2 = TesterwProvider.LONG_DVAR(indizes.MessbetragGewerbebetrieb2, YearIndex);
            paramsObject.MessbetragGewerbebetrieb3 = TesterwProvider.LONG_DVAR(indizes.MessbetragGewerbebetrieb3, YearIndex);
            paramsObject.MessbetragGewerbebetrieb4 = TesterwProvider.LONG_DVAR(indizes.MessbetragGewerbebetrieb4, YearIndex);
            paramsObject.MessbetragGewerbebetrieb5 = TesterwProvider.LONG_DVAR(indizes.MessbetragGewerbebetrieb5, YearIndex);
            paramsObject.MessbetragGewerbebetrieb6 = TesterwProvider.LONG_DVAR(indizes.MessbetragGewerbebetrieb6, YearIndex);

            paramsObject.GewerbesteuerGewerbebetrieb1 = TesterwProvider.LONG_DVAR(indizes.GewerbesteuerGewerbebetrieb1, YearIndex);
            paramsObject.GewerbesteuerGewerbebetrieb2 = TesterwProvider.LONG_DVAR(indizes.GewerbesteuerGewerbebetrieb2, YearIndex);
            paramsObject.GewerbesteuerGewerbebetrieb3 = TesterwProvider.LONG_DVAR(indizes.GewerbesteuerGewerbebetrieb3, YearIndex);
            paramsObject.GewerbesteuerGewerbebetrieb4 = TesterwProvider.LONG_DVAR(indizes.GewerbesteuerGewerbebetrieb4, YearIndex);
            paramsObject.GewerbesteuerGewerbebetrieb5 = TesterwProvider.LONG_DVAR(indizes.GewerbesteuerGewerbebetrieb5, YearIndex);
            paramsObject.GewerbesteuerGewerbebetrieb6 = TesterwProvider.LONG_DVAR(indizes.GewerbesteuerGewerbebetrieb6, YearIndex);
        }

        private void AddKapitalertraegeOhneSteuerabzug(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.KapitalertragOhneSteuerabzug = TesterwProvider.LONG_DVAR(indizes.KapitalertragOhneSteuerabzug, YearIndex);
        }

        private void AddKapitalertraegePrivatkonto(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.KapitalertragPrivatkonto = TesterwProvider.LONG_DVAR(indizes.KapitalertragPrivatkonto, YearIndex);
            paramsObject.VeraeusserungsgewinnPrivatkonto = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPrivatkonto, YearIndex);
        }

        private void AddKapitalertraegeTariflicheBesteuerung(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.UnternehmerischeBeteiligung = TesterwProvider.LONG_DVAR(indizes.UnternehmerischeBeteiligung, YearIndex);
            paramsObject.SonstigeKapitalforderung = TesterwProvider.LONG_DVAR(indizes.SonstigeKapitalforderung, YearIndex);
            paramsObject.Hinzurechnungsbetrag = TesterwProvider.LONG_DVAR(indizes.Hinzurechnungsbetrag, YearIndex);
            paramsObject.WerbungkostenSonstigeKapitalforderung = TesterwProvider.LONG_DVAR(indizes.WerbungkostenSonstigeKapitalforderung, YearIndex);
        }

        private void AddKapitalvermoegen2009(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            // The guenstigerpruefung counts as requested only for Nein and Ja; a missing value counts as Nein, any other value as not requested
            paramsObject.GuenstigerpruefungBeantragt =
                TesterwProvider.INT_DVAR(indizes.GuenstigerpruefungBeantragt, YearIndex).GetValueOrDefault() == (int)GuenstigerPruefung.Nein
                || TesterwProvider.INT_DVAR(indizes.GuenstigerpruefungBeantragt, YearIndex).GetValueOrDefault() == (int)GuenstigerPruefung.Ja;
        }

        private void AddLandForstwirtschaft(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.GewinnLandForstwirtschaft = TesterwProvider.LONG_DVAR(indizes.GewinnLandForstwirtschaft, YearIndex);
        }

        private void AddWerbungskostenNichtselbstaendigeArbeit(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.WerbungskostenAusserordentlicheEinnahmen = TesterwProvider.LONG_DVAR(indizes.WerbungskostenAusserordentlicheEinnahmen, YearIndex);
            paramsObject.WerbungskostenArbeitslohnOhneSteuerabzug = TesterwProvider.LONG_DVAR(indizes.WerbungskostenArbeitslohnOhneSteuerabzug, YearIndex);
        }

        private void AddWerbungskostenNichtselbstaendigeArbeitOrdnungsbereich(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.BeitraegeZuBerufsverbaenden = TesterwProvider.LONG_DVAR(indizes.BeitraegeZuBerufsverbaenden, YearIndex);
            paramsObject.Arbeitsmittel = TesterwProvider.LONG_DVAR(indizes.Arbeitsmittel, YearIndex);
            paramsObject.Fortbildungskosten = TesterwProvider.LONG_DVAR(indizes.Fortbildungskosten, YearIndex);
            paramsObject.Umzugskosten = TesterwProvider.LONG_DVAR(indizes.Umzugskosten, YearIndex);
            paramsObject.Kontofuehrung = TesterwProvider.LONG_DVAR(indizes.Kontofuehrung, YearIndex);
            paramsObject.SonstigeWerbungskosten = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskosten, YearIndex);
            paramsObject.SelbstermittelteSonstigeWerbungskosten = TesterwProvider.LONG_DVAR(indizes.SelbstermittelteSonstigeWerbungskosten, YearIndex);
            paramsObject.Verpflegungsmehraufwand = TesterwProvider.LONG_DVAR(indizes.Verpflegungsmehraufwand, YearIndex);
            paramsObject.DienstReisekosten = TesterwProvider.LONG_DVAR(indizes.DienstReisekosten, YearIndex);
            paramsObject.DoppelteHaushaltsfuehrung = TesterwProvider.LONG_DVAR(indizes.DoppelteHaushaltsfuehrung, YearIndex);
        }

        /// <summary>
        /// Five name slots and six profit slots are read, the same shape as Gewerbebetrieb.
        /// </summary>
        private void AddSelbstaendigeArbeit(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.BezeichnungSelbstaendig1 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungSelbstaendig1, YearIndex);
            paramsObject.BezeichnungSelbstaendig2 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungSelbstaendig2, YearIndex);
            paramsObject.BezeichnungSelbstaendig3 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungSelbstaendig3, YearIndex);
            paramsObject.BezeichnungSelbstaendig4 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungSelbstaendig4, YearIndex);
            paramsObject.BezeichnungSelbstaendig5 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungSelbstaendig5, YearIndex);

            paramsObject.GewinnSelbstaendig1 = TesterwProvider.LONG_DVAR(indizes.GewinnSelbstaendig1, YearIndex);
            paramsObject.GewinnSelbstaendig2 = TesterwProvider.LONG_DVAR(indizes.GewinnSelbstaendig2, YearIndex);
            paramsObject.GewinnSelbstaendig3 = TesterwProvider.LONG_DVAR(indizes.GewinnSelbstaendig3, YearIndex);
            paramsObject.GewinnSelbstaendig4 = TesterwProvider.LONG_DVAR(indizes.GewinnSelbstaendig4, YearIndex);
            paramsObject.GewinnSelbstaendig5 = TesterwProvider.LONG_DVAR(indizes.GewinnSelbstaendig5, YearIndex);
            paramsObject.GewinnSelbstaendig6 = TesterwProvider.LONG_DVAR(indizes.GewinnSelbstaendig6, YearIndex);
        }
        
        /// <summary>
        /// Names and shares for rental objects 1 to 10. The shares are read with FLOAT_DVAR while
        /// all amounts use LONG_DVAR.
        /// </summary>
        private void AddVermietungVerpachtungBezeichnungAnteil(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.BezeichnungVuV1 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV1, YearIndex);
            paramsObject.BezeichnungVuV2 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV2, YearIndex);
            paramsObject.BezeichnungVuV3 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV3, YearIndex);
            paramsObject.BezeichnungVuV4 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV4, YearIndex);
            paramsObject.BezeichnungVuV5 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV5, YearIndex);
            paramsObject.BezeichnungVuV6 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV6, YearIndex);
            paramsObject.BezeichnungVuV7 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV7, YearIndex);
            paramsObject.BezeichnungVuV8 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV8, YearIndex);
            paramsObject.BezeichnungVuV9 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV9, YearIndex);
            paramsObject.BezeichnungVuV10 = TesterwProvider.TEXT_DVAR(indizes.BezeichnungVuV10, YearIndex);

            paramsObject.AnteilVuV1 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV1, YearIndex);
            paramsObject.AnteilVuV2 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV2, YearIndex);
            paramsObject.AnteilVuV3 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV3, YearIndex);
            paramsObject.AnteilVuV4 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV4, YearIndex);
            paramsObject.AnteilVuV5 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV5, YearIndex);
            paramsObject.AnteilVuV6 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV6, YearIndex);
            paramsObject.AnteilVuV7 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV7, YearIndex);
            paramsObject.AnteilVuV8 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV8, YearIndex);
            paramsObject.AnteilVuV9 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV9, YearIndex);
            paramsObject.AnteilVuV10 = TesterwProvider.FLOAT_DVAR(indizes.AnteilVuV10, YearIndex);
        }

        /// <summary>
        /// Income is read for 11 slots, depreciation for 10. The slot counts are kept as they
        /// stand.
        /// </summary>
        private void AddVermietungVerpachtungEinnahmenAbschreibungen(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.EinnahmenVuV1 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV1, YearIndex);
            paramsObject.EinnahmenVuV2 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV2, YearIndex);
            paramsObject.EinnahmenVuV3 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV3, YearIndex);
            paramsObject.EinnahmenVuV4 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV4, YearIndex);
            paramsObject.EinnahmenVuV5 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV5, YearIndex);
            paramsObject.EinnahmenVuV6 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV6, YearIndex);
            paramsObject.EinnahmenVuV7 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV7, YearIndex);
            paramsObject.EinnahmenVuV8 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV8, YearIndex);
            paramsObject.EinnahmenVuV9 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV9, YearIndex);
            paramsObject.EinnahmenVuV10 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV10, YearIndex);
            paramsObject.EinnahmenVuV11 = TesterwProvider.LONG_DVAR(indizes.EinnahmenVuV11, YearIndex);

            paramsObject.AbschreibungVuV1 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV1, YearIndex);
            paramsObject.AbschreibungVuV2 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV2, YearIndex);
            paramsObject.AbschreibungVuV3 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV3, YearIndex);
            paramsObject.AbschreibungVuV4 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV4, YearIndex);
            paramsObject.AbschreibungVuV5 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV5, YearIndex);
            paramsObject.AbschreibungVuV6 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV6, YearIndex);
            paramsObject.AbschreibungVuV7 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV7, YearIndex);
            paramsObject.AbschreibungVuV8 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV8, YearIndex);
            paramsObject.AbschreibungVuV9 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV9, YearIndex);
            paramsObject.AbschreibungVuV10 = TesterwProvider.LONG_DVAR(indizes.AbschreibungVuV10, YearIndex);
        }

        /// <summary>
        /// Debt interest and other expenses for rental objects 1 to 10, matching the ten name and
        /// share slots.
        /// </summary>
        private void AddVermietungVerpachtungUeberschussSchuldzinsenWerbungskosten(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.SchuldzinsenVuV1 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV1, YearIndex);
            paramsObject.SchuldzinsenVuV2 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV2, YearIndex);
            paramsObject.SchuldzinsenVuV3 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV3, YearIndex);
            paramsObject.SchuldzinsenVuV4 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV4, YearIndex);
            paramsObject.SchuldzinsenVuV5 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV5, YearIndex);
            paramsObject.SchuldzinsenVuV6 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV6, YearIndex);
            paramsObject.SchuldzinsenVuV7 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV7, YearIndex);
            paramsObject.SchuldzinsenVuV8 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV8, YearIndex);
            paramsObject.SchuldzinsenVuV9 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV9, YearIndex);
            paramsObject.SchuldzinsenVuV10 = TesterwProvider.LONG_DVAR(indizes.SchuldzinsenVuV10, YearIndex);

            paramsObject.SonstigeWerbungskostenVuV1 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV1, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV2 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV2, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV3 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV3, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV4 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV4, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV5 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV5, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV6 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV6, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV7 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV7, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV8 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV8, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV9 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV9, YearIndex);
            paramsObject.SonstigeWerbungskostenVuV10 = TesterwProvider.LONG_DVAR(indizes.SonstigeWerbungskostenVuV10, YearIndex);
        }

        private void AddVeraeusserungsgewinnPar16Gewerbebetrieb(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.VeraeusserungsgewinnPar16Gewerbebetrieb1 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16Gewerbebetrieb1, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16Gewerbebetrieb2 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16Gewerbebetrieb2, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16Gewerbebetrieb3 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16Gewerbebetrieb3, YearIndex);

            paramsObject.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb1 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb1, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb2 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb2, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb3 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb3, YearIndex);
        }

        private void AddVeraeusserungsgewinnPar16LandForstwirtschaft(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.VeraeusserungsgewinnPar16LandForstwirtschaft1 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16LandForstwirtschaft1, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16LandForstwirtschaft2 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16LandForstwirtschaft2, YearIndex);
        }

        private void AddVeraeusserungsgewinnPar16SelbstaendigeArbeit(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.VeraeusserungsgewinnPar16SelbstaendigeArbeit1 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit1, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16SelbstaendigeArbeit2 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit2, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16SelbstaendigeArbeit3 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit3, YearIndex);

            paramsObject.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit1 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit1, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit2 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit2, YearIndex);
            paramsObject.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit3 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit3, YearIndex);
        }

        private void AddVeraeusserungsgewinnPar17(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.VeraeusserungsgewinnPar171 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar171, YearIndex);
            paramsObject.VeraeusserungsgewinnPar172 = TesterwProvider.LONG_DVAR(indizes.VeraeusserungsgewinnPar172, YearIndex);
        }
        
        /// <summary>
        /// The decision date is read through LONG_DVAR like the amounts, so it arrives as a number,
        /// not as a date type.
        /// </summary>
        private void AddDatenFuerBetriebspruefung(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.BescheiddatumBetriebspruefung = TesterwProvider.LONG_DVAR(indizes.BescheiddatumBetriebspruefung, YearIndex);
            // These INT_DVAR results are assigned without a fallback, so a missing entry reaches
            // the grid parameters unchanged rather than as 0.
            paramsObject.VeranlagungsformBetriebspruefung = TesterwProvider.INT_DVAR(indizes.VeranlagungsformBetriebspruefung, YearIndex);
            // The Char variant is read with INT_DVAR here, while in AddRahmendaten the Char
            // variant uses TEXT_DVAR.
            paramsObject.VeranlagungsformBetriebspruefungChar = TesterwProvider.INT_DVAR(indizes.VeranlagungsformBetriebspruefungChar, YearIndex);
            paramsObject.VerlustruecktragAuswahlBetriebspruefung = TesterwProvider.INT_DVAR(indizes.VerlustruecktragAuswahlBetriebspruefung, YearIndex);
            paramsObject.VerlustvortragBetriebspruefung = TesterwProvider.LONG_DVAR(indizes.VerlustvortragBetriebspruefung, YearIndex);
        }

        /// <summary>
        /// Remaining single entries, all read as amounts for the same year slot. SpendeKultur is
        /// assigned at the start and again further down from the same index, so the later read is
        /// what stays.
        /// </summary>
        private void AddRestlicheErfassungen(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.SpendeKultur = TesterwProvider.LONG_DVAR(indizes.SpendeKultur, YearIndex);
            paramsObject.BeitragRentenversicherungArbeitnehmer = TesterwProvider.LONG_DVAR(indizes.BeitragRentenversicherungArbeitnehmer, YearIndex);
            paramsObject.Sterm = TesterwProvider.LONG_DVAR(indizes.Sterm, YearIndex);
            paramsObject.Privgvorvv = TesterwProvider.LONG_DVAR(indizes.Privgvorvv, YearIndex);
            paramsObject.SoEink5 = TesterwProvider.LONG_DVAR(indizes.SoEink5, YearIndex);
            paramsObject.SoEink1 = TesterwProvider.LONG_DVAR(indizes.SoEink1, YearIndex);
            paramsObject.AnrSolZKV = TesterwProvider.LONG_DVAR(indizes.AnrSolZKV, YearIndex);
            paramsObject.AndKapSt = TesterwProvider.LONG_DVAR(indizes.AndKapSt, YearIndex);

            paramsObject.AnrKistKV = TesterwProvider.LONG_DVAR(indizes.AnrKistKV, YearIndex);
            paramsObject.AnrKapSt = TesterwProvider.LONG_DVAR(indizes.AnrKapSt, YearIndex);

            paramsObject.WK32dnr3 = TesterwProvider.LONG_DVAR(indizes.WK32dnr3, YearIndex);
            paramsObject.Kv32dnr3 = TesterwProvider.LONG_DVAR(indizes.Kv32dnr3, YearIndex);
            paramsObject.KvLVohneAB = TesterwProvider.LONG_DVAR(indizes.KvLVohneAB, YearIndex);
            paramsObject.KV32dWK = TesterwProvider.LONG_DVAR(indizes.KV32dWK, YearIndex);
            paramsObject.Kv32dabs2 = TesterwProvider.LONG_DVAR(indizes.Kv32dabs2, YearIndex);
            paramsObject.AbgAbgeltung = TesterwProvider.LONG_DVAR(indizes.AbgAbgeltung, YearIndex);
            paramsObject.ABsonstKapv = TesterwProvider.LONG_DVAR(indizes.ABsonstKapv, YearIndex);
            paramsObject.ABprivVG = TesterwProvider.LONG_DVAR(indizes.ABprivVG, YearIndex);
            paramsObject.Aktienneg = TesterwProvider.LONG_DVAR(indizes.Aktienneg, YearIndex);
            paramsObject.Kapvermneg = TesterwProvider.LONG_DVAR(indizes.Kapvermneg, YearIndex);
            paramsObject.VGaktien = TesterwProvider.LONG_DVAR(indizes.VGaktien, YearIndex);

            paramsObject.SoEink1Wk = TesterwProvider.LONG_DVAR(indizes.SoEink1Wk, YearIndex);
            paramsObject.SoEink2 = TesterwProvider.LONG_DVAR(indizes.SoEink2, YearIndex);
            paramsObject.AnrKiSt = TesterwProvider.LONG_DVAR(indizes.AnrKiSt, YearIndex);
            paramsObject.AnrSolz = TesterwProvider.LONG_DVAR(indizes.AnrSolz, YearIndex);
            paramsObject.AnrESt = TesterwProvider.LONG_DVAR(indizes.AnrESt, YearIndex);
            paramsObject.VGkap = TesterwProvider.LONG_DVAR(indizes.VGkap, YearIndex);
            paramsObject.Kapertroabz = TesterwProvider.LONG_DVAR(indizes.Kapertroabz, YearIndex);
            paramsObject.Agb335 = TesterwProvider.LONG_DVAR(indizes.Agb335, YearIndex);
            paramsObject.Agb33kfzbeh = TesterwProvider.LONG_DVAR(indizes.Agb33kfzbeh, YearIndex);
            paramsObject.Agb33kur = TesterwProvider.LONG_DVAR(indizes.Agb33kur, YearIndex);
            paramsObject.Agb334 = TesterwProvider.LONG_DVAR(indizes.Agb334, YearIndex);
            paramsObject.Agb333 = TesterwProvider.LONG_DVAR(indizes.Agb333, YearIndex);
            paramsObject.Agb332 = TesterwProvider.LONG_DVAR(indizes.Agb332, YearIndex);
            paramsObject.Agb331 = TesterwProvider.LONG_DVAR(indizes.Agb331, YearIndex);
            paramsObject.Agbsonst = TesterwProvider.LONG_DVAR(indizes.Agbsonst, YearIndex);
            paramsObject.AgbErziehungFB = TesterwProvider.LONG_DVAR(indizes.AgbErziehungFB, YearIndex);
            paramsObject.AgbUnterhalt = TesterwProvider.LONG_DVAR(indizes.AgbUnterhalt, YearIndex);
            paramsObject.AgbPflegepausch = TesterwProvider.LONG_DVAR(indizes.AgbPflegepausch, YearIndex);
            paramsObject.Agbbehpausch = TesterwProvider.LONG_DVAR(indizes.Agbbehpausch, YearIndex);
            paramsObject.VerlVortrag = TesterwProvider.LONG_DVAR(indizes.VerlVortrag, YearIndex);
            paramsObject.SpendeVereini = TesterwProvider.LONG_DVAR(indizes.SpendeVereini, YearIndex);
            paramsObject.Spendepartei = TesterwProvider.LONG_DVAR(indizes.Spendepartei, YearIndex);
            paramsObject.SpendeKultur = TesterwProvider.LONG_DVAR(indizes.SpendeKultur, YearIndex);
            paramsObject.UebrSA1 = TesterwProvider.LONG_DVAR(indizes.UebrSA1, YearIndex);

            paramsObject.SASchulgeld = TesterwProvider.LONG_DVAR(indizes.SASchulgeld, YearIndex);
            paramsObject.SABerufsausb = TesterwProvider.LONG_DVAR(indizes.SABerufsausb, YearIndex);
            paramsObject.SAUnterhalt = TesterwProvider.LONG_DVAR(indizes.SAUnterhalt, YearIndex);
            paramsObject.SALasten = TesterwProvider.LONG_DVAR(indizes.SALasten, YearIndex);
            paramsObject.Vorspau = TesterwProvider.LONG_DVAR(indizes.Vorspau, YearIndex);
            paramsObject.SonstVers = TesterwProvider.LONG_DVAR(indizes.SonstVers, YearIndex);
            paramsObject.Pflege = TesterwProvider.LONG_DVAR(indizes.Pflege, YearIndex);
            paramsObject.Haftv = TesterwProvider.LONG_DVAR(indizes.Haftv, YearIndex);
            paramsObject.LV = TesterwProvider.LONG_DVAR(indizes.LV, YearIndex);
            paramsObject.Unfv = TesterwProvider.LONG_DVAR(indizes.Unfv, YearIndex);
            paramsObject.Rentenvers = TesterwProvider.LONG_DVAR(indizes.Rentenvers, YearIndex);
            paramsObject.FreiwAlters = TesterwProvider.LONG_DVAR(indizes.FreiwAlters, YearIndex);
            paramsObject.KV = TesterwProvider.LONG_DVAR(indizes.KV, YearIndex);

            paramsObject.BesBmg = TesterwProvider.LONG_DVAR(indizes.BesBmg, YearIndex);
            paramsObject.BeitrsonstAV = TesterwProvider.LONG_DVAR(indizes.BeitrsonstAV, YearIndex);
            paramsObject.BeitrAGRV = TesterwProvider.LONG_DVAR(indizes.BeitrAGRV, YearIndex);
            paramsObject.Kapertraege = TesterwProvider.LONG_DVAR(indizes.Kapertraege, YearIndex);
            paramsObject.Lohn = TesterwProvider.LONG_DVAR(indizes.Lohn, YearIndex);
            paramsObject.Gew1 = TesterwProvider.LONG_DVAR(indizes.Gew1, YearIndex);
            paramsObject.Wohnfoerd = TesterwProvider.LONG_DVAR(indizes.Wohnfoerd, YearIndex);
            paramsObject.Spendekult = TesterwProvider.LONG_DVAR(indizes.Spendekult, YearIndex);
            paramsObject.FbvorZve = TesterwProvider.LONG_DVAR(indizes.FbvorZve, YearIndex);
            paramsObject.SaKiSt = TesterwProvider.LONG_DVAR(indizes.SaKiSt, YearIndex);
            paramsObject.FbvorGde = TesterwProvider.LONG_DVAR(indizes.FbvorGde, YearIndex);
            paramsObject.AoE34vg = TesterwProvider.LONG_DVAR(indizes.AoE34vg, YearIndex);
            paramsObject.ANAnteil = TesterwProvider.LONG_DVAR(indizes.ANAnteil, YearIndex);
            paramsObject.AoE34I = TesterwProvider.LONG_DVAR(indizes.AoE34I, YearIndex);
            paramsObject.BeitrANRV = TesterwProvider.LONG_DVAR(indizes.BeitrANRV, YearIndex);
            paramsObject.SonstProgr = TesterwProvider.LONG_DVAR(indizes.SonstProgr, YearIndex);
            paramsObject.VuVges = TesterwProvider.LONG_DVAR(indizes.VuVges, YearIndex);
            paramsObject.Einkoersatz = TesterwProvider.LONG_DVAR(indizes.Einkoersatz, YearIndex);
            paramsObject.Sterm34fpau = TesterwProvider.LONG_DVAR(indizes.Sterm34fpau, YearIndex);
            paramsObject.LuF = TesterwProvider.LONG_DVAR(indizes.LuF, YearIndex);
        }

        /// <summary>
        /// Quarterly prepayments plus a subsequent payment, read for income tax, solidarity
        /// surcharge and church tax in the same five-slot shape.
        /// </summary>
        private void AddQuartalsvorauszahlungen(GridParamsSteuerplanungPrivat paramsObject, GridParamsSteuerplanungPrivatTesterwIndizes indizes)
        {
            paramsObject.EStVorauszahlungQuartal1 = TesterwProvider.LONG_DVAR(indizes.EStVorauszahlungQuartal1, YearIndex);
            paramsObject.EStVorauszahlungQuartal2 = TesterwProvider.LONG_DVAR(indizes.EStVorauszahlungQuartal2, YearIndex);
            paramsObject.EStVorauszahlungQuartal3 = TesterwProvider.LONG_DVAR(indizes.EStVorauszahlungQuartal3, YearIndex);
            paramsObject.EStVorauszahlungQuartal4 = TesterwProvider.LONG_DVAR(indizes.EStVorauszahlungQuartal4, YearIndex);
            paramsObject.EStVorauszahlungNachtraeglich = TesterwProvider.LONG_DVAR(indizes.EStVorauszahlungNachtraeglich, YearIndex);

            paramsObject.SolzVorauszahlungQuartal1 = TesterwProvider.LONG_DVAR(indizes.SolzVorauszahlungQuartal1, YearIndex);
            paramsObject.SolzVorauszahlungQuartal2 = TesterwProvider.LONG_DVAR(indizes.SolzVorauszahlungQuartal2, YearIndex);
            paramsObject.SolzVorauszahlungQuartal3 = TesterwProvider.LONG_DVAR(indizes.SolzVorauszahlungQuartal3, YearIndex);
            paramsObject.SolzVorauszahlungQuartal4 = TesterwProvider.LONG_DVAR(indizes.SolzVorauszahlungQuartal4, YearIndex);
            paramsObject.SolzVorauszahlungNachtraeglich = TesterwProvider.LONG_DVAR(indizes.SolzVorauszahlungNachtraeglich, YearIndex);

            paramsObject.KiStVorauszahlungQuartal1 = TesterwProvider.LONG_DVAR(indizes.KiStVorauszahlungQuartal1, YearIndex);
            paramsObject.KiStVorauszahlungQuartal2 = TesterwProvider.LONG_DVAR(indizes.KiStVorauszahlungQuartal2, YearIndex);
            paramsObject.KiStVorauszahlungQuartal3 = TesterwProvider.LONG_DVAR(indizes.KiStVorauszahlungQuartal3, YearIndex);
            paramsObject.KiStVorauszahlungQuartal4 = TesterwProvider.LONG_DVAR(indizes.KiStVorauszahlungQuartal4, YearIndex);
            paramsObject.KiStVorauszahlungNachtraeglich = TesterwProvider.LONG_DVAR(indizes.KiStVorauszahlungNachtraeglich, YearIndex);

            // A missing entry falls back to Ja, so the flag is true unless a value other than Ja
            // is stored. Only a stored value that differs from Ja turns it off.
            paramsObject.ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen = (TesterwProvider.INT_DVAR(indizes.ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen, YearIndex) ?? (int)ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen.Ja) == (int)ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen.Ja;
        }
    }
}
