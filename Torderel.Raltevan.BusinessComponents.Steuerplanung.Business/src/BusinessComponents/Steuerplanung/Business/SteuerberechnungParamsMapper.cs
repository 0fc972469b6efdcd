using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroKernel;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Extension;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Full type names are used as dictionary keys; they must match the names that AddValue
        /// callers elsewhere use for these params types.
        /// </summary>
        private const string NameGewerbebetriebObParams = "Torderel.Raltevan.TaxCalculation.GewerbebetriebObParams";

        private const string NameLeistungenParams = "Torderel.Raltevan.TaxCalculation.LeistungenParams";

        private const string NamePrivateVeraeusserungsgeschaefteParams = "Torderel.Raltevan.TaxCalculation.PrivateVeraeusserungsgeschaefteParams";

        /// <summary>
        /// Church denomination codes, compared against stored denomination values when church tax
        /// is mapped.
        /// </summary>
        private const string Evangelisch = "EV";

        private const string RoemischKatholisch = "RK";

        private ParamsDictionary steuerberechnungsParamsDictionary;

        /// <summary>
        /// The same dictionary instance is created once per mapper and returned by both MapYear and
        /// MapYearEhegatte. Nothing shown here replaces or clears it, so entries from earlier calls
        /// on this mapper are still in it when later calls add to it.
        /// </summary>
        private ParamsDictionary SteuerberechnungsParamsDictionary => steuerberechnungsParamsDictionary ?? (steuerberechnungsParamsDictionary = new ParamsDictionary());

        private StandardParams StandardParamsObject { get; set; }

        private ITarifTabellenService TarifTabellenService { get; set; }

        public SteuerberechnungParamsMapper(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung, ITarifTabellenService tarifTabellenService)
            : base(testerwProvider, raltevanLegacyAnwendung)
        {
            TarifTabellenService = tarifTabellenService;
        }

        public ParamsDictionary MapYear(int year, int yearIndex)
        {
            // This must run before any other mapping step. Every params object clones
            // StandardParamsObject, so a step placed above this line would carry the year and
            // person of the previous call, or hit a null object on the first call.
            MapStandardParams(year, Person.TaxSubject);
            MapAbgeordnetenbezugObParams(yearIndex);
            MapAbzugsbetragLandForstwirtschaftParams(yearIndex);
            MapAgBelastungenParams(yearIndex);
            MapArbeitslohnObParams(yearIndex);
            MapArbeitslohnOhneSteuerabzugObParams(yearIndex);
            MapArbeitszimmerParams(yearIndex);
            MapAusserordentlicheEinkuenfteParams(yearIndex);
            MapFestzusetzendeEinkommensteuerParams(yearIndex);
            MapFoerderungWohneigentumObParams(yearIndex);
            MapGewerbebetriebParams(yearIndex);
            MapGewerbebetriebObParams(yearIndex);
            // Individual tariff values get the calendar year as well as the index. This step has
            // no spouse counterpart in MapYearEhegatte.
            MapInvididuelleTarifwerteParams(yearIndex, year);
            MapKapitalertraegeAndereEinkunftsartenObParams(yearIndex);
            MapKapitalertraegeOhneSteuerabzugObParams(yearIndex);
            MapKapitalertraegePrivatkontoObParams(yearIndex);
            MapKapitalertraegeTariflicheBesteuerungObParams(yearIndex);
            MapKapitalvermoegen2009Params(yearIndex);
            // Childcare costs use one of two mappings by year: 2006 to 2011 use the 2006 variant,
            // 2012 and later use the 2012 variant. Years before 2006 get no childcare entry at
            // all.
            if (year >= 2006 && year < 2012)
            {
                MapKinderbetreuungskosten2006Params(yearIndex);
            }
            else if (year >= 2012)
            {
                MapKinderbetreuungskosten2012Params(yearIndex);
            }
            MapKinderObParams(yearIndex);
            MapKinderParams(yearIndex);
            // The single-parent relief is mapped only for the taxpayer; MapYearEhegatte has no
            // spouse variant of it.
            MapEntlastungsbetragAlleinerziehendeParams(yearIndex);
            MapKirchensteuerParams(yearIndex);
            MapLandForstwirtschaftParams(yearIndex);
            MapLandForstwirtschaftObParams(yearIndex);
            MapLeibrenteBasisversorgungObParams(yearIndex);
            MapLeibrenteSonstigeObParams(yearIndex);
            MapLeibrenteWerbungskostenObParams(yearIndex);
            MapLeistungenParams(yearIndex);
            MapPersoenlicheDatenParams();
            MapPrivateVeraeusserungsgeschaefteParams(yearIndex);
            MapNichtselbstaendigeArbeitParams(yearIndex);
            MapNichtselbstaendigeArbeitFahrtkostenParams(yearIndex);
            MapNichtselbstaendigeArbeitReisekostenObParams(yearIndex);
            MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParams(yearIndex);
            MapNichtselbstaendigeArbeitWerbungskostenObParams(yearIndex);
            MapProgressionseinkuenfteParams(yearIndex);
            MapRahmendatenParams(yearIndex);
            MapRiesterParams(yearIndex);
            MapSelbstaendigeArbeitParams(yearIndex);
            MapSelbstaendigeArbeitObParams(yearIndex);
            MapSonderausgaben2002ObParams(yearIndex);
            MapUnterhaltsleistungenParams(yearIndex);
            MapSonstigeEinkuenfteParams(yearIndex);
            MapSpenden2008ObParams(yearIndex);
            MapSpenden2008Params(yearIndex);
            MapSteuerermaessigung35aParams(yearIndex);
            MapSteuerermaessigung35aObParams(yearIndex);
            MapSteuerermaessigungGewerbebetriebParams(yearIndex);
            MapSummeDerEinkuenfteParams(yearIndex);
            MapThesaurierungsbeguenstigungObParams(yearIndex);
            MapVeraeusserungsgewinnGewerblichObParams(yearIndex);
            MapVeraeusserungsgewinnLandForstwirtschaftObParams(yearIndex);
            MapVeraeusserungsgewinnParagraph17ObParams(yearIndex);
            MapVeraeusserungsgewinnSelbstaendigObParams(yearIndex);
            MapVerlustabzugParams(yearIndex);
            MapVermietungVerpachtungObParams(yearIndex);
            MapVorauszahlungenFolgendParams(yearIndex);
            MapVorauszahlungenParams(yearIndex);
            MapVorauszahlungenQuartalParams(yearIndex);
            // Provision expenses go through a shared helper. The dictionary and the current
            // standard params are passed in explicitly, so this call must also come after
            // MapStandardParams.
            CommonParamMappings.MapVorsorgeaufwendungenParams(TesterwProvider, SteuerberechnungsParamsDictionary, StandardParamsObject, yearIndex);
            MapZuVersteuerndesEinkommenParams(yearIndex);

            // The caller receives the shared dictionary itself, not a copy, so later calls on this
            // mapper change what the caller holds.
            return SteuerberechnungsParamsDictionary;
        }

        public ParamsDictionary MapYearEhegatte(int year, int yearIndex)
        {
            // Same order rule as for the taxpayer: the standard params are reset to Person.Spouse
            // before any spouse values are read.
            MapStandardParams(year, Person.Spouse);
            MapAbgeordnetenbezugObParamsEhegatte(yearIndex);
            MapAbzugsbetragLandForstwirtschaftParamsEhegatte(yearIndex);
            MapAgBelastungenParamsEhegatte(yearIndex);
            MapArbeitslohnObParamsEhegatte(yearIndex);
            MapArbeitslohnOhneSteuerabzugObParamsEhegatte(yearIndex);
            MapArbeitszimmerParamsEhegatte(yearIndex);
            MapAusserordentlicheEinkuenfteParamsEhegatte(yearIndex);
            MapFestzusetzendeEinkommensteuerParamsEhegatte(yearIndex);
            MapFoerderungWohneigentumObParamsEhegatte(yearIndex);
            MapGewerbebetriebParamsEhegatte(yearIndex);
            MapGewerbebetriebObParamsEhegatte(yearIndex);
            MapKapitalertraegeAndereEinkunftsartenObParamsEhegatte(yearIndex);
            MapKapitalertraegeOhneSteuerabzugObParamsEhegatte(yearIndex);
            MapKapitalertraegePrivatkontoObParamsEhegatte(yearIndex);
            MapKapitalertraegeTariflicheBesteuerungObParamsEhegatte(yearIndex);
            MapKapitalvermoegen2009ParamsEhegatte(yearIndex);
            if (year >= 2006 && year < 2012)
            {
                MapKinderbetreuungskosten2006ParamsEhegatte(yearIndex);
            }
            else if (year >= 2012)
            {
                MapKinderbetreuungskosten2012ParamsEhegatte(yearIndex);
            }
            MapKinderObParamsEhegatte(yearIndex);
            MapKinderParamsEhegatte(yearIndex);
            MapKirchensteuerParamsEhegatte(yearIndex);
            MapLandForstwirtschaftParamsEhegatte(yearIndex);
            MapLandForstwirtschaftObParamsEhegatte(yearIndex);
            MapLeibrenteBasisversorgungObParamsEhegatte(yearIndex);
            MapLeibrenteSonstigeObParamsEhegatte(yearIndex);
            MapLeibrenteWerbungskostenObParamsEhegatte(yearIndex);
            MapLeistungenParamsEhegatte(yearIndex);
            MapPersoenlicheDatenParamsEhegatte();
            MapPrivateVeraeusserungsgeschaefteParamsEhegatte(yearIndex);
            MapNichtselbstaendigeArbeitParamsEhegatte(yearIndex);
            MapNichtselbstaendigeArbeitFahrtkostenParamsEhegatte(yearIndex);
            MapNichtselbstaendigeArbeitReisekostenObParamsEhegatte(yearIndex);
            MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParamsEhegatte(yearIndex);
            MapNichtselbstaendigeArbeitWerbungskostenObParamsEhegatte(yearIndex);
            MapProgressionseinkuenfteParamsEhegatte(yearIndex);
            MapRahmendatenParamsEhegatte(yearIndex);
            MapRiesterParamsEhegatte(yearIndex);
            MapSelbstaendigeArbeitParamsEhegatte(yearIndex);
            MapSelbstaendigeArbeitObParamsEhegatte(yearIndex);
            MapSonderausgaben2002ObParamsEhegatte(yearIndex);
            MapUnterhaltsleistungenParamsEhegatte(yearIndex);
            MapSonstigeEinkuenfteParamsEhegatte(yearIndex);
            MapSpenden2008ObParamsEhegatte(yearIndex);
            MapSpenden2008ParamsEhegatte(yearIndex);
            MapSteuerermaessigung35aParamsEhegatte(yearIndex);

            // For the spouse, the 35a object params are mapped only from 2013 on. The taxpayer
            // variant in MapYear runs for every year.
            if (year >=2013)
            {
                MapSteuerermaessigung35aObParamsEhegatte(yearIndex);
            }

            MapSteuerermaessigungGewerbebetriebParamsEhegatte(yearIndex);
            MapSummeDerEinkuenfteParamsEhegatte(yearIndex);
            MapThesaurierungsbeguenstigungObParamsEhegatte(yearIndex);
            MapVeraeusserungsgewinnGewerblichObParamsEhegatte(yearIndex);
            MapVeraeusserungsgewinnLandForstwirtschaftObParamsEhegatte(yearIndex);
            MapVeraeusserungsgewinnParagraph17ObParamsEhegatte(yearIndex);
            MapVeraeusserungsgewinnSelbstaendigObParamsEhegatte(yearIndex);
            MapVerlustabzugParamsEhegatte(yearIndex);
            MapVermietungVerpachtungObParamsEhegatte(yearIndex);
            MapVorauszahlungenFolgendParamsEhegatte(yearIndex);
            MapVorauszahlungenParamsEhegatte(yearIndex);
            MapVorauszahlungenQuartalParamsEhegatte(yearIndex);
            // Uses the spouse overload of the shared helper with the same dictionary that the
            // taxpayer mapping fills.
            CommonParamMappings.MapVorsorgeaufwendungenParamsEhegatte(TesterwProvider, SteuerberechnungsParamsDictionary, StandardParamsObject, yearIndex);
            MapZuVersteuerndesEinkommenParamsEhegatte(yearIndex);

            return SteuerberechnungsParamsDictionary;
        }

        /// <summary>
        /// Builds a new object rather than changing the old one. Clones already handed out keep the
        /// year and person they were made with.
        /// </summary>
        private void MapStandardParams(int year, Person person)
        {
            StandardParamsObject = new StandardParams
                                       {
                                           Veranlagungszeitraum = year,
                                           TaxPerson = person
                                       };
        }

        /// <summary>
        /// Taxpayer and spouse share one overload, and only the variable id differs (232 here, 653
        /// for the spouse).
        /// </summary>
        private void MapAbzugsbetragLandForstwirtschaftParams(int yearIndex)
        {
            MapAbzugsbetragLandForstwirtschaftParams(
                232,
                yearIndex);
        }

        private void MapAbzugsbetragLandForstwirtschaftParamsEhegatte(int yearIndex)
        {
            MapAbzugsbetragLandForstwirtschaftParams(
                653,
                yearIndex);
        }

        /// <summary>
        /// Reads the extraordinary burden amounts for one year. Flat sums and maintenance go into a
        /// single AussergewoehnlicheBelastungenParams entry. The seven separately listed cost types
        /// each become their own AussergewoehnlicheBelastungenAndereObParams entry.
        /// </summary>
        private void MapAgBelastungenParams(int yearIndex)
        {
            var aufwendungenBehindertenPauschbetrag = TesterwProvider.LONG_DVAR(946, yearIndex);
            var aufwendungenPflegepauschbetrag = TesterwProvider.LONG_DVAR(947, yearIndex);
            var aufwendungenUnterhaltsleistungen = TesterwProvider.LONG_DVAR(948, yearIndex);
            var aufwendungenBeisondereZulaengBelastung = TesterwProvider.LONG_DVAR(221, yearIndex);
            var aufwendungenSonstigeZwangslaeufigeBelastung = TesterwProvider.LONG_DVAR(951, yearIndex);
            var aufwendungenGesundeitsschaedigendeVeranlagung = TesterwProvider.LONG_DVAR(222, yearIndex);
            var aufwendungenOrganspende = TesterwProvider.LONG_DVAR(223, yearIndex);
            var aufwendungenBestattungskosten = TesterwProvider.LONG_DVAR(224, yearIndex);
            var aufwendungenGebuehrenSchulunterricht = TesterwProvider.LONG_DVAR(226, yearIndex);
            var aufwendungenGeldUndSachleistungen = TesterwProvider.LONG_DVAR(227, yearIndex);
            var aufwendungenUnterbringungInAltenheim = TesterwProvider.LONG_DVAR(225, yearIndex);
            var zumutbareBelastungProzentSatz = TesterwProvider.FLOAT_DVAR(43, yearIndex);

            // Casting keeps null as null, so a missing percentage stays missing instead of
            // becoming 0.
            var zumutbareBelastungProzent = (decimal?)zumutbareBelastungProzentSatz;

            var aussergewoehnlicheBelastungen = new AussergewoehnlicheBelastungenParams();
            // Each params object gets its own clone of the standard data, so per-object changes
            // such as ObjectId do not reach the shared StandardParamsObject.
            aussergewoehnlicheBelastungen.StandardData = (StandardParams)StandardParamsObject.Clone();
            aussergewoehnlicheBelastungen.BehindertenPauschbetragSelbstErmittelt = aufwendungenBehindertenPauschbetrag;
            aussergewoehnlicheBelastungen.PflegePauschbetragSelbstErmittelt = aufwendungenPflegepauschbetrag;
            aussergewoehnlicheBelastungen.Unterhaltsleistungen = aufwendungenUnterhaltsleistungen;
            aussergewoehnlicheBelastungen.SonstigeAufwendungenOhneZumutbareBelastung = aufwendungenSonstigeZwangslaeufigeBelastung;
            // Rounding to two places drops float noise from the stored percentage. For example, a
            // value read back as 4.5699999 becomes 4.57.
            aussergewoehnlicheBelastungen.AnteilAnBelastungen = zumutbareBelastungProzent.Round(2);
            // Always set to true, whatever the stored data says.
            aussergewoehnlicheBelastungen.AntragNachPar2Abs5bNr2IstGestellt = true;
            var aussergewoehnlicheParam = aussergewoehnlicheBelastungen;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.AussergewoehnlicheBelastungenParams", aussergewoehnlicheParam);

            // Called once per cost type, in a fixed order. Empty amounts are dropped inside the
            // helper, so the number of entries under this key ranges from zero to seven.
            MapAgBelastungenParams(aufwendungenBeisondereZulaengBelastung);
            MapAgBelastungenParams(aufwendungenGesundeitsschaedigendeVeranlagung);
            MapAgBelastungenParams(aufwendungenOrganspende);
            MapAgBelastungenParams(aufwendungenBestattungskosten);
            MapAgBelastungenParams(aufwendungenGebuehrenSchulunterricht);
            MapAgBelastungenParams(aufwendungenGeldUndSachleistungen);
            MapAgBelastungenParams(aufwendungenUnterbringungInAltenheim);
        }

        /// <summary>
        /// Mirrors MapAgBelastungenParams but reads the spouse's variable ids and the spouse's
        /// percentage (44 instead of 43). The seven cost types must stay in the same order as the
        /// taxpayer's.
        /// </summary>
        private void MapAgBelastungenParamsEhegatte(int yearIndex)
        {
            var aufwendungenBehindertenPauschbetrag = TesterwProvider.LONG_DVAR(1042, yearIndex);
            var aufwendungenPflegepauschbetrag = TesterwProvider.LONG_DVAR(1043, yearIndex);
            var aufwendungenUnterhaltsleistungen = TesterwProvider.LONG_DVAR(1044, yearIndex);
            var aufwendungenBeisondereZulaengBelastung = TesterwProvider.LONG_DVAR(642, yearIndex);
            var aufwendungenSonstigeZwangslaeufigeBelastung = TesterwProvider.LONG_DVAR(1046, yearIndex);
            var aufwendungenGesundeitsschaedigendeVeranlagung = TesterwProvider.LONG_DVAR(643, yearIndex);
            var aufwendungenOrganspende = TesterwProvider.LONG_DVAR(644, yearIndex);
            var aufwendungenBestattungskosten = TesterwProvider.LONG_DVAR(645, yearIndex);
            var aufwendungenGebuehrenSchulunterricht = TesterwProvider.LONG_DVAR(647, yearIndex);
            var aufwendungenGeldUndSachleistungen = TesterwProvider.LONG_DVAR(648, yearIndex);
            var aufwendungenUnterbringungInAltenheim = TesterwProvider.LONG_DVAR(646, yearIndex);
            var zumutbareBelastungProzentSatz = TesterwProvider.FLOAT_DVAR(44, yearIndex);
            var zumutbareBelastungProzent = (decimal?)zumutbareBelastungProzentSatz;

            var aussergewoehnlicheBelastungen = new AussergewoehnlicheBelastungenParams();
            aussergewoehnlicheBelastungen.StandardData = (StandardParams)StandardParamsObject.Clone();
            aussergewoehnlicheBelastungen.BehindertenPauschbetragSelbstErmittelt = aufwendungenBehindertenPauschbetrag;
            aussergewoehnlicheBelastungen.PflegePauschbetragSelbstErmittelt = aufwendungenPflegepauschbetrag;
            aussergewoehnlicheBelastungen.Unterhaltsleistungen = aufwendungenUnterhaltsleistungen;
            aussergewoehnlicheBelastungen.SonstigeAufwendungenOhneZumutbareBelastung = aufwendungenSonstigeZwangslaeufigeBelastung;
            aussergewoehnlicheBelastungen.AnteilAnBelastungen = zumutbareBelastungProzent.Round(2);
            aussergewoehnlicheBelastungen.AntragNachPar2Abs5bNr2IstGestellt = true;
            var aussergewoehnlicheParam = aussergewoehnlicheBelastungen;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.AussergewoehnlicheBelastungenParams", aussergewoehnlicheParam);

            MapAgBelastungenParams(aufwendungenBeisondereZulaengBelastung);
            MapAgBelastungenParams(aufwendungenGesundeitsschaedigendeVeranlagung);
            MapAgBelastungenParams(aufwendungenOrganspende);
            MapAgBelastungenParams(aufwendungenBestattungskosten);
            MapAgBelastungenParams(aufwendungenGebuehrenSchulunterricht);
            MapAgBelastungenParams(aufwendungenGeldUndSachleistungen);
            MapAgBelastungenParams(aufwendungenUnterbringungInAltenheim);
        }

        /// <summary>
        /// Wraps one amount in its own params object and adds it only when the object differs from
        /// a freshly constructed default instance. A null amount therefore adds nothing new.
        /// </summary>
        private void MapAgBelastungenParams(int? aufwendungen)
        {
            var aussergewoehnlicheBelastungenParamsObject = new AussergewoehnlicheBelastungenAndereObParams();
            aussergewoehnlicheBelastungenParamsObject.StandardData = (StandardParams) StandardParamsObject.Clone();
            aussergewoehnlicheBelastungenParamsObject.Aufwendungen = aufwendungen;
            var aussergewoehnlicheBelastungenParamsObjectParam = aussergewoehnlicheBelastungenParamsObject;

            // The comparison baseline is a brand-new instance, so any field set above, not just
            // Aufwendungen, can affect whether the entry counts as empty.
            if (!MappingHelper.CheckParamIsEmpty(
                aussergewoehnlicheBelastungenParamsObjectParam,
                new AussergewoehnlicheBelastungenAndereObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.AussergewoehnlicheBelastungenAndereObParams",
                    aussergewoehnlicheBelastungenParamsObjectParam);
            }
        }

        /// <summary>
        /// Maps the parliamentary pension income for one year into a single object whose ObjectId
        /// is 1.
        /// </summary>
        private void MapAbgeordnetenbezugObParams(int yearIndex)
        {
            var steuerbemessungsgrundlage = TesterwProvider.LONG_DVAR(978, yearIndex);
            var versorgungsbezuegeAbgeordnete = TesterwProvider.LONG_DVAR(533, yearIndex);
            var versorgungsbeginnAbgeordnete = TesterwProvider.INT_DVAR(300, yearIndex);
            var versorgungsbezuegeBVAVersorgungsbezug = TesterwProvider.LONG_DVAR(534, yearIndex);
            var versorgungsfreibetragErsterMonatAbgeordnete = TesterwProvider.LONG_DVAR(977, yearIndex);

            // If only the pension amount is stored, it also serves as the assessment base. An
            // explicitly stored base always wins, and if both are null the base stays null.
            if (versorgungsbezuegeBVAVersorgungsbezug.HasValue && !steuerbemessungsgrundlage.HasValue)
            {
                steuerbemessungsgrundlage = versorgungsbezuegeBVAVersorgungsbezug;
            }

            var abgeordnetenbezugObParamsObject = new AbgeordnetenbezugObParams();
            abgeordnetenbezugObParamsObject.StandardData = (StandardParams)StandardParamsObject.Clone();
            abgeordnetenbezugObParamsObject.Bemessungsgrundlage = steuerbemessungsgrundlage;
            abgeordnetenbezugObParamsObject.LaufendeEinnahmeInklusiveVersorgungsbezug = versorgungsbezuegeAbgeordnete;
            abgeordnetenbezugObParamsObject.Versorgungsbeginn = versorgungsbeginnAbgeordnete;
            abgeordnetenbezugObParamsObject.Versorgungsbezug = versorgungsbezuegeBVAVersorgungsbezug;
            abgeordnetenbezugObParamsObject.VersorgungsbezugErsterMonat = versorgungsfreibetragErsterMonatAbgeordnete;
            var abgeordnetenbezugObParams = abgeordnetenbezugObParamsObject;

            // Must be 1, since there is only one object
            abgeordnetenbezugObParams.StandardData.ObjectId = 1;

            // The object is added only if at least one value differs from a default instance. A
            // year with no stored pension data adds no entry.
            if (!MappingHelper.CheckParamIsEmpty(abgeordnetenbezugObParams, new AbgeordnetenbezugObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.AbgeordnetenbezugObParams",
                    abgeordnetenbezugObParams);
            }

            // Is always 1, since there is only one abgeordneter
            abgeordnetenbezugObParams.ErsterMonatMitVersorgungsbezug = 1;

            // The last month with pension payments is read from its own variable and set after the
            // add-or-skip decision above, so it does not affect whether the object counts as
            // empty.
            var monatVersorgungsbezugEnde = TesterwProvider.INT_DVAR(301, yearIndex);
            abgeordnetenbezugObParams.LetzterMonatMitVersorgungsbezug = monatVersorgungsbezugEnde;
        }
    }
}
