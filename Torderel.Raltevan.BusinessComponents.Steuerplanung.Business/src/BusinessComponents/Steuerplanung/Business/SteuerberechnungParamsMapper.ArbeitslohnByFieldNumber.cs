using System.Collections.Generic;

using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Maps the first employment to the wage object with ObjectId 1. Unlike the second
        /// employment it carries extraordinary income, severance, taxable employer refunds, the
        /// entered allowance, the factor procedure and the child allowances, and it adds itself
        /// through AddValue rather than through MappingHelper.
        /// </summary>
        private void MapArbeitslohn1(int yearIndex,
                                     int testerwAusserordentlicherVersorgungsbezug,
                                     int testerwBemessungsgrundlage,
                                     int testerwLaufendeEinnahmeInklusiveVersorgungsbezug,
                                     int testerwVersorgungsbeginn,
                                     int testerwVersorgungsbezug,
                                     int testerwVersorgungsbezugErsterMonat,
                                     int testerwAbfindung,
                                     int testerwAusserordentlicheEinnahme,
                                     int testerwSteuerpflichtigeArbeitgebererstattung,
                                     int testerwVersorgungsbezugSonderzahlung,
                                     int testerwHasSelbstermittelteLohnsteuer,
                                     int testerwSelbstermittelteEinkommensteuerVorauszahlung,
                                     int testerwSelbstermittelteSolidaritaetszuschlagVorauszahlung,
                                     int testerwSelbstermittelteKirchensteuerVorauszahlung,
                                     int testerwTariflicheBesteuerungDerAbfindung,
                                     int testerwRingetragenerFreibetrag,
                                     int testerwAntragAufFaktorverfahren,
                                     int testerwFaktorFuerLohnsteuerklassenVierVier,
                                     int testerwGesetzlicheRentenversicherungspflicht,
                                     int testerwMonatsbeitragPrivateKrankenPflegeversicherung,
                                     int testerwZuschlagGesetzlichePflegeversicherung,
                                     int testerwZusatzbeitragssatz,
                                     int testerwAnzahlKinderfreibetraege,
                                     int testerwLohnsteuerklasse,
                                     int testerwGesetzlicheKrankenversicherungspflicht,
                                     int testerwZuschussArbeitgeberZurPrivatenKrankenversicherung,
                                     int testerwBundeslandDerArbeitsstaette,
                                     int testerwAnzahlVolleMonate)
        {
            var testbwBemessungsgrundlage = TesterwProvider.LONG_DVAR(testerwBemessungsgrundlage, yearIndex);
            var testbwLaufendeEinnahmeInklusiveVersorgungsbezug = TesterwProvider.LONG_DVAR(testerwLaufendeEinnahmeInklusiveVersorgungsbezug,
                                                                                            yearIndex);
            var testbwVersorgungsbeginn = TesterwProvider.INT_DVAR(testerwVersorgungsbeginn, yearIndex);
            var testbwVersorgungsbezug = TesterwProvider.LONG_DVAR(testerwVersorgungsbezug, yearIndex);
            var testbwVersorgungsbezugErsterMonat = TesterwProvider.LONG_DVAR(testerwVersorgungsbezugErsterMonat, yearIndex);
            var testbwVersorgungsbezugSonderzahlung = TesterwProvider.LONG_DVAR(testerwVersorgungsbezugSonderzahlung,
                                                                                yearIndex);
            // The flag is true for a stored code of 0 or 1 and also when no value is stored,
            // because GetValueOrDefault turns a missing value into 0; only codes of 2 or more
            // switch self-assessed wage tax off.
            var testbwHasSelbstermittelteLohnsteuer = TesterwProvider.INT_DVAR(testerwHasSelbstermittelteLohnsteuer, yearIndex).GetValueOrDefault() < 2;
            // Yes/no inputs count as true only for a stored 1; a missing value or any other code
            // is false.
            var testbwGesetzlicheRentenversicherungspflicht = TesterwProvider.INT_DVAR(testerwGesetzlicheRentenversicherungspflicht, yearIndex) ==
                                                              1;
            var testbwMonatsbeitragPrivateKrankenPflegeversicherung = TesterwProvider.LONG_DVAR(testerwMonatsbeitragPrivateKrankenPflegeversicherung,
                                                                                                yearIndex);
            var testbwZuschlagGesetzlichePflegeversicherung = TesterwProvider.INT_DVAR(testerwZuschlagGesetzlichePflegeversicherung, yearIndex) ==
                                                              1;
            // Percentages and child allowance counts arrive as floats and are cast to decimal; a
            // missing value stays null instead of becoming 0.
            var testbwZusatzbeitragssatz = (decimal?)TesterwProvider.FLOAT_DVAR(testerwZusatzbeitragssatz, yearIndex);
            var testbwGesetzlicheKrankenversicherungspflicht = TesterwProvider.INT_DVAR(testerwGesetzlicheKrankenversicherungspflicht, yearIndex) ==
                                                               1;
            var testbwZuschussArbeitgeberZurPrivatenKrankenversicherung =
                TesterwProvider.INT_DVAR(testerwZuschussArbeitgeberZurPrivatenKrankenversicherung, yearIndex) == 1;
            // A missing state code becomes 0 before conversion; the second argument of
            // ConvertBundesland is passed the same way for both employments.
            var testbwBundeslandDerArbeitsstaette = TesterwProvider.INT_DVAR(testerwBundeslandDerArbeitsstaette, yearIndex).GetValueOrDefault();
            var testbwAnzahlVolleMonate = TesterwProvider.INT_DVAR(testerwAnzahlVolleMonate, yearIndex);

            var testbwSelbstermittelteEinkommensteuerVorauszahlung = TesterwProvider.LONG_DVAR(testerwSelbstermittelteEinkommensteuerVorauszahlung,
                                                                                                yearIndex);
            var testbwSelbstermittelteSolidaritaetszuschlagVorauszahlung = TesterwProvider.LONG_DVAR(testerwSelbstermittelteSolidaritaetszuschlagVorauszahlung,
                                                                                                      yearIndex);
            var testbwSelbstermittelteKirchensteuerVorauszahlung = TesterwProvider.LONG_DVAR(testerwSelbstermittelteKirchensteuerVorauszahlung,
                                                                                             yearIndex);
            var testbwAusserordentlicherVersorgungsbezug = TesterwProvider.LONG_DVAR(testerwAusserordentlicherVersorgungsbezug,
                                                                                     yearIndex);
            var testbwAbfindung = TesterwProvider.LONG_DVAR(testerwAbfindung, yearIndex);
            var testbwAusserordentlicheEinnahme = TesterwProvider.LONG_DVAR(testerwAusserordentlicheEinnahme, yearIndex);
            var testbwSteuerpflichtigeArbeitgebererstattung = TesterwProvider.LONG_DVAR(testerwSteuerpflichtigeArbeitgebererstattung,
                                                                                        yearIndex);
            var testbwTariflicheBesteuerungDerAbfindung = TesterwProvider.INT_DVAR(testerwTariflicheBesteuerungDerAbfindung, yearIndex) == 1;
            var testbwEingetragenerFreibetrag = TesterwProvider.LONG_DVAR(testerwRingetragenerFreibetrag, yearIndex);
            var testbwAntragAufFaktorverfahren = TesterwProvider.INT_DVAR(testerwAntragAufFaktorverfahren, yearIndex) == 1;
            var testbwFaktorFuerLohnsteuerklassenVierVier = (decimal?)TesterwProvider.FLOAT_DVAR(testerwFaktorFuerLohnsteuerklassenVierVier,
                                                                                                 yearIndex);
            var testbwAnzahlKinderfreibetraege = (decimal?)TesterwProvider.FLOAT_DVAR(testerwAnzahlKinderfreibetraege,
                                                                                      yearIndex);
            // A missing tax class falls back to class 1, whereas the second employment always uses
            // class 6.
            var testbwLohnsteuerklasse = TesterwProvider.INT_DVAR(testerwLohnsteuerklasse, yearIndex) ?? 1;

            // When only the pension amount is given, it doubles as the assessment base, so a
            // pension of 24000 with no base entered yields a base of 24000. An explicitly entered
            // base always wins, even if it differs from the pension.
            if (testbwVersorgungsbezug != null && testbwBemessungsgrundlage == null)
            {
                testbwBemessungsgrundlage = testbwVersorgungsbezug;
            }

            // Every parameter object gets its own clone of the shared standard data, so setting
            // ObjectId changes only this copy and not the template used by the other objects.
            var arbeitslohnParams = new ArbeitslohnObParams
                                    {
                                        StandardData = (StandardParams)StandardParamsObject.Clone(),
                                        AusserordentlicherVersorgungsbezug = testbwAusserordentlicherVersorgungsbezug.HasValue ? (decimal?)testbwAusserordentlicherVersorgungsbezug.Value : null,
                                        Bemessungsgrundlage = testbwBemessungsgrundlage.HasValue ? (decimal?)testbwBemessungsgrundlage.Value : null,
                                        LaufendeEinnahmeInklusiveVersorgungsbezug = testbwLaufendeEinnahmeInklusiveVersorgungsbezug.HasValue ? (decimal?)testbwLaufendeEinnahmeInklusiveVersorgungsbezug.Value : null,
                                        Versorgungsbeginn = (int?)(testbwVersorgungsbeginn ?? null),
                                        Versorgungsbezug = testbwVersorgungsbezug.HasValue ? (decimal?)testbwVersorgungsbezug.Value : null,
                                        VersorgungsbezugErsterMonat = testbwVersorgungsbezugErsterMonat.HasValue ? (decimal?)testbwVersorgungsbezugErsterMonat.Value : null,
                                        Abfindung = testbwAbfindung.HasValue ? (decimal?)testbwAbfindung.Value : null,
                                        AusserordentlicheEinnahme = testbwAusserordentlicheEinnahme.HasValue ? (decimal?)testbwAusserordentlicheEinnahme.Value : null,
                                        SteuerpflichtigeArbeitgebererstattung = testbwSteuerpflichtigeArbeitgebererstattung.HasValue ? (decimal?)testbwSteuerpflichtigeArbeitgebererstattung.Value : null,
                                        VersorgungsbezugSonderzahlung = testbwVersorgungsbezugSonderzahlung.HasValue ? (decimal?)testbwVersorgungsbezugSonderzahlung.Value : null,
                                        SelbstermittelteEinkommensteuerVorauszahlung = testbwSelbstermittelteEinkommensteuerVorauszahlung.HasValue ? (decimal?)testbwSelbstermittelteEinkommensteuerVorauszahlung.Value : null,
                                        SelbstermittelteSolidaritaetszuschlagVorauszahlung = testbwSelbstermittelteSolidaritaetszuschlagVorauszahlung.HasValue ? (decimal?)testbwSelbstermittelteSolidaritaetszuschlagVorauszahlung.Value : null,
                                        SelbstermittelteKirchensteuerVorauszahlung = testbwSelbstermittelteKirchensteuerVorauszahlung.HasValue ? (decimal?)testbwSelbstermittelteKirchensteuerVorauszahlung.Value : null,
                                        SelbstermittelteLohnsteuerVerwenden = testbwHasSelbstermittelteLohnsteuer
                                    };
            // ObjectId tells the two wage objects apart in the dictionary: 1 for the first
            // employment here, 2 for the second.
            arbeitslohnParams.StandardData.ObjectId = 1;

            // The object is registered before the remaining properties are set, so it must be
            // stored by reference for the later assignments to reach the calculation. Moving this
            // call below them would not change the result, but replacing the object after this
            // point would.
            this.SteuerberechnungsParamsDictionary.AddValue(typeof(ArbeitslohnObParams).FullName,
                                                            arbeitslohnParams);

            arbeitslohnParams.TariflicheBesteuerungDerAbfindung = testbwTariflicheBesteuerungDerAbfindung;
            // Wages are always mapped with payment period code 1 for both employments.
            arbeitslohnParams.Lohnzahlungszeitraum = 1;
            arbeitslohnParams.AntragAufFaktorverfahren = testbwAntragAufFaktorverfahren;
            arbeitslohnParams.FaktorFuerLohnsteuerklassenVierVier = testbwFaktorFuerLohnsteuerklassenVierVier;
            arbeitslohnParams.EingetragenerFreibetrag = testbwEingetragenerFreibetrag.HasValue ? (decimal?)testbwEingetragenerFreibetrag.Value : null;
            arbeitslohnParams.GesetzlicheRentenversicherungspflicht = testbwGesetzlicheRentenversicherungspflicht;
            arbeitslohnParams.MonatsbeitragPrivateKrankenPflegeversicherung = testbwMonatsbeitragPrivateKrankenPflegeversicherung.HasValue ? (decimal?)testbwMonatsbeitragPrivateKrankenPflegeversicherung.Value : null;
            arbeitslohnParams.ZuschlagGesetzlichePflegeversicherung = testbwZuschlagGesetzlichePflegeversicherung;
            arbeitslohnParams.Zusatzbeitragssatz = testbwZusatzbeitragssatz;
            arbeitslohnParams.AnzahlKinderfreibetraege = testbwAnzahlKinderfreibetraege;
            arbeitslohnParams.Lohnsteuerklasse = testbwLohnsteuerklasse;

            var krankenversicherungsart = GetKrankenversicherungsart(testbwGesetzlicheKrankenversicherungspflicht,
                                                                     testbwZuschussArbeitgeberZurPrivatenKrankenversicherung);
            // The enum is stored as a short because the parameter property holds the numeric code,
            // not the enum type.
            arbeitslohnParams.Krankenversicherungsart = (short)krankenversicherungsart;

            // Tax workplace and social insurance place of employment are always taken from the
            // same single input value.
            var bundesland = ConversionHelper.ConvertBundesland(testbwBundeslandDerArbeitsstaette, true);
            arbeitslohnParams.BundeslandLohnsteuerrechtlicheArbeitsstaette = bundesland;
            arbeitslohnParams.BundeslandSozialversicherungsrechtlicherBeschaeftigungsort = bundesland;

            // A missing month count means a full year of twelve months, so pension months run from
            // 1 to 12 unless fewer full months are entered.
            var anzahlVolleMonate = testbwAnzahlVolleMonate ?? 12;

            // Pension months always start in January; a count of 7 gives January to July, never a
            // later start within the year.
            arbeitslohnParams.ErsterMonatMitVersorgungsbezug = 1;
            arbeitslohnParams.LetzterMonatMitVersorgungsbezug = anzahlVolleMonate;
        }

        /// <summary>
        /// Maps the second employment to the wage object with ObjectId 2. It has no tax class
        /// input, no allowance and no severance fields, and always taxes under class 6.
        /// </summary>
        private void MapArbeitslohn2(int yearIndex,
                                     int testerwBemessungsgrundlage,
                                     int testerwLaufendeEinnahmeInklusiveVersorgungsbezug,
                                     int testerwVersorgungsbeginn,
                                     int testerwVersorgungsbezug,
                                     int testerwVersorgungsbezugErsterMonat,
                                     int testerwVersorgungsbezugSonderzahlung,
                                     int testerwHasSelbstermittelteLohnsteuer,
                                     int testerwSelbstermittelteEinkommensteuerVorauszahlung,
                                     int testerwSelbstermittelteSolidaritaetszuschlagVorauszahlung,
                                     int testerwSelbstermittelteKirchensteuerVorauszahlung,
                                     int testerwGesetzlicheRentenversicherungspflicht,
                                     int testerwMonatsbeitragPrivateKrankenPflegeversicherung,
                                     int testerwZuschlagGesetzlichePflegeversicherung,
                                     int testerwZusatzbeitragssatz,
                                     int testerwGesetzlicheKrankenversicherungspflicht,
                                     int testerwZuschussArbeitgeberZurPrivatenKrankenversicherung,
                                     int testerwBundeslandDerArbeitsstaette,
                                     int testerwAnzahlVolleMonate)
        {
            var testbwBemessungsgrundlage = TesterwProvider.LONG_DVAR(testerwBemessungsgrundlage, yearIndex);
            var testbwLaufendeEinnahmeInklusiveVersorgungsbezug = TesterwProvider.LONG_DVAR(testerwLaufendeEinnahmeInklusiveVersorgungsbezug,
                                                                                            yearIndex);
            var testbwVersorgungsbeginn = TesterwProvider.INT_DVAR(testerwVersorgungsbeginn, yearIndex);
            var testbwVersorgungsbezug = TesterwProvider.LONG_DVAR(testerwVersorgungsbezug, yearIndex);
            var testbwVersorgungsbezugErsterMonat = TesterwProvider.LONG_DVAR(testerwVersorgungsbezugErsterMonat, yearIndex);
            var testbwVersorgungsbezugSonderzahlung = TesterwProvider.LONG_DVAR(testerwVersorgungsbezugSonderzahlung,
                                                                                yearIndex);
            var testbwHasSelbstermittelteLohnsteuer = TesterwProvider.INT_DVAR(testerwHasSelbstermittelteLohnsteuer, yearIndex).GetValueOrDefault() < 2;
            var testbwGesetzlicheRentenversicherungspflicht = TesterwProvider.INT_DVAR(testerwGesetzlicheRentenversicherungspflicht, yearIndex) ==
                                                              1;
            var testbwMonatsbeitragPrivateKrankenPflegeversicherung = TesterwProvider.LONG_DVAR(testerwMonatsbeitragPrivateKrankenPflegeversicherung,
                                                                                                yearIndex);
            var testbwZuschlagGesetzlichePflegeversicherung = TesterwProvider.INT_DVAR(testerwZuschlagGesetzlichePflegeversicherung, yearIndex) ==
                                                              1;
            var testbwZusatzbeitragssatz = (decimal?)TesterwProvider.FLOAT_DVAR(testerwZusatzbeitragssatz, yearIndex);
            var testbwGesetzlicheKrankenversicherungspflicht = TesterwProvider.INT_DVAR(testerwGesetzlicheKrankenversicherungspflicht, yearIndex) ==
                                                               1;
            var testbwZuschussArbeitgeberZurPrivatenKrankenversicherung =
                TesterwProvider.INT_DVAR(testerwZuschussArbeitgeberZurPrivatenKrankenversicherung, yearIndex) == 1;
            var testbwBundeslandDerArbeitsstaette = TesterwProvider.INT_DVAR(testerwBundeslandDerArbeitsstaette, yearIndex).GetValueOrDefault();
            var testbwAnzahlVolleMonate = TesterwProvider.INT_DVAR(testerwAnzahlVolleMonate, yearIndex);

            var testbwSelbstermittelteEinkommensteuerVorauszahlung = TesterwProvider.LONG_DVAR(testerwSelbstermittelteEinkommensteuerVorauszahlung,
                                                                                                yearIndex);
            var testbwSelbstermittelteSolidaritaetszuschlagVorauszahlung = TesterwProvider.LONG_DVAR(testerwSelbstermittelteSolidaritaetszuschlagVorauszahlung,
                                                                                                      yearIndex);
            var testbwSelbstermittelteKirchensteuerVorauszahlung = TesterwProvider.LONG_DVAR(testerwSelbstermittelteKirchensteuerVorauszahlung,
                                                                                             yearIndex);

            // Same fallback as for the first employment: the pension amount fills a missing
            // assessment base.
            if (testbwVersorgungsbezug != null && testbwBemessungsgrundlage == null)
            {
                testbwBemessungsgrundlage = testbwVersorgungsbezug;
            }

            var arbeitslohnParams = new ArbeitslohnObParams
                                    {
                                        StandardData = (StandardParams)StandardParamsObject.Clone(),
                                        Bemessungsgrundlage = testbwBemessungsgrundlage.HasValue ? (decimal?)testbwBemessungsgrundlage.Value : null,
                                        LaufendeEinnahmeInklusiveVersorgungsbezug = testbwLaufendeEinnahmeInklusiveVersorgungsbezug.HasValue ? (decimal?)testbwLaufendeEinnahmeInklusiveVersorgungsbezug.Value : null,
                                        Versorgungsbeginn = (int?)(testbwVersorgungsbeginn ?? null),
                                        Versorgungsbezug = testbwVersorgungsbezug.HasValue ? (decimal?)testbwVersorgungsbezug.Value : null,
                                        VersorgungsbezugErsterMonat = testbwVersorgungsbezugErsterMonat.HasValue ? (decimal?)testbwVersorgungsbezugErsterMonat.Value : null,
                                        VersorgungsbezugSonderzahlung = testbwVersorgungsbezugSonderzahlung.HasValue ? (decimal?)testbwVersorgungsbezugSonderzahlung.Value : null,
                                        SelbstermittelteEinkommensteuerVorauszahlung = testbwSelbstermittelteEinkommensteuerVorauszahlung.HasValue ? (decimal?)testbwSelbstermittelteEinkommensteuerVorauszahlung.Value : null,
                                        SelbstermittelteSolidaritaetszuschlagVorauszahlung = testbwSelbstermittelteSolidaritaetszuschlagVorauszahlung.HasValue ? (decimal?)testbwSelbstermittelteSolidaritaetszuschlagVorauszahlung.Value : null,
                                        SelbstermittelteKirchensteuerVorauszahlung = testbwSelbstermittelteKirchensteuerVorauszahlung.HasValue ? (decimal?)testbwSelbstermittelteKirchensteuerVorauszahlung.Value : null,
                                        SelbstermittelteLohnsteuerVerwenden = testbwHasSelbstermittelteLohnsteuer
                                    };
            arbeitslohnParams.StandardData.ObjectId = 2;

            // MappingHelper receives a fresh empty object as its last argument; the populated
            // object is still changed after this call, so it must be kept by reference.
            MappingHelper.AddParamsObjectToDictionary(this.SteuerberechnungsParamsDictionary,
                                                      typeof(ArbeitslohnObParams).FullName,
                                                      arbeitslohnParams,
                                                      new ArbeitslohnObParams());

            arbeitslohnParams.Lohnzahlungszeitraum = 1;
            arbeitslohnParams.GesetzlicheRentenversicherungspflicht = testbwGesetzlicheRentenversicherungspflicht;
            arbeitslohnParams.MonatsbeitragPrivateKrankenPflegeversicherung = testbwMonatsbeitragPrivateKrankenPflegeversicherung.HasValue ? (decimal?)testbwMonatsbeitragPrivateKrankenPflegeversicherung.Value : null;
            arbeitslohnParams.ZuschlagGesetzlichePflegeversicherung = testbwZuschlagGesetzlichePflegeversicherung;
            arbeitslohnParams.Zusatzbeitragssatz = testbwZusatzbeitragssatz;
            // The second employment is always taxed under class 6 regardless of any input.
            arbeitslohnParams.Lohnsteuerklasse = 6;

            var krankenversicherungsart = GetKrankenversicherungsart(testbwGesetzlicheKrankenversicherungspflicht,
                                                                     testbwZuschussArbeitgeberZurPrivatenKrankenversicherung);
            arbeitslohnParams.Krankenversicherungsart = (short)krankenversicherungsart;

            var bundesland = ConversionHelper.ConvertBundesland(testbwBundeslandDerArbeitsstaette, true);
            arbeitslohnParams.BundeslandLohnsteuerrechtlicheArbeitsstaette = bundesland;
            arbeitslohnParams.BundeslandSozialversicherungsrechtlicherBeschaeftigungsort = bundesland;

            // A missing month count again defaults to twelve, giving pension months 1 to 12.
            var anzahlVolleMonate = testbwAnzahlVolleMonate ?? 12;

            arbeitslohnParams.ErsterMonatMitVersorgungsbezug = 1;
            arbeitslohnParams.LetzterMonatMitVersorgungsbezug = anzahlVolleMonate;
        }

        /// <summary>
        /// Maps wages paid without tax withholding into a single object with ObjectId 1; a missing
        /// amount stays null.
        /// </summary>
        private void MapArbeitslohnOhneSteuerabzug(int yearIndex,
                                                   int testerwArbeitslohnOhneSteuerabzug)
        {
            var testbwArbeitslohnOhneSteuerabzug = TesterwProvider.LONG_DVAR(testerwArbeitslohnOhneSteuerabzug, yearIndex);

            var arbeitslohnOhneSteuerabzugParams = new ArbeitslohnOhneSteuerabzugObParams
                                                   {
                                                       StandardData = (StandardParams)StandardParamsObject.Clone(),
                                                       Arbeitslohn = testbwArbeitslohnOhneSteuerabzug.HasValue ? (decimal?)testbwArbeitslohnOhneSteuerabzug.Value : null
                                                   };
            arbeitslohnOhneSteuerabzugParams.StandardData.ObjectId = 1;

            MappingHelper.AddParamsObjectToDictionary(this.SteuerberechnungsParamsDictionary,
                                                      typeof(ArbeitslohnOhneSteuerabzugObParams).FullName,
                                                      arbeitslohnOhneSteuerabzugParams,
                                                      new ArbeitslohnOhneSteuerabzugObParams());
        }

        /// <summary>
        /// Statutory insurance leaves the enum at its default value; only when statutory insurance
        /// is not required does the employer subsidy flag choose between private insurance with or
        /// without a subsidy. The subsidy flag is ignored for statutory members.
        /// </summary>
        private static Krankenversicherungsart GetKrankenversicherungsart(bool gesetzlicheKrankenversicherungspflicht,
                                                                          bool zuschussArbeitgeberZurPrivatenKrankenversicherung)
        {
            var krankenversicherungsart = default(Krankenversicherungsart);

            if (gesetzlicheKrankenversicherungspflicht == false)
            {
                krankenversicherungsart = zuschussArbeitgeberZurPrivatenKrankenversicherung
                                              ? Krankenversicherungsart.PrivateVersicherungMitZuschuss
                                              : Krankenversicherungsart.PrivateVersicherungOhneZuschuss;
            }

            return krankenversicherungsart;
        }

        /// <summary>
        /// Maps the self-assessed subsidy for owner-occupied housing into one object with ObjectId
        /// 1. The parameter order differs from the other methods, with the year index last.
        /// </summary>
        private void MapFoerderungWohneigentumObParams(int testerwFoerderungWohneigentum, int yearIndex)
        {
            var testbwFoerderungWohneigentum = TesterwProvider.LONG_DVAR(testerwFoerderungWohneigentum, yearIndex);

            var foerderungWohneigentumParams = new FoerderungWohneigentumObParams
                                               {
                                                   StandardData = (StandardParams)StandardParamsObject.Clone(),
                                                   SelbstermittelteFoerderung = testbwFoerderungWohneigentum.HasValue ? (decimal?)testbwFoerderungWohneigentum.Value : null
                                               };
            foerderungWohneigentumParams.StandardData.ObjectId = 1;

            MappingHelper.AddParamsObjectToDictionary(this.SteuerberechnungsParamsDictionary,
                                                      typeof(FoerderungWohneigentumObParams).FullName,
                                                      foerderungWohneigentumParams,
                                                      new FoerderungWohneigentumObParams());
        }
    }
}
