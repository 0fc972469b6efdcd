namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    using System;
    using System.Collections.Generic;

    using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
    using Torderel.Raltevan.Extension.Math;
    using Torderel.Raltevan.TaxCalculation;

    /// <summary>
    /// Klasse zum Mappen der Testerw-Felder nach KsAuswP-Struktur
    /// </summary>
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        #region Mapper Methoden

        /// <summary>
        /// Mappen der Werbungskosten Nichtselbständige Arbeit nach TestErwArbEQ
        /// </summary>
        /// <param name="testerwBeitraegeZuBerufsverbaenden">9001</param>
        /// <param name="testerwArbeitsmittel">9002</param>
        /// <param name="testerwFortbildungskosten">9009</param>
        /// <param name="testerwUmzugskosten">9012</param>
        /// <param name="testerwKontofuehrung">9019</param>
        /// <param name="testerwSonstigeWerbungskosten">9019</param>
        /// <param name="testerwSelbstermittelteSonstigeWerbungskosten">9101</param>
        /// <param name="yearIndex">Jahr</param>
        private void MapNichtselbstaendigeArbeitWerbungskostenObParams(int testerwBeitraegeZuBerufsverbaenden,
            int testerwArbeitsmittel,
            int testerwFortbildungskosten,
            int testerwUmzugskosten,
            int testerwKontofuehrung,
            int testerwSonstigeWerbungskosten,
            int testerwSelbstermittelteSonstigeWerbungskosten,
            int yearIndex)
        {
            // All amounts are read as long values for the given year index and passed on
            // unchanged.
            var beitraegeZuBerufsverbaenden =
                TesterwProvider.LONG_DVAR(testerwBeitraegeZuBerufsverbaenden, yearIndex);
            var arbeitsmittel =
                TesterwProvider.LONG_DVAR(testerwArbeitsmittel, yearIndex);
            var fortbildungskosten =
                TesterwProvider.LONG_DVAR(testerwFortbildungskosten, yearIndex);
            var umzugskosten =
                TesterwProvider.LONG_DVAR(testerwUmzugskosten, yearIndex);
            var kontofuehrung =
                TesterwProvider.LONG_DVAR(testerwKontofuehrung, yearIndex);
            var sonstigeWerbungskosten =
                TesterwProvider.LONG_DVAR(testerwSonstigeWerbungskosten, yearIndex);
            var selbstermittelteSonstigeWerbungskosten =
                TesterwProvider.LONG_DVAR(testerwSelbstermittelteSonstigeWerbungskosten, yearIndex);

            // Each params object receives its own clone of the shared standard data. Setting
            // ObjectId on the clone must not change StandardParamsObject, which other mappings
            // clone as well.
            var werbungskosten = new NichtselbstaendigeArbeitWerbungskostenObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                BeitraegeZuBerufsverbaenden = beitraegeZuBerufsverbaenden,
                Arbeitsmittel = arbeitsmittel,
                Fortbildungskosten = fortbildungskosten,
                Umzugskosten = umzugskosten,
                Kontofuehrung = kontofuehrung,
                SonstigeWerbungskosten = sonstigeWerbungskosten,
                SelbstermittelteSonstigeWerbungskosten = selbstermittelteSonstigeWerbungskosten
            };
            // Employment expenses always use ObjectId 1, so only a single instance of this params
            // type is mapped per call context.
            werbungskosten.StandardData.ObjectId = 1;
            // The last argument is a new default instance of the same params type, which the
            // helper receives alongside the filled object.
            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitWerbungskostenObParams",
                werbungskosten,
                new NichtselbstaendigeArbeitWerbungskostenObParams());
        }

        /// <summary>
        /// Mappen der Rahmendaten Params nach TestErwRahmenDatenDEQ
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        /// <param name="testerwBundesland">1360 - 1361</param>
        /// <param name="testerwErhoehungZuVersteuerndesEinkommen">9301 - 9302</param>
        /// <param name="testerwReduzierungZuVersteuerndesEinkommen">9303 - 9304</param>
        /// <param name="testerwVeranlagungsform">98410 - 98411</param>
        /// <param name="testerwHaelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt">98420 - 98421</param>
        /// <param name="testerwBekanntgabeEStBescheid">98900 - 98901</param>
        private void MapRahmendatenParams(int yearIndex,
            int testerwBundesland,
            int testerwErhoehungZuVersteuerndesEinkommen,
            int testerwReduzierungZuVersteuerndesEinkommen,
            int testerwVeranlagungsform,
            int testerwHaelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt,
            int testerwBekanntgabeEStBescheid)
        {
            // A missing state value becomes 0 before conversion, so ConvertBundesland always
            // receives a number.
            var bundesland =
                TesterwProvider.INT_DVAR(testerwBundesland, yearIndex) ?? 0;
            var erhoehungZuVersteuerndesEinkommen =
                TesterwProvider.LONG_DVAR(testerwErhoehungZuVersteuerndesEinkommen, yearIndex);
            var reduzierungZuVersteuerndesEinkommen =
                TesterwProvider.LONG_DVAR(testerwReduzierungZuVersteuerndesEinkommen, yearIndex);
            // A missing assessment type likewise becomes 0 before ConvertVeranlagungsform is
            // called. Its result is narrowed to short for the engine.
            var veranlagungsform =
                TesterwProvider.INT_DVAR(testerwVeranlagungsform, yearIndex) ?? 0;
            // Only the stored value 1 counts as an application for the half split. A null value or
            // any other number maps to false.
            var haelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt =
                TesterwProvider.INT_DVAR(testerwHaelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt, yearIndex) ==
                1;
            var bekanntgabeEStBescheid =
                TesterwProvider.LONG_DVAR(testerwBekanntgabeEStBescheid, yearIndex);

            // The second argument selects a variant of the state conversion. Here it is always
            // false.
            var bundeslandConverted = ConversionHelper.ConvertBundesland(bundesland, false);
            var veranlagungsformConverted = ConversionHelper.ConvertVeranlagungsform(veranlagungsform);
            // The notice date is stored as a long field value and converted to a DateTime by the
            // ToDateTime extension.
            var bekanntgabeEStBescheidConverted = bekanntgabeEStBescheid.ToDateTime();

            var rahmendatenParams = new RahmendatenParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                ErhoehungZuVersteuerndesEinkommen = erhoehungZuVersteuerndesEinkommen,
                ReduzierungZuVersteuerndesEinkommen = reduzierungZuVersteuerndesEinkommen,
                HaelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt =
                    haelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt,
                Bundesland = bundeslandConverted,
                Veranlagungsform = (short)veranlagungsformConverted,
                BekanntgabeEStBescheid = bekanntgabeEStBescheidConverted
            };

            // The dictionary key is the full type name of the engine params class. It must match
            // the type exactly for the engine to find the entry.
            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.RahmendatenParams",
                rahmendatenParams,
                new RahmendatenParams());
        }

        /// <summary>
        /// Mappen der Sonstigen Einkuenfte Params nach TestErwSntEKDEQ
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        /// <param name="testerwAndereWiederkehrendeBezuege">Andere Wiederkehrende Bezuege
        /// wird nach Sonstige Einkuenfte TaxCalculation Parameter gemappt.</param>
        /// <param name="testerwUnterhaltsleistungen">Unterhaltsleistungen
        /// wird nach Sonstige Einkuenfte TaxCalculation Parameter gemappt.</param>
        /// <param name="testerwWerbungskosten">Werbungskosten
        /// wird nach Sonstige Einkuenfte TaxCalculation Parameter gemappt.</param>
        /// <param name="testerwAbfindungKleinbetragsrente">AbfindungKleinbetragsrente
        /// wird nach Sonstige Einkuenfte TaxCalculation Parameter gemappt.</param>
        private void MapSonstigeEinkuenfteParams(int yearIndex,
            int testerwAndereWiederkehrendeBezuege,
            int testerwUnterhaltsleistungen,
            int testerwWerbungskosten,
            int testerwAbfindungKleinbetragsrente)
        {
            // The recurring receipts, maintenance payments and their expenses are read for the
            // year and assigned field by field to the engine params.
            var wiederkehrendeBezuegeEinnahmen =
                TesterwProvider.LONG_DVAR(testerwAndereWiederkehrendeBezuege, yearIndex);
            var unterhaltsleistungenEinnahmen =
                TesterwProvider.LONG_DVAR(testerwUnterhaltsleistungen, yearIndex);
            var wiederkehrendeBezuegeWerbungskosten =
                TesterwProvider.LONG_DVAR(testerwWerbungskosten, yearIndex);
            var abfindungKleinbetragsrente = TesterwProvider.LONG_DVAR(testerwAbfindungKleinbetragsrente, yearIndex);

            var sonstigeEinkuenfteParams = new SonstigeEinkuenfteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                WiederkehrendeBezuegeEinnahmen = wiederkehrendeBezuegeEinnahmen,
                WiederkehrendeBezuegeWerbungskosten = wiederkehrendeBezuegeWerbungskosten,
                UnterhaltsleistungenEinnahmen = unterhaltsleistungenEinnahmen,
                AbfindungKleinbetragsrente = abfindungKleinbetragsrente
            };

            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.SonstigeEinkuenfteParams",
                sonstigeEinkuenfteParams,
                new SonstigeEinkuenfteParams());
        }

        /// <summary>
        /// Mappen der 35a-Variablen nach TestErw
        /// </summary>
        /// <param name="objectId">Object-Identifikation-Attribut für die mehrfache Instanziierung des gleichen Einkunftsarttyp.</param>
        /// <param name="artDerDienstleistung">Wert '1' für <see cref="ArtDerDienstleistung.KostenHaushaltsnaheBeschaeftigungsverhaeltnisse"/>,
        /// Wert '2' für <see cref="ArtDerDienstleistung.AndereHaushaltsnaheDienstleistung"/>,
        /// Wert '3' für <see cref="ArtDerDienstleistung.HandwerkerleistungHaushalt"/>.</param>
        /// <param name="aufwendung"> Kosten nach Abzug der zumutbaren Eigenbelast</param>
        private void MapSteuerermaessigung35aObParams(int objectId, short artDerDienstleistung, decimal? aufwendung)
        {
            // This fixed share of 100 is passed as Anteil for every household-service entry.
            const int achtzigProAnteil35aVoll = 100;

            // A null expense means nothing was entered for this service, so no params object is
            // added to the dictionary. A value of 0, by contrast, still produces an entry.
            if (aufwendung == null)
            {
                return;
            }

            var steuerermaessigung35A = new Steuerermaessigung35aObParams
            {
                StandardData = (StandardParams)this.StandardParamsObject.Clone(),
                ArtDerDienstleistungNach35aEStG = artDerDienstleistung,
                Aufwendung = aufwendung,
                Anteil = achtzigProAnteil35aVoll
            };

            // The objectId separates several household-service entries under one key, so each kind
            // of service can be stored as its own instance.
            steuerermaessigung35A.StandardData.ObjectId = objectId;

            MappingHelper.AddParamsObjectToDictionary(
                this.SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.Steuerermaessigung35aObParams",
                steuerermaessigung35A,
                new Steuerermaessigung35aObParams());
        }

        /// <summary>
        /// Mappen der Thesaurierungsbeguenstigung Params nach TestErw
        /// </summary>
        /// <param name="testerwGewinn">testerwGewinn</param>
        /// <param name="testerwBeantragterBeguenstigungsbetrag">10112</param>
        /// <param name="testerwNachversteuerungsbetragBeginnVz">10113</param>
        /// <param name="testerwAenderungNachversteuerungspflichtigerBetrag">10131</param>
        /// <param name="testerwBeantragterNachversteuerungsbetrag">10114</param>
        /// <param name="objectId">Object-Identifikation-Attribut für die mehrfache Instanziierung des gleichen Einkunftsarttyp.</param>
        /// <param name="einkunftsart">
        /// type="option" option="Torderel.Raltevan.TaxCalculation.Einkunftsart"
        /// </param>
        /// <param name="yearIndex">Jahr</param>
        private void MapThesaurierungsbeguenstigungObParams(int testerwGewinn,
            int testerwBeantragterBeguenstigungsbetrag,
            int testerwNachversteuerungsbetragBeginnVz,
            int testerwAenderungNachversteuerungspflichtigerBetrag,
            int testerwBeantragterNachversteuerungsbetrag,
            int objectId,
            Einkunftsart einkunftsart,
            int yearIndex)
        {
            // Every amount for retained-profit relief is read for the same year index as the
            // profit.
            var gewinn = TesterwProvider.LONG_DVAR(testerwGewinn, yearIndex);
            var beantragterBeguenstigungsbetrag =
                TesterwProvider.LONG_DVAR(testerwBeantragterBeguenstigungsbetrag, yearIndex);
            var nachversteuerungsbetragBeginnVz =
                TesterwProvider.LONG_DVAR(testerwNachversteuerungsbetragBeginnVz, yearIndex);
            var aenderungNachversteuerungspflichtigerBetrag =
                TesterwProvider.LONG_DVAR(testerwAenderungNachversteuerungspflichtigerBetrag, yearIndex);
            var beantragterNachversteuerungsbetrag =
                TesterwProvider.LONG_DVAR(testerwBeantragterNachversteuerungsbetrag, yearIndex);

            var thesaurierungsbeguenstigung = new ThesaurierungsbeguenstigungObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                BeantragterBeguenstigungsbetrag = beantragterBeguenstigungsbetrag,
                NachversteuerungsbetragBeginnVz = nachversteuerungsbetragBeginnVz,
                BeantragterNachversteuerungsbetrag = beantragterNachversteuerungsbetrag,
                SelbstermittelteAenderungNachversteuerungsbetrag = aenderungNachversteuerungspflichtigerBetrag
            };

            // The objectId separates several retained-profit relief entries for different income
            // types or businesses under the same dictionary key.
            thesaurierungsbeguenstigung.StandardData.ObjectId = objectId;
            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams",
                thesaurierungsbeguenstigung,
                new ThesaurierungsbeguenstigungObParams());

            // Gewinn, SteuerpflichtigerGewinn and Einkunftsart are assigned after the object has
            // been passed to the dictionary helper. Both profit fields take the same value read
            // from testerwGewinn.
            thesaurierungsbeguenstigung.Gewinn = gewinn;
            thesaurierungsbeguenstigung.SteuerpflichtigerGewinn = gewinn;
            // The Einkunftsart enum is stored as its numeric value cast to short.
            thesaurierungsbeguenstigung.Einkunftsart = (short)einkunftsart;
        }

        /// <summary>
        /// Mappen der Vermietung und Verpachtung Params nach TestErwVuVDEQ
        /// </summary>
        /// <param name="person">Person</param>
        /// <param name="objectId">Object-Identifikation-Attribut für die mehrfache Instanziierung des gleichen Einkunftsarttyp.</param>
        /// <param name="testerwAnteil">testerwAnteil</param>
        /// <param name="testerwAnteilEhepartner">testerwAnteilEhepartner</param>
        /// <param name="testerwEinnahmen">9700</param>
        /// <param name="testerwSchuldzinsen">9101</param>
        /// <param name="testerwAbschreibung">9100</param>
        /// <param name="testerwSonstigeWerbungskosten">9103</param>
        /// <param name="testerSelbstermittelterUeberschuss">9200</param>
        /// <param name="yearIndex">Jahr</param>
        private void MapVermietungVerpachtungObParams(Person person,
            int objectId,
            int testerwAnteil,
            int testerwAnteilEhepartner,
            int testerwEinnahmen,
            int testerwSchuldzinsen,
            int testerwAbschreibung,
            int testerwSonstigeWerbungskosten,
            int testerSelbstermittelterUeberschuss,
            int yearIndex)
        {
            const int achtzigProzentAnteil = 100;

            // The share fields are read as floating-point values and cast to decimal. Any
            // imprecision from the float is carried over, and the rounding below limits it to two
            // decimal places.
            decimal? anteil =
                (decimal?)TesterwProvider.FLOAT_DVAR(testerwAnteil, yearIndex);

            decimal? anteilEhepartner =
                (decimal?)TesterwProvider.FLOAT_DVAR(testerwAnteilEhepartner, yearIndex);

            var einnahmen = TesterwProvider.LONG_DVAR(testerwEinnahmen, yearIndex);

            var schuldzinsen = TesterwProvider.LONG_DVAR(testerwSchuldzinsen, yearIndex);

            var abschreibung = TesterwProvider.LONG_DVAR(testerwAbschreibung, yearIndex);

            var sonstigeWerbungskosten = TesterwProvider.LONG_DVAR(testerwSonstigeWerbungskosten, yearIndex);

            var selbstermittelterUeberschuss = TesterwProvider.LONG_DVAR(testerSelbstermittelterUeberschuss, yearIndex);

            var vermietungVerpachtung = new VermietungVerpachtungObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Einnahmen = einnahmen,
                Schuldzinsen = schuldzinsen,
                Abschreibung = abschreibung,
                SonstigeWerbungskosten = sonstigeWerbungskosten,
                SelbstermittelterUeberschuss = selbstermittelterUeberschuss
            };

            // Unlike the other mappings, this call passes no default instance as a fourth
            // argument.
            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.VermietungVerpachtungObParams",
                vermietungVerpachtung);

            // The ObjectId distinguishes several rental objects of the same type that are stored
            // under one key. Callers must pass a distinct objectId for each object.
            vermietungVerpachtung.StandardData.ObjectId = objectId;

            // The default share applies only to the taxpayer and only when neither share field has
            // a value. If either share is present, or the person is the spouse, a missing share
            // stays missing.
            if (person == Person.Steuerpflichtiger && anteil == null && anteilEhepartner == null)
            {
                anteil = achtzigProzentAnteil;
            }

            // The share is rounded to two decimal places using the traditional rounding mode of
            // RaltevanMath, so for example 33.335 becomes 33.34 rather than being rounded to even.
            vermietungVerpachtung.AnteilAnImmobilie = RaltevanMath.Round(anteil, 2, RaltevanMath.Rundung.Traditionell);
        }

        /// <summary>
        /// Mappen der Gewerbebetrieb-Params nach TestErw
        /// </summary>
        /// <param name="testerwPositiveEinkuenfte">testerwPositiveEinkuenfte</param>
        /// <param name="yearIndex">Jahr</param>
        private void MapGewerbebetriebParams(int yearIndex, int testerwPositiveEinkuenfte)
        {
            // Only the positive income under section 2 paragraph 4 UmwStG is mapped for trade
            // income. All other fields keep their defaults.
            var positiveEinkuenfte = TesterwProvider.LONG_DVAR(testerwPositiveEinkuenfte, yearIndex);

            var gewerbebetrieb = new GewerbebetriebParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                EnthaltenePositiveEinkuenftePar2Abs4UmwStG = positiveEinkuenfte
            };

            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.GewerbebetriebParams",
                gewerbebetrieb,
                new GewerbebetriebParams());
        }

        /// <summary>
        /// Mappen der Land- Forstwirtschaft-Params nach TestErw
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        /// <param name="testerwPositiveEinkuenfte">testerwPositiveEinkuenfte</param>
        /// <param name="testerwTarifglaettung">testerwTarifglaettung</param>
        private void MapLandForstwirtschaftParams(
            int yearIndex,
            int testerwPositiveEinkuenfte,
            int testerwTarifglaettung)
        {
            var positiveEinkuenfte =
                TesterwProvider.LONG_DVAR(testerwPositiveEinkuenfte, yearIndex);

            // The self-determined difference for tariff smoothing is passed through as entered for
            // the year.
            var tarifglaettung =
                TesterwProvider.LONG_DVAR(testerwTarifglaettung, yearIndex);

            var landForstwirtschaft = new LandForstwirtschaftParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                EnthaltenePositiveEinkuenftePar2Abs4UmwStG = positiveEinkuenfte,
                SelbstermittelterUnterschiedsbetragTarifglaettung = tarifglaettung
            };

            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.LandForstwirtschaftParams",
                landForstwirtschaft,
                new LandForstwirtschaftParams());
        }

        /// <summary>
        /// Mappen der Selbständige Arbeit-Params nach TestErw
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        /// <param name="testerwPositiveEinkuenfte">testerwPositiveEinkuenfte</param>
        private void MapSelbstaendigeArbeitParams(int yearIndex, int testerwPositiveEinkuenfte)
        {
            // Only the positive income under section 2 paragraph 4 UmwStG is mapped for freelance
            // income.
            var positiveEinkuenfte = TesterwProvider.LONG_DVAR(testerwPositiveEinkuenfte, yearIndex);

            var selbstaendigeArbeit = new SelbstaendigeArbeitParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                EnthaltenePositiveEinkuenftePar2Abs4UmwStG = positiveEinkuenfte
            };

            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitParams",
                selbstaendigeArbeit,
                new SelbstaendigeArbeitParams());
        }

        /// <summary>
        /// Anzahl Kinder ist über das Feld TestErw Feld '137' zu ermitteln.
        /// Bei fehlender Eingabe wird die Anzahl Kinder alternativ über das Dictionary ermittelt.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        /// <returns>Anzahl Kinder - Sollte größer gleich 0 sein.</returns>
        private short GetAnzahlKinder(int yearIndex)
        {
            // Field 137 holds the number of children that was entered directly.
            var anzahlKinder = TesterwProvider.INT_DVAR(137, yearIndex);

            // Only a missing entry in field 137 triggers the fallback. An explicit 0 is taken as
            // it stands and skips the dictionary lookup.
            if (anzahlKinder.HasValue == false)
            {
                IList<BaseParams> listKinderParams;
                if (SteuerberechnungsParamsDictionary.TryGetValues(
                    StandardParamsObject,
                    "Torderel.Raltevan.TaxCalculation.KinderObParams",
                    out listKinderParams))
                {
                    // The fallback counts the KinderObParams objects already stored in the
                    // dictionary under the same standard data. The result depends on the children
                    // being mapped before this method is called.
                    anzahlKinder = (short)listKinderParams.Count;
                }
            }

            // If neither field 137 nor any KinderObParams entries exist, the count is 0.
            // Converting an int field value to short silently wraps values above short.MaxValue.
            return (short)(anzahlKinder ?? 0);
        }

        /// <summary>
        /// Ermittelt je Monat die Anzahl Kinder für den Entlastungsbetrag für Alleinerziehende
        /// </summary>
        /// <param name="monateMitVoraussetzungenErfuellt">Monate in dem die Voraussetzungen erfüllt sind.</param>
        /// <param name="anzahlKinder">Anzahl der Kinder</param>
        /// <returns>Pauschale Kinderentlastungsbetrage Alleinerziehende</returns>
        private static short?[] GetPauschaleKinderEntlastungsbetragAlleinerziehende(short? monateMitVoraussetzungenErfuellt, short anzahlKinder)
        {
            // There is one slot per calendar month. Slots that are not filled stay null rather
            // than 0, so a month without relief can be told apart from a month with zero children.
            var monatenEntlastungsbetraege = new short?[12];

            // A missing month count means the relief applies to the whole year, so all twelve
            // months get the child count. This is not the same as 0, which fills no month.
            if (monateMitVoraussetzungenErfuellt == null)
            {
                for (int i = 0; i < monatenEntlastungsbetraege.Length; i++)
                {
                    monatenEntlastungsbetraege[i] = anzahlKinder;
                }

                return monatenEntlastungsbetraege;
            }

            for (int i = 0; i < monatenEntlastungsbetraege.Length; i++)
            {
                // Months are counted from index 0, so the first monateMitVoraussetzungenErfuellt
                // entries receive the child count and the rest stay null. For example, 3 months
                // and 2 children give 2, 2, 2 followed by nine nulls. A value of 0 or less leaves
                // all twelve months null, and 12 or more fills every month.
                if (monateMitVoraussetzungenErfuellt > i)
                {
                    monatenEntlastungsbetraege[i] = anzahlKinder;
                }
            }

            return monatenEntlastungsbetraege;
        }

        #endregion
    }
}
