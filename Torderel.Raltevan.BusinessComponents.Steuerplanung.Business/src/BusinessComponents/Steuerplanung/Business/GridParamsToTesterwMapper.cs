using System.Diagnostics;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Writes one planning year of taxpayer and spouse entries into the indexed fields of the tax
    /// engine through TesterwProvider. Each person has its own hard-coded index set, and the
    /// indices are the only link to the engine's fields, so a changed number silently moves a value
    /// to another field. A year's values are written per yearIndex, so the same index can hold
    /// different values in different years.
    /// </summary>
    public class GridParamsToTesterwMapper : TesterwMapperBase
    {
        public GridParamsToTesterwMapper(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung) : base(testerwProvider, raltevanLegacyAnwendung)
        {
        }

        /// <summary>
        /// Only gridParams itself is required. A null person, or a null section within a person, is
        /// skipped without error, so the engine fields for that part keep whatever they held
        /// before.
        /// </summary>
        public void Map(GridParamsJahr gridParams, int yearIndex)
        {
            Guard.ArgumentNotNull(gridParams, nameof(gridParams));

            // The taxpayer is mapped before the spouse. The two use disjoint index numbers in the
            // lists shown here, so this order does not decide which value wins.
            MapSteuerpflichtiger(gridParams.Steuerpflichtiger, yearIndex);
            MapEhegatte(gridParams.Ehegatte, yearIndex);
        }

        private void MapSteuerpflichtiger(GridParamsPerson gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            // Order matters here. Private planning writes ArbeitszimmerNichtselbstaendigeArbeit to
            // 1170, and Immobilien then writes its own ArbeitszimmerNichtselbstaendigeArbeit to
            // the same index 1170. Where both write, the Immobilien value is the one left in the
            // engine.
            MapSteuerpflichtigerSteuerplanungPrivat(gridParams.SteuerplanungPrivat, yearIndex);
            MapSteuerpflichtigerImmobilien(gridParams.Immobilien, yearIndex);
            // The Beteiligte step adds GewinnGewerbebetrieb onto the value already stored at its
            // index. It therefore has to run after anything else that writes that index for the
            // year.
            MapSteuerpflichtigerBeteiligte(gridParams.Beteiligte, yearIndex);
        }

        private void MapSteuerpflichtigerSteuerplanungPrivat(GridParamsSteuerplanungPrivat gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            // The helper supplies the taxpayer's base index set. The three fields below override
            // it, so they win over whatever the helper put there.
            GridParamsSteuerplanungPrivatTesterwIndizes indizes = GridParamsMappingHelper.GetTesterwIndicesSteuerpflichtiger();

            // This is the same index that MapSteuerpflichtigerImmobilien uses for its work-room
            // field. The value written later overwrites this one.
            indizes.ArbeitszimmerNichtselbstaendigeArbeit = 1170;

            // Whether this runs for an audit report is not passed in as a parameter. It is
            // detected from the call stack: any calling method whose name contains
            // "CreateReportsBeteiligterBetriebspruefung" switches the back-tax index. Renaming
            // that caller, or letting the method be inlined, changes which field receives
            // Nachsteuern.
            StackFrame[] stackFrames = new StackTrace().GetFrames();
            bool isBetriebspruefung = false;

            // GetFrames can return null, and in that case the mapping falls back to the non-audit
            // index.
            if (stackFrames != null)
            {
                foreach (StackFrame stackFrame in stackFrames)
                {
                    // A plain substring match on the method name, so any method whose name
                    // contains this text also counts as an audit report.
                    if (stackFrame.GetMethod().Name.Contains("CreateReportsBeteiligterBetriebspruefung"))
                    {
                        isBetriebspruefung = true;
                        break;
                    }
                }
            }

            // Example: called from the audit report, Nachsteuern goes to 672; otherwise it goes to
            // 1836. Only the taxpayer has this switch. The spouse always uses 2373.
            indizes.Nachsteuern = isBetriebspruefung ? 672 : 1836;
            indizes.SonstigerFreibetrag = 1475;

            MapSteuerplanungPrivat(gridParams, indizes, yearIndex);
        }

        private void MapSteuerpflichtigerImmobilien(GridParamsImmobilien gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            GridParamsImmobilienTesterwIndizes indizes = new GridParamsImmobilienTesterwIndizes
            {
                ArbeitszimmerGewerbebetrieb = 1074,
                ArbeitszimmerNichtselbstaendigeArbeit = 1170
            };

            MapArbeitszimmerImmobilien(gridParams, indizes, yearIndex);
        }

        private void MapSteuerpflichtigerBeteiligte(GridParamsBeteiligte gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            // This is the taxpayer's Beteiligte index set. Some entries share one index:
            // GewinnausschuettungAbgeltung and Gewinnausschuettung2002 both use 658,
            // DarlehenszinsenAbgeltung and Darlehenszinsen2002 both use 670, and
            // StillerGesellschafter and StillerGesellschafter2002 both use 648. Because the 2002
            // mapping runs after the private-account mapping, its values are the ones left where
            // both write.
            GridParamsBeteiligteTesterwIndizes indizes = new GridParamsBeteiligteTesterwIndizes
            {
                Arbeitslohn = 668,
                EinnahmenVermietungVerpachtung = 671,
                GewinnGewerbebetrieb = 640,
                MessbetragGewerbebetrieb = 651,
                GewerbesteuerGewerbebetrieb = 630,
                SteuerfreieTeileinkuenfteGewerbebetrieb = 650,
                GewinnausschuettungAbgeltung = 658,
                DarlehenszinsenAbgeltung = 670,
                StillerGesellschafter = 648,
                UnternehmerischeBeteiligung = 659,
                WerbungskostenUnternehmerischeBeteiligung = 660,
                SonstigeKapitalforderung = 656,
                WerbungkostenSonstigeKapitalforderung = 657,
                Gewinnausschuettung2002 = 658,
                Darlehenszinsen2002 = 670,
                StillerGesellschafter2002 = 648,
                GewinnLandForstwirtschaft = 655,
                SteuerfreieTeileinkuenfteLandForstwirtschaft = 654,
                GewinnSelbstaendigeArbeit1 = 652,
                GewinnSelbstaendigeArbeit2 = 667,
                SteuerfreieTeileinkuenfteSelbstaendigeArbeit = 653,
                VeraeusserungsgewinnPar16Gewerbebetrieb34Abs1 = 641,
                VeraeusserungsgewinnPar16Gewerbebetrieb34Abs3 = 642,
                VeraeusserungsgewinnPar16LandForstwirtschaft34Abs1 = 645,
                VeraeusserungsgewinnPar16LandForstwirtschaft34Abs3 = 646,
                VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs1 = 643,
                VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs3 = 644
            };

            MapArbeitslohnBeteiligte(gridParams, indizes, yearIndex);
            MapVermietungVerpachtungBeteiligte(gridParams, indizes, yearIndex);
            // This step accumulates onto the stored value instead of overwriting it. Running Map
            // twice for the same year and person adds GewinnGewerbebetrieb twice.
            MapGewerbebetriebBeteiligte(gridParams, indizes, yearIndex);
            MapKapitalvermoegenPrivatkontoBeteiligte(gridParams, indizes, yearIndex);
            MapKapitalvermoegenTariflicheBesteuerungBeteiligte(gridParams, indizes, yearIndex);
            // Must stay after MapKapitalvermoegenPrivatkontoBeteiligte. It writes the same three
            // indices, so swapping the two calls changes which value survives.
            MapKapitalvermoegen2002Beteiligte(gridParams, indizes, yearIndex);
            MapLandForstwirtschaftBeteiligte(gridParams, indizes, yearIndex);
            MapSelbstaendigeArbeitBeteiligte(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16GewerbebetriebBeteiligte(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16LandForstwirtschaftBeteiligte(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16SelbstaendigeArbeitBeteiligte(gridParams, indizes, yearIndex);
        }

        private void MapEhegatte(GridParamsPerson gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            // Same order dependency as for the taxpayer. Private planning and Immobilien both
            // write the spouse's work-room index 1847, and Immobilien runs later.
            MapEhegatteSteuerplanungPrivat(gridParams.SteuerplanungPrivat, yearIndex);
            MapEhegatteImmobilien(gridParams.Immobilien, yearIndex);
            MapEhegatteBeteiligte(gridParams.Beteiligte, yearIndex);
        }

        private void MapEhegatteSteuerplanungPrivat(GridParamsSteuerplanungPrivat gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            // This is the spouse's base index set, with the same three fields overridden below.
            GridParamsSteuerplanungPrivatTesterwIndizes indizes = GridParamsMappingHelper.GetTesterwIndicesEhegatte();

            indizes.ArbeitszimmerNichtselbstaendigeArbeit = 1847;
            // The spouse's back-tax index is fixed and does not depend on the audit-report
            // detection used for the taxpayer.
            indizes.Nachsteuern = 2373;
            indizes.SonstigerFreibetrag = 2087;

            MapSteuerplanungPrivat(gridParams, indizes, yearIndex);
        }

        private void MapEhegatteImmobilien(GridParamsImmobilien gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            GridParamsImmobilienTesterwIndizes indizes = new GridParamsImmobilienTesterwIndizes
            {
                ArbeitszimmerGewerbebetrieb = 1076,
                ArbeitszimmerNichtselbstaendigeArbeit = 1847
            };

            MapArbeitszimmerImmobilien(gridParams, indizes, yearIndex);
        }

        // ReSharper disable once CyclomaticComplexity
        private void MapEhegatteBeteiligte(GridParamsBeteiligte gridParams, int yearIndex)
        {
            if (gridParams == null)
            {
                return;
            }

            // This is the spouse's counterpart of the taxpayer's Beteiligte indices. The same
            // sharing applies here: 692, 702 and 682 are each written by both the private-account
            // mapping and the 2002 mapping, and the later 2002 call wins.
            GridParamsBeteiligteTesterwIndizes indizes = new GridParamsBeteiligteTesterwIndizes
            {
                Arbeitslohn = 700,
                EinnahmenVermietungVerpachtung = 703,
                GewinnGewerbebetrieb = 674,
                MessbetragGewerbebetrieb = 685,
                GewerbesteuerGewerbebetrieb = 635,
                SteuerfreieTeileinkuenfteGewerbebetrieb = 684,
                GewinnausschuettungAbgeltung = 692,
                DarlehenszinsenAbgeltung = 702,
                StillerGesellschafter = 682,
                UnternehmerischeBeteiligung = 693,
                WerbungskostenUnternehmerischeBeteiligung = 694,
                SonstigeKapitalforderung = 690,
                WerbungkostenSonstigeKapitalforderung = 691,
                Gewinnausschuettung2002 = 692,
                Darlehenszinsen2002 = 702,
                StillerGesellschafter2002 = 682,
                GewinnLandForstwirtschaft = 689,
                SteuerfreieTeileinkuenfteLandForstwirtschaft = 688,
                GewinnSelbstaendigeArbeit1 = 686,
                GewinnSelbstaendigeArbeit2 = 699,
                SteuerfreieTeileinkuenfteSelbstaendigeArbeit = 687,
                VeraeusserungsgewinnPar16Gewerbebetrieb34Abs1 = 675,
                VeraeusserungsgewinnPar16Gewerbebetrieb34Abs3 = 676,
                VeraeusserungsgewinnPar16LandForstwirtschaft34Abs1 = 679,
                VeraeusserungsgewinnPar16LandForstwirtschaft34Abs3 = 680,
                VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs1 = 677,
                VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs3 = 678
            };

            MapArbeitslohnBeteiligte(gridParams, indizes, yearIndex);
            MapVermietungVerpachtungBeteiligte(gridParams, indizes, yearIndex);
            // Accumulates onto the spouse's stored GewinnGewerbebetrieb at 674, so repeated calls
            // for the same year add up.
            MapGewerbebetriebBeteiligte(gridParams, indizes, yearIndex);
            MapKapitalvermoegenPrivatkontoBeteiligte(gridParams, indizes, yearIndex);
            MapKapitalvermoegenTariflicheBesteuerungBeteiligte(gridParams, indizes, yearIndex);
            MapKapitalvermoegen2002Beteiligte(gridParams, indizes, yearIndex);
            MapLandForstwirtschaftBeteiligte(gridParams, indizes, yearIndex);
            MapSelbstaendigeArbeitBeteiligte(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16GewerbebetriebBeteiligte(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16LandForstwirtschaftBeteiligte(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16SelbstaendigeArbeitBeteiligte(gridParams, indizes, yearIndex);
        }

        /// <summary>
        /// Runs every private-planning section in a fixed order. Where two sections share an index,
        /// the later call determines the stored value.
        /// </summary>
        private void MapSteuerplanungPrivat(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapArbeitszimmer(gridParams, indizes, yearIndex);
            MapArbeitslohnOhneSteuerabzug(gridParams, indizes, yearIndex);
            MapArbeitslohn(gridParams, indizes, yearIndex);
            MapAusserordentlicheEinkuenfte(gridParams, indizes, yearIndex);
            MapFestzusetzendeEinkommensteuer(gridParams, indizes, yearIndex);
            MapRahmendaten(gridParams, indizes, yearIndex);
            MapZuVersteuerndesEinkommen(gridParams, indizes, yearIndex);
            MapGewerbebetrieb(gridParams, indizes, yearIndex);
            MapKapitalertraegeOhneSteuerabzug(gridParams, indizes, yearIndex);
            MapKapitalertraegePrivatkonto(gridParams, indizes, yearIndex);
            MapKapitalertraegeTariflicheBesteuerung(gridParams, indizes, yearIndex);
            MapKapitalvermoegen2009(gridParams, indizes, yearIndex);
            MapLandForstwirtschaft(gridParams, indizes, yearIndex);
            MapWerbungskostenNichtselbstaendigeArbeit(gridParams, indizes, yearIndex);
            MapWerbungskostenNichtselbstaendigeArbeitOrdnungsbereich(gridParams, indizes, yearIndex);
            MapSelbstaendigeArbeit(gridParams, indizes, yearIndex);
            MapVermietungVerpachtung(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16Gewerbebetrieb(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16LandForstwirtschaft(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar16SelbstaendigeArbeit(gridParams, indizes, yearIndex);
            MapVeraeusserungsgewinnPar17(gridParams, indizes, yearIndex);
            MapBescheiddatumBetriebspruefung(gridParams, indizes, yearIndex);
            MapUnknown(gridParams, indizes, yearIndex);
        }

        #region SteuerplanungPrivat

        private void MapArbeitszimmer(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.ArbeitszimmerNichtselbstaendigeArbeit,
                indizes.ArbeitszimmerNichtselbstaendigeArbeit);
        }

        private void MapArbeitslohnOhneSteuerabzug(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.ArbeitslohnOhneSteuerabzug, indizes.ArbeitslohnOhneSteuerabzug);
        }

        private void MapArbeitslohn(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.Arbeitslohn1, indizes.Arbeitslohn1);
            MapToTesterwInt32(yearIndex, gridParams.Arbeitslohn2, indizes.Arbeitslohn2);
            MapToTesterwInt32(yearIndex, gridParams.Abfindung, indizes.Abfindung);
            MapToTesterwInt32(yearIndex, gridParams.AusserordentlicheEinnahme, indizes.AusserordentlicheEinnahme);
            MapToTesterwInt32(yearIndex, gridParams.AusserordentlicherVersorgungsbezug,
                indizes.AusserordentlicherVersorgungsbezug);
            MapToTesterwInt32(yearIndex, gridParams.SteuerpflichtigeArbeitgebererstattung,
                indizes.SteuerpflichtigeArbeitgebererstattung);
        }

        private void MapAusserordentlicheEinkuenfte(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.NachParagraph34Abs3ZuBesteuerndeGewinne,
                indizes.NachParagraph34Abs3ZuBesteuerndeGewinne);
            MapToTesterwInt32(yearIndex, gridParams.NachParagraph34Abs1ZuBesteuerndeGewinne,
                indizes.NachParagraph34Abs1ZuBesteuerndeGewinne);
        }

        private void MapFestzusetzendeEinkommensteuer(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.Nachsteuern, indizes.Nachsteuern);
        }

        private void MapRahmendaten(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            // VERANLAGUNGSFORM

            TesterwProvider.INT_DVAR(indizes.Veranlagungsform, yearIndex, (short) gridParams.Veranlagungsform);
            MapToTesterwText(yearIndex, gridParams.VeranlagungsformChar, indizes.VeranlagungsformChar);
        }

        private void MapZuVersteuerndesEinkommen(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.SonstigerFreibetrag, indizes.SonstigerFreibetrag);
        }

        private void MapGewerbebetrieb(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwText(yearIndex, gridParams.BezeichnungGewerbebetrieb1, indizes.BezeichnungGewerbebetrieb1);
            MapToTesterwText(yearIndex, gridParams.BezeichnungGewerbebetrieb2, indizes.BezeichnungGewerbebetrieb2);
            MapToTesterwText(yearIndex, gridParams.BezeichnungGewerbebetrieb3, indizes.BezeichnungGewerbebetrieb3);
            MapToTesterwText(yearIndex, gridParams.BezeichnungGewerbebetrieb4, indizes.BezeichnungGewerbebetrieb4);
            MapToTesterwText(yearIndex, gridParams.BezeichnungGewerbebetrieb5, indizes.BezeichnungGewerbebetrieb5);
            MapToTesterwInt32(yearIndex, gridParams.GewinnGewerbebetrieb1, indizes.GewinnGewerbebetrieb1);
            MapToTesterwInt32(yearIndex, gridParams.GewinnGewerbebetrieb2, indizes.GewinnGewerbebetrieb2);
            MapToTesterwInt32(yearIndex, gridParams.GewinnGewerbebetrieb3, indizes.GewinnGewerbebetrieb3);
            MapToTesterwInt32(yearIndex, gridParams.GewinnGewerbebetrieb4, indizes.GewinnGewerbebetrieb4);
            MapToTesterwInt32(yearIndex, gridParams.GewinnGewerbebetrieb5, indizes.GewinnGewerbebetrieb5);
            MapToTesterwInt32(yearIndex, gridParams.GewinnGewerbebetrieb6, indizes.GewinnGewerbebetrieb6);
            MapToTesterwInt32(yearIndex, gridParams.MessbetragGewerbebetrieb1, indizes.MessbetragGewerbebetrieb1);
            MapToTesterwInt32(yearIndex, gridParams.MessbetragGewerbebetrieb2, indizes.MessbetragGewerbebetrieb2);
            MapToTesterwInt32(yearIndex, gridParams.MessbetragGewerbebetrieb3, indizes.MessbetragGewerbebetrieb3);
            MapToTesterwInt32(yearIndex, gridParams.MessbetragGewerbebetrieb4, indizes.MessbetragGewerbebetrieb4);
            MapToTesterwInt32(yearIndex, gridParams.MessbetragGewerbebetrieb5, indizes.MessbetragGewerbebetrieb5);
            MapToTesterwInt32(yearIndex, gridParams.MessbetragGewerbebetrieb6, indizes.MessbetragGewerbebetrieb6);
            MapToTesterwInt32(yearIndex, gridParams.GewerbesteuerGewerbebetrieb1, indizes.GewerbesteuerGewerbebetrieb1);
            MapToTesterwInt32(yearIndex, gridParams.GewerbesteuerGewerbebetrieb2, indizes.GewerbesteuerGewerbebetrieb2);
            MapToTesterwInt32(yearIndex, gridParams.GewerbesteuerGewerbebetrieb3, indizes.GewerbesteuerGewerbebetrieb3);
            MapToTesterwInt32(yearIndex, gridParams.GewerbesteuerGewerbebetrieb4, indizes.GewerbesteuerGewerbebetrieb4);
            MapToTesterwInt32(yearIndex, gridParams.GewerbesteuerGewerbebetrieb5, indizes.GewerbesteuerGewerbebetrieb5);
            MapToTesterwInt32(yearIndex, gridParams.GewerbesteuerGewerbebetrieb6, indizes.GewerbesteuerGewerbebetrieb6);
        }

        private void MapKapitalertraegeOhneSteuerabzug(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.KapitalertragOhneSteuerabzug, indizes.KapitalertragOhneSteuerabzug);
        }

        private void MapKapitalertraegePrivatkonto(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.KapitalertragPrivatkonto, indizes.KapitalertragPrivatkonto);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPrivatkonto,
                indizes.VeraeusserungsgewinnPrivatkonto);
        }

        private void MapKapitalertraegeTariflicheBesteuerung(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.UnternehmerischeBeteiligung, indizes.UnternehmerischeBeteiligung);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeKapitalforderung, indizes.SonstigeKapitalforderung);
            MapToTesterwInt32(yearIndex, gridParams.Hinzurechnungsbetrag, indizes.Hinzurechnungsbetrag);

            MapToTesterwInt32(yearIndex, gridParams.WerbungkostenSonstigeKapitalforderung,
                indizes.WerbungkostenSonstigeKapitalforderung);
        }

        private void MapKapitalvermoegen2009(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            // GUENSTIGERPRUEFUNG_FLG_YN

            if (gridParams.GuenstigerpruefungBeantragt)
            {
                // The engine encodes this flag as 1 for requested and 2 for not requested, never
                // as 0. It is written every time, so "not requested" always overwrites a previous
                // value.
                TesterwProvider.INT_DVAR(indizes.GuenstigerpruefungBeantragt, yearIndex, (short) 1);
            }
            else
            {
                TesterwProvider.INT_DVAR(indizes.GuenstigerpruefungBeantragt, yearIndex, (short) 2);
            }
        }

        private void MapLandForstwirtschaft(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.GewinnLandForstwirtschaft, indizes.GewinnLandForstwirtschaft);
        }

        // ReSharper disable once CyclomaticComplexity
        private void MapWerbungskostenNichtselbstaendigeArbeit(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.WerbungskostenAusserordentlicheEinnahmen,
                indizes.WerbungskostenAusserordentlicheEinnahmen);
            MapToTesterwInt32(yearIndex, gridParams.WerbungskostenArbeitslohnOhneSteuerabzug,
                indizes.WerbungskostenArbeitslohnOhneSteuerabzug);
        }

        // ReSharper disable once CyclomaticComplexity
        private void MapWerbungskostenNichtselbstaendigeArbeitOrdnungsbereich(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.BeitraegeZuBerufsverbaenden, indizes.BeitraegeZuBerufsverbaenden);
            MapToTesterwInt32(yearIndex, gridParams.Arbeitsmittel, indizes.Arbeitsmittel);
            MapToTesterwInt32(yearIndex, gridParams.Fortbildungskosten, indizes.Fortbildungskosten);
            MapToTesterwInt32(yearIndex, gridParams.Umzugskosten, indizes.Umzugskosten);
            MapToTesterwInt32(yearIndex, gridParams.Kontofuehrung, indizes.Kontofuehrung);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskosten, indizes.SonstigeWerbungskosten);
            MapToTesterwInt32(yearIndex, gridParams.SelbstermittelteSonstigeWerbungskosten,
                indizes.SelbstermittelteSonstigeWerbungskosten);
            MapToTesterwInt32(yearIndex, gridParams.Verpflegungsmehraufwand, indizes.Verpflegungsmehraufwand);
            MapToTesterwInt32(yearIndex, gridParams.DienstReisekosten, indizes.DienstReisekosten);
            MapToTesterwInt32(yearIndex, gridParams.DoppelteHaushaltsfuehrung, indizes.DoppelteHaushaltsfuehrung);
        }

        private void MapSelbstaendigeArbeit(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwText(yearIndex, gridParams.BezeichnungSelbstaendig1, indizes.BezeichnungSelbstaendig1);
            MapToTesterwText(yearIndex, gridParams.BezeichnungSelbstaendig2, indizes.BezeichnungSelbstaendig2);
            MapToTesterwText(yearIndex, gridParams.BezeichnungSelbstaendig3, indizes.BezeichnungSelbstaendig3);
            MapToTesterwText(yearIndex, gridParams.BezeichnungSelbstaendig4, indizes.BezeichnungSelbstaendig4);
            MapToTesterwText(yearIndex, gridParams.BezeichnungSelbstaendig5, indizes.BezeichnungSelbstaendig5);
            MapToTesterwInt32(yearIndex, gridParams.GewinnSelbstaendig1, indizes.GewinnSelbstaendig1);
            MapToTesterwInt32(yearIndex, gridParams.GewinnSelbstaendig2, indizes.GewinnSelbstaendig2);
            MapToTesterwInt32(yearIndex, gridParams.GewinnSelbstaendig3, indizes.GewinnSelbstaendig3);
            MapToTesterwInt32(yearIndex, gridParams.GewinnSelbstaendig4, indizes.GewinnSelbstaendig4);
            MapToTesterwInt32(yearIndex, gridParams.GewinnSelbstaendig5, indizes.GewinnSelbstaendig5);
            MapToTesterwInt32(yearIndex, gridParams.GewinnSelbstaendig6, indizes.GewinnSelbstaendig6);
        }

        // ReSharper disable once CyclomaticComplexity
        // ReSharper disable once MethodTooLong
        private void MapVermietungVerpachtung(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV1, indizes.BezeichnungVuV1);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV2, indizes.BezeichnungVuV2);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV3, indizes.BezeichnungVuV3);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV4, indizes.BezeichnungVuV4);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV5, indizes.BezeichnungVuV5);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV6, indizes.BezeichnungVuV6);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV7, indizes.BezeichnungVuV7);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV8, indizes.BezeichnungVuV8);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV9, indizes.BezeichnungVuV9);
            MapToTesterwText(yearIndex, gridParams.BezeichnungVuV10, indizes.BezeichnungVuV10);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV1, indizes.AnteilVuV1);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV2, indizes.AnteilVuV2);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV3, indizes.AnteilVuV3);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV4, indizes.AnteilVuV4);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV5, indizes.AnteilVuV5);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV6, indizes.AnteilVuV6);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV7, indizes.AnteilVuV7);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV8, indizes.AnteilVuV8);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV9, indizes.AnteilVuV9);
            MapToTesterwFloat(yearIndex, gridParams.AnteilVuV10, indizes.AnteilVuV10);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV1, indizes.EinnahmenVuV1);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV2, indizes.EinnahmenVuV2);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV3, indizes.EinnahmenVuV3);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV4, indizes.EinnahmenVuV4);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV5, indizes.EinnahmenVuV5);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV6, indizes.EinnahmenVuV6);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV7, indizes.EinnahmenVuV7);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV8, indizes.EinnahmenVuV8);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV9, indizes.EinnahmenVuV9);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV10, indizes.EinnahmenVuV10);
            MapToTesterwInt32(yearIndex, gridParams.EinnahmenVuV11, indizes.EinnahmenVuV11);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV1, indizes.AbschreibungVuV1);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV2, indizes.AbschreibungVuV2);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV3, indizes.AbschreibungVuV3);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV4, indizes.AbschreibungVuV4);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV5, indizes.AbschreibungVuV5);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV6, indizes.AbschreibungVuV6);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV7, indizes.AbschreibungVuV7);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV8, indizes.AbschreibungVuV8);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV9, indizes.AbschreibungVuV9);
            MapToTesterwInt32(yearIndex, gridParams.AbschreibungVuV10, indizes.AbschreibungVuV10);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV1, indizes.SchuldzinsenVuV1);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV2, indizes.SchuldzinsenVuV2);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV3, indizes.SchuldzinsenVuV3);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV4, indizes.SchuldzinsenVuV4);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV5, indizes.SchuldzinsenVuV5);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV6, indizes.SchuldzinsenVuV6);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV7, indizes.SchuldzinsenVuV7);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV8, indizes.SchuldzinsenVuV8);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV9, indizes.SchuldzinsenVuV9);
            MapToTesterwInt32(yearIndex, gridParams.SchuldzinsenVuV10, indizes.SchuldzinsenVuV10);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV1, indizes.SonstigeWerbungskostenVuV1);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV2, indizes.SonstigeWerbungskostenVuV2);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV3, indizes.SonstigeWerbungskostenVuV3);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV4, indizes.SonstigeWerbungskostenVuV4);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV5, indizes.SonstigeWerbungskostenVuV5);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV6, indizes.SonstigeWerbungskostenVuV6);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV7, indizes.SonstigeWerbungskostenVuV7);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV8, indizes.SonstigeWerbungskostenVuV8);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV9, indizes.SonstigeWerbungskostenVuV9);
            MapToTesterwInt32(yearIndex, gridParams.SonstigeWerbungskostenVuV10, indizes.SonstigeWerbungskostenVuV10);
        }

        private void MapVeraeusserungsgewinnPar16Gewerbebetrieb(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16Gewerbebetrieb1,
                indizes.VeraeusserungsgewinnPar16Gewerbebetrieb1);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16Gewerbebetrieb2,
                indizes.VeraeusserungsgewinnPar16Gewerbebetrieb2);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16Gewerbebetrieb3,
                indizes.VeraeusserungsgewinnPar16Gewerbebetrieb3);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb1,
                indizes.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb1);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb2,
                indizes.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb2);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb3,
                indizes.VeraeusserungsgewinnPar16TeileinkuenfteGewerbebetrieb3);
        }

        private void MapVeraeusserungsgewinnPar16LandForstwirtschaft(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16LandForstwirtschaft1,
                indizes.VeraeusserungsgewinnPar16LandForstwirtschaft1);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16LandForstwirtschaft2,
                indizes.VeraeusserungsgewinnPar16LandForstwirtschaft2);
        }

        private void MapVeraeusserungsgewinnPar16SelbstaendigeArbeit(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16SelbstaendigeArbeit1,
                indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit1);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16SelbstaendigeArbeit2,
                indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit2);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16SelbstaendigeArbeit3,
                indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit3);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit1,
                indizes.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit1);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit2,
                indizes.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit2);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit3,
                indizes.VeraeusserungsgewinnPar16TeileinkuenfteSelbstaendigeArbeit3);
        }

        private void MapVeraeusserungsgewinnPar17(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar171, indizes.VeraeusserungsgewinnPar171);
            MapToTesterwInt32(yearIndex, gridParams.VeraeusserungsgewinnPar172, indizes.VeraeusserungsgewinnPar172);
        }

        private void MapBescheiddatumBetriebspruefung(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.BescheiddatumBetriebspruefung,
                indizes.BescheiddatumBetriebspruefung);

            // VERANLAGUNGSFORM

            TesterwProvider.INT_DVAR(indizes.VeranlagungsformBetriebspruefung, yearIndex,
                gridParams.VeranlagungsformBetriebspruefung);
            TesterwProvider.INT_DVAR(indizes.VeranlagungsformBetriebspruefungChar, yearIndex,
                gridParams.VeranlagungsformBetriebspruefungChar);
            TesterwProvider.INT_DVAR(indizes.VerlustruecktragAuswahlBetriebspruefung, yearIndex,
                gridParams.VerlustruecktragAuswahlBetriebspruefung);

            MapToTesterwInt32(yearIndex, gridParams.VerlustvortragBetriebspruefung,
                indizes.VerlustvortragBetriebspruefung);
        }

        #endregion

        #region Immobilien

        private void MapArbeitszimmerImmobilien(GridParamsImmobilien gridParams,
            GridParamsImmobilienTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwInt32(yearIndex, gridParams.ArbeitszimmerGewerbebetrieb, indizes.ArbeitszimmerGewerbebetrieb);
            MapToTesterwInt32(yearIndex, gridParams.ArbeitszimmerNichtselbstaendigeArbeit,
                indizes.ArbeitszimmerNichtselbstaendigeArbeit);
        }

        #endregion

        #region Beteiligte

        private void MapArbeitslohnBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.Arbeitslohn, indizes.Arbeitslohn);
        }

        private void MapVermietungVerpachtungBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.EinnahmenVermietungVerpachtung,
                indizes.EinnahmenVermietungVerpachtung);
        }

        private void MapGewerbebetriebBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            // Reads the amount already stored for this year and index, so profits from several
            // partnerships, or from earlier writes, are summed. Example: a stored 10000 plus an
            // entered 2500 gives 12500. Only this field accumulates. All other Beteiligte fields
            // are overwritten.
            double? gewinnGewerbebetriebBisher = TesterwProvider.DOUBLE_DVAR(indizes.GewinnGewerbebetrieb, yearIndex);
            double? gewinnGewerbebetrieb = RaltevanMath.Add(gewinnGewerbebetriebBisher, gridParams.GewinnGewerbebetrieb);

            MapToTesterwDouble(yearIndex, gewinnGewerbebetrieb, indizes.GewinnGewerbebetrieb);
            // Messbetrag, Gewerbesteuer and the tax-free part are overwritten, not summed. Only
            // the last mapping for the index remains.
            MapToTesterwDouble(yearIndex, gridParams.MessbetragGewerbebetrieb, indizes.MessbetragGewerbebetrieb);
            MapToTesterwDouble(yearIndex, gridParams.GewerbesteuerGewerbebetrieb, indizes.GewerbesteuerGewerbebetrieb);
            MapToTesterwDouble(yearIndex, gridParams.SteuerfreieTeileinkuenfteGewerbebetrieb,
                indizes.SteuerfreieTeileinkuenfteGewerbebetrieb);
        }

        private void MapKapitalvermoegenPrivatkontoBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.GewinnausschuettungAbgeltung, indizes.GewinnausschuettungAbgeltung);
            MapToTesterwDouble(yearIndex, gridParams.DarlehenszinsenAbgeltung, indizes.DarlehenszinsenAbgeltung);
            MapToTesterwDouble(yearIndex, gridParams.StillerGesellschafter, indizes.StillerGesellschafter);
        }

        private void MapKapitalvermoegenTariflicheBesteuerungBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.UnternehmerischeBeteiligung, indizes.UnternehmerischeBeteiligung);
            MapToTesterwDouble(yearIndex, gridParams.WerbungskostenUnternehmerischeBeteiligung,
                indizes.WerbungskostenUnternehmerischeBeteiligung);
            MapToTesterwDouble(yearIndex, gridParams.SonstigeKapitalforderung, indizes.SonstigeKapitalforderung);
            MapToTesterwDouble(yearIndex, gridParams.WerbungkostenSonstigeKapitalforderung,
                indizes.WerbungkostenSonstigeKapitalforderung);
        }

        private void MapKapitalvermoegen2002Beteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            // Writes to the same indices as MapKapitalvermoegenPrivatkontoBeteiligte, so whatever
            // this call writes replaces those values.
            MapToTesterwDouble(yearIndex, gridParams.Gewinnausschuettung2002, indizes.Gewinnausschuettung2002);
            MapToTesterwDouble(yearIndex, gridParams.Darlehenszinsen2002, indizes.Darlehenszinsen2002);
            MapToTesterwDouble(yearIndex, gridParams.StillerGesellschafter2002, indizes.StillerGesellschafter2002);
        }

        private void MapLandForstwirtschaftBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.GewinnLandForstwirtschaft, indizes.GewinnLandForstwirtschaft);
            MapToTesterwDouble(yearIndex, gridParams.SteuerfreieTeileinkuenfteLandForstwirtschaft,
                indizes.SteuerfreieTeileinkuenfteLandForstwirtschaft);
        }

        private void MapSelbstaendigeArbeitBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.GewinnSelbstaendigeArbeit1, indizes.GewinnSelbstaendigeArbeit1);
            MapToTesterwDouble(yearIndex, gridParams.GewinnSelbstaendigeArbeit2, indizes.GewinnSelbstaendigeArbeit2);
            MapToTesterwDouble(yearIndex, gridParams.SteuerfreieTeileinkuenfteSelbstaendigeArbeit,
                indizes.SteuerfreieTeileinkuenfteSelbstaendigeArbeit);
        }

        private void MapVeraeusserungsgewinnPar16GewerbebetriebBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.VeraeusserungsgewinnPar16Gewerbebetrieb34Abs1,
                indizes.VeraeusserungsgewinnPar16Gewerbebetrieb34Abs1);
            MapToTesterwDouble(yearIndex, gridParams.VeraeusserungsgewinnPar16Gewerbebetrieb34Abs3,
                indizes.VeraeusserungsgewinnPar16Gewerbebetrieb34Abs3);
        }

        private void MapVeraeusserungsgewinnPar16LandForstwirtschaftBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.VeraeusserungsgewinnPar16LandForstwirtschaft34Abs1,
                indizes.VeraeusserungsgewinnPar16LandForstwirtschaft34Abs1);
            MapToTesterwDouble(yearIndex, gridParams.VeraeusserungsgewinnPar16LandForstwirtschaft34Abs3,
                indizes.VeraeusserungsgewinnPar16LandForstwirtschaft34Abs3);
        }

        private void MapVeraeusserungsgewinnPar16SelbstaendigeArbeitBeteiligte(GridParamsBeteiligte gridParams,
            GridParamsBeteiligteTesterwIndizes indizes, int yearIndex)
        {
            MapToTesterwDouble(yearIndex, gridParams.VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs1,
                indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs1);
            MapToTesterwDouble(yearIndex, gridParams.VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs3,
                indizes.VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs3);
        }

        #endregion

        // ReSharper disable once CyclomaticComplexity
        // ReSharper disable once MethodTooLong
        private void MapUnknown(GridParamsSteuerplanungPrivat gridParams,
            GridParamsSteuerplanungPrivatTesterwIndizes indizes, int yearIndex)
        {
            // SpendeKultur is written here and again further down with the same value and index,
            // so the second write leaves the result unchanged.
            MapToTesterwInt32(yearIndex, gridParams.SpendeKultur, indizes.SpendeKultur);
            MapToTesterwInt32(yearIndex, gridParams.BeitragRentenversicherungArbeitnehmer,
                indizes.BeitragRentenversicherungArbeitnehmer);
            MapToTesterwInt32(yearIndex, gridParams.Sterm, indizes.Sterm);
            MapToTesterwInt32(yearIndex, gridParams.Privgvorvv, indizes.Privgvorvv);
            MapToTesterwInt32(yearIndex, gridParams.SoEink5, indizes.SoEink5);
            MapToTesterwInt32(yearIndex, gridParams.SoEink1, indizes.SoEink1);
            MapToTesterwInt32(yearIndex, gridParams.AnrSolZKV, indizes.AnrSolZKV);
            MapToTesterwInt32(yearIndex, gridParams.AndKapSt, indizes.AndKapSt);
            MapToTesterwInt32(yearIndex, gridParams.AnrKistKV, indizes.AnrKistKV);
            MapToTesterwInt32(yearIndex, gridParams.AnrKapSt, indizes.AnrKapSt);
            MapToTesterwInt32(yearIndex, gridParams.WK32dnr3, indizes.WK32dnr3);
            MapToTesterwInt32(yearIndex, gridParams.Kv32dnr3, indizes.Kv32dnr3);
            MapToTesterwInt32(yearIndex, gridParams.KvLVohneAB, indizes.KvLVohneAB);
            MapToTesterwInt32(yearIndex, gridParams.KV32dWK, indizes.KV32dWK);
            MapToTesterwInt32(yearIndex, gridParams.Kv32dabs2, indizes.Kv32dabs2);
            MapToTesterwInt32(yearIndex, gridParams.AbgAbgeltung, indizes.AbgAbgeltung);
            MapToTesterwInt32(yearIndex, gridParams.ABsonstKapv, indizes.ABsonstKapv);
            MapToTesterwInt32(yearIndex, gridParams.ABprivVG, indizes.ABprivVG);
            MapToTesterwInt32(yearIndex, gridParams.Aktienneg, indizes.Aktienneg);
            MapToTesterwInt32(yearIndex, gridParams.Kapvermneg, indizes.Kapvermneg);
            MapToTesterwInt32(yearIndex, gridParams.VGaktien, indizes.VGaktien);
            MapToTesterwInt32(yearIndex, gridParams.SoEink1Wk, indizes.SoEink1Wk);
            MapToTesterwInt32(yearIndex, gridParams.SoEink2, indizes.SoEink2);
            MapToTesterwInt32(yearIndex, gridParams.AnrKiSt, indizes.AnrKiSt);
            MapToTesterwInt32(yearIndex, gridParams.AnrSolz, indizes.AnrSolz);
            MapToTesterwInt32(yearIndex, gridParams.AnrESt, indizes.AnrESt);
            MapToTesterwInt32(yearIndex, gridParams.VGkap, indizes.VGkap);
            MapToTesterwInt32(yearIndex, gridParams.Kapertroabz, indizes.Kapertroabz);
            MapToTesterwInt32(yearIndex, gridParams.Agb335, indizes.Agb335);
            MapToTesterwInt32(yearIndex, gridParams.Agb33kfzbeh, indizes.Agb33kfzbeh);
            MapToTesterwInt32(yearIndex, gridParams.Agb33kur, indizes.Agb33kur);
            MapToTesterwInt32(yearIndex, gridParams.Agb334, indizes.Agb334);
            MapToTesterwInt32(yearIndex, gridParams.Agb333, indizes.Agb333);
            MapToTesterwInt32(yearIndex, gridParams.Agb332, indizes.Agb332);
            MapToTesterwInt32(yearIndex, gridParams.Agb331, indizes.Agb331);
            MapToTesterwInt32(yearIndex, gridParams.Agbsonst, indizes.Agbsonst);
            MapToTesterwInt32(yearIndex, gridParams.AgbErziehungFB, indizes.AgbErziehungFB);
            MapToTesterwInt32(yearIndex, gridParams.AgbUnterhalt, indizes.AgbUnterhalt);
            MapToTesterwInt32(yearIndex, gridParams.AgbPflegepausch, indizes.AgbPflegepausch);
            MapToTesterwInt32(yearIndex, gridParams.Agbbehpausch, indizes.Agbbehpausch);
            MapToTesterwInt32(yearIndex, gridParams.VerlVortrag, indizes.VerlVortrag);
            MapToTesterwInt32(yearIndex, gridParams.SpendeVereini, indizes.SpendeVereini);
            MapToTesterwInt32(yearIndex, gridParams.Spendepartei, indizes.Spendepartei);
            MapToTesterwInt32(yearIndex, gridParams.SpendeKultur, indizes.SpendeKultur);
            MapToTesterwInt32(yearIndex, gridParams.UebrSA1, indizes.UebrSA1);
            MapToTesterwInt32(yearIndex, gridParams.SASchulgeld, indizes.SASchulgeld);
            MapToTesterwInt32(yearIndex, gridParams.SABerufsausb, indizes.SABerufsausb);
            MapToTesterwInt32(yearIndex, gridParams.SAUnterhalt, indizes.SAUnterhalt);
            MapToTesterwInt32(yearIndex, gridParams.SALasten, indizes.SALasten);
            MapToTesterwInt32(yearIndex, gridParams.Vorspau, indizes.Vorspau);
            MapToTesterwInt32(yearIndex, gridParams.SonstVers, indizes.SonstVers);
            MapToTesterwInt32(yearIndex, gridParams.Pflege, indizes.Pflege);
            MapToTesterwInt32(yearIndex, gridParams.Haftv, indizes.Haftv);
            MapToTesterwInt32(yearIndex, gridParams.LV, indizes.LV);
            MapToTesterwInt32(yearIndex, gridParams.Unfv, indizes.Unfv);
            MapToTesterwInt32(yearIndex, gridParams.Rentenvers, indizes.Rentenvers);
            MapToTesterwInt32(yearIndex, gridParams.FreiwAlters, indizes.FreiwAlters);
            MapToTesterwInt32(yearIndex, gridParams.KV, indizes.KV);
            MapToTesterwInt32(yearIndex, gridParams.BesBmg, indizes.BesBmg);
            MapToTesterwInt32(yearIndex, gridParams.BeitrsonstAV, indizes.BeitrsonstAV);
            MapToTesterwInt32(yearIndex, gridParams.BeitrAGRV, indizes.BeitrAGRV);
            MapToTesterwInt32(yearIndex, gridParams.Kapertraege, indizes.Kapertraege);
            MapToTesterwInt32(yearIndex, gridParams.Lohn, indizes.Lohn);
            MapToTesterwInt32(yearIndex, gridParams.Gew1, indizes.Gew1);
            MapToTesterwInt32(yearIndex, gridParams.Wohnfoerd, indizes.Wohnfoerd);
            MapToTesterwInt32(yearIndex, gridParams.Spendekult, indizes.Spendekult);
            MapToTesterwInt32(yearIndex, gridParams.FbvorZve, indizes.FbvorZve);
            MapToTesterwInt32(yearIndex, gridParams.SaKiSt, indizes.SaKiSt);
            MapToTesterwInt32(yearIndex, gridParams.FbvorGde, indizes.FbvorGde);
            MapToTesterwInt32(yearIndex, gridParams.AoE34vg, indizes.AoE34vg);
            MapToTesterwInt32(yearIndex, gridParams.ANAnteil, indizes.ANAnteil);
            MapToTesterwInt32(yearIndex, gridParams.AoE34I, indizes.AoE34I);
            MapToTesterwInt32(yearIndex, gridParams.BeitrANRV, indizes.BeitrANRV);
            MapToTesterwInt32(yearIndex, gridParams.SonstProgr, indizes.SonstProgr);
            MapToTesterwInt32(yearIndex, gridParams.VuVges, indizes.VuVges);
            MapToTesterwInt32(yearIndex, gridParams.Einkoersatz, indizes.Einkoersatz);
            MapToTesterwInt32(yearIndex, gridParams.Sterm34fpau, indizes.Sterm34fpau);
            MapToTesterwInt32(yearIndex, gridParams.LuF, indizes.LuF);
        }

        /// <summary>
        /// Text goes to the provider as given, with no conversion in this class.
        /// </summary>
        private void MapToTesterwText(int yearIndex, string value, int testerwIndex)
        {
            TesterwProvider.TEXT_DVAR(testerwIndex, yearIndex, value);
        }

        /// <summary>
        /// Values stay double? up to this point. Conversion to the engine's integer field, and what
        /// happens with null, are handled in MappingHelper.
        /// </summary>
        private void MapToTesterwInt32(int yearIndex, double? value, int testerwIndex)
        {
            MappingHelper.MapToTesterwInt32(TesterwProvider, value, testerwIndex, yearIndex);
        }

        /// <summary>
        /// Used only for the VuV share fields, which MappingHelper stores as float instead of
        /// integer.
        /// </summary>
        private void MapToTesterwFloat(int yearIndex, double? value, int testerwIndex)
        {
            MappingHelper.MapToTesterwFloat(TesterwProvider, value, testerwIndex, yearIndex);
        }

        /// <summary>
        /// Used for Beteiligte amounts, which are stored as double and keep their fractional part.
        /// </summary>
        private void MapToTesterwDouble(int yearIndex, double? value, int testerwIndex)
        {
            MappingHelper.MapToTesterwDouble(TesterwProvider, value, testerwIndex, yearIndex);
        }
    }
}
