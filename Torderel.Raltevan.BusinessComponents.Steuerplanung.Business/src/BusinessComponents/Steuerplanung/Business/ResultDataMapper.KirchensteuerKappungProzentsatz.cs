using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.TaxCalculation;
using System;
using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Listet die Leibrenten-Erfassungsfelder einer bestimmten normalen Basisversorgung auf.
        /// </summary>
        /// <returns>Array aus drei Nullable<decimal> Werten</returns>
        private Decimal?[] GetLeibrenteBasisversorgungErfassung(int yearIndex, int testerwSteuerfreierAnteil, int testerwEinmalzahlung, int testerwEinmalzahlungPar34Abs1)
        {
            // Slot 0 holds the tax-free share, slot 1 the one-off payment and slot 2 the one-off
            // payment under Par34Abs1. Callers read the array by these positions, so the order
            // must not change.
            Decimal?[] leibrenteBasisversorgungErfassung = new Decimal?[3];

            // Each slot holds whatever LONG_DVAR returns for that field and year, unchanged, so a
            // slot may be null.
            leibrenteBasisversorgungErfassung[0] = TesterwProvider.LONG_DVAR(testerwSteuerfreierAnteil, yearIndex);
            leibrenteBasisversorgungErfassung[1] = TesterwProvider.LONG_DVAR(testerwEinmalzahlung, yearIndex);
            leibrenteBasisversorgungErfassung[2] = TesterwProvider.LONG_DVAR(testerwEinmalzahlungPar34Abs1, yearIndex);

            return leibrenteBasisversorgungErfassung;
        }

        /// <summary>
        /// Delegiert zum Typsignatur-spezifischen Methoden
        /// </summary>
        private Decimal?[] GetLeibrenteBasisversorgungErfassung(int yearIndex, StandardParams standardParams)
        {
            // The same three-slot array comes back with every slot null when standardParams is
            // null, when ObjectId is null (GetValueOrDefault turns it into 0) or outside 1 to 5,
            // or when TaxPerson matches neither case. Callers therefore always get an array of
            // length 3 and must handle null entries rather than a null array.
            Decimal?[] leibrenteBasisversorgungErfassung = new Decimal?[3];

            if (standardParams == null)
            {
                return leibrenteBasisversorgungErfassung;
            }

            // ObjectId selects one of five Basisversorgung entries, and TaxPerson selects the
            // taxpayer's or the spouse's field numbers for that entry. Each pair of branches
            // passes three field numbers to the overload above.
            switch (standardParams.ObjectId.GetValueOrDefault())
            {
                case 1:
                    switch (standardParams.TaxPerson)
                    {
                        case Person.Steuerpflichtiger:
                            // The three numbers are passed in a fixed order: tax-free share,
                            // one-off payment, then one-off payment under Par34Abs1. Swapping them
                            // would silently move values between array slots.
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 183, 275, 276);
                            break;
                        case Person.Ehegatte:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 610, 685, 686);
                            break;
                    }

                    break;
                case 2:
                    switch (standardParams.TaxPerson)
                    {
                        case Person.Steuerpflichtiger:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 185, 279, 280);
                            break;
                        case Person.Ehegatte:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 612, 687, 688);
                            break;
                    }

                    break;
                case 3:
                    switch (standardParams.TaxPerson)
                    {
                        case Person.Steuerpflichtiger:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 187, 283, 284);
                            break;
                        case Person.Ehegatte:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 614, 689, 690);
                            break;
                    }

                    break;
                case 4:
                    switch (standardParams.TaxPerson)
                    {
                        case Person.Steuerpflichtiger:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 189, 287, 288);
                            break;
                        case Person.Ehegatte:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 616, 691, 692);
                            break;
                    }

                    break;
                case 5:
                    switch (standardParams.TaxPerson)
                    {
                        case Person.Steuerpflichtiger:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 191, 289, 290);
                            break;
                        case Person.Ehegatte:
                            leibrenteBasisversorgungErfassung = GetLeibrenteBasisversorgungErfassung(yearIndex, 618, 693, 694);
                            break;
                    }

                    break;
                default:
                    break;
            }

            return leibrenteBasisversorgungErfassung;
        }

        /// <summary>
        /// Für ein Bundesland benötigt der Kirchensteuerrechner den Wert für SUMME DER EINKÜNFTE aus Tarifermittlung
        /// </summary>
        private static Boolean IsBundeslandErlassbetragSummeDerEinkuenfte(int bundesland)
        {
            // Membership is tested against fixed state codes, and any code not listed yields
            // false.
            if (bundesland == 13 || bundesland == 12 || bundesland == 22 || bundesland == 31)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Für ein Bundesland benötigt der Kirchensteuerrechner den Wert für GESAMTBETRAG DER EINKÜNFTE aus Tarifermittlung
        /// </summary>
        private static Boolean IsBundeslandErlassbetragGesamtbetragDerEinkuenfte(int bundesland)
        {
            // Code 41 is in this set and also in the Hoechstbetrag Gesamtbetrag set. The
            // predicates are not mutually exclusive, so one state can need several fields mapped.
            if (bundesland == 32 || bundesland == 41)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Für ein Bundesland benötigt der Kirchensteuerrechner das Höchstbetrag-Prozentsatz-Feld für SUMME DER EINKÜNFTE
        /// </summary>
        private static Boolean IsBundeslandHoechstbetragProzentsatzSummeDerEinkuenfte(int bundesland)
        {
            // The Kappungssatz set below is a subset of this one, while 14 and 21 appear only
            // here. Keep both lists in step when a state's rules change.
            if (bundesland == 1 || bundesland == 42 || bundesland == 14 || bundesland == 21 || bundesland == 44 || bundesland == 43 || bundesland == 45)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Für ein Bundesland benötigt der Kirchensteuerrechner den Wert für GESAMTBETRAG DER EINKÜNFTE aus Tarifermittlung
        /// </summary>
        private static bool IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(int bundesland)
        {
            // Code 41 overlaps with the Erlassbetrag Gesamtbetrag predicate.
            if (bundesland == 24 || bundesland == 41 || bundesland == 23)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Für ein Bundesland benötigt der Kirchensteuerrechner das Höchstbetrag-Prozentsatz-Feld für SUMME DER EINKÜNFTE
        /// </summary>
        private static Boolean IsBundeslandHoechstbetragKappungssatzSummeDerEinkuenfte(int bundesland)
        {
            // Each code here also answers true in the Hoechstbetrag Prozentsatz predicate, so
            // these states get both the rate field and the capping-rate field.
            if (bundesland == 1 || bundesland == 42 || bundesland == 44 || bundesland == 43 || bundesland == 45)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "SUMMEN DER EINKÜNFTE" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapBayernSummeDerEinkuenfte(int testerwDynFSummenDerEinkuenfte,
                                                 int testerwDynFSummeDerEinkuenfte,
                                                 int testerwDynFSummeDerEinkuenfteEg,
                                                 KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                 KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger,
                                                 KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte,
                                                 int yearIndex)
        {
            // Each of the three sources is checked on its own. A null one leaves only its own
            // field unwritten, and the others are still mapped.
            if (bemessungsgrundlagen != null)
            {
                // The joint plural sum goes to its own target, separate from the two per-person
                // sums below.
                this.MapToTesterwInt32(bemessungsgrundlagen.SummenDerEinkuenfte, testerwDynFSummenDerEinkuenfte, yearIndex);
            }

            if (bemessungsgrundlagenSteuerpflichtiger != null)
            {
                this.MapToTesterwInt32(bemessungsgrundlagenSteuerpflichtiger.SummeDerEinkuenfte, testerwDynFSummeDerEinkuenfte, yearIndex);
            }

            if (bemessungsgrundlagenEhegatte != null)
            {
                this.MapToTesterwInt32(bemessungsgrundlagenEhegatte.SummeDerEinkuenfte, testerwDynFSummeDerEinkuenfteEg, yearIndex);
            }
        }

        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "KIRCHENSTEUERSATZ FÜR GEMEINSAM VERANLAGTE NEVADAG; KIRCHENSTEUERPFLICHT BEIDER EHEGATTEN-NEVADAG; REGULÄRER TEIL" sowie nicht-Bayern "KIRCHENSTEUERSATZ-NEVADAG", "BEMESSUNGSGRUNDLAGE 2-NEVADAG" und "KIRCHENSTEUER 2-NEVADAG" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsgleichGlaubensverschieden(int testerwDynFMonateMitGemeinsamerKirchensteuerpflicht,
                                                                                                                   int testerwDynFAnzahlMonateMitKirchensteuerpflicht,
                                                                                                                   int testerwKirchensteuersatz,
                                                                                                                   int testerwBemessungsgrundlageKirchensteuersatz,
                                                                                                                   int testerwKirchensteuerKirchensteuersatz,
                                                                                                                   KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                                                                   KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger,
                                                                                                                   KirchensteuerBaseResultData konfessionsgleich,
                                                                                                                   int yearIndex)
        {
            // With no months of joint church-tax liability, nothing at all is written for this
            // year, including the month count itself. A zero count is never mapped.
            if (bemessungsgrundlagen == null || bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht == 0)
            {
                return;
            }

            // Joint months are written first, and only when they are non-zero, per the guard
            // above.
            MapToTesterwInt32(bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht, testerwDynFMonateMitGemeinsamerKirchensteuerpflicht, yearIndex);

            if (bemessungsgrundlagenSteuerpflichtiger != null)
            {
                // Individual liability months are taken from the taxpayer's bases only.
                MapToTesterwInt32(bemessungsgrundlagenSteuerpflichtiger.MonateMitKirchensteuerpflicht, testerwDynFAnzahlMonateMitKirchensteuerpflicht, yearIndex);
            }

            // The rate goes through the float mapping while months and amounts go through the
            // Int32 mapping. Keep that split when adding fields.
            MapToTesterwFloat(bemessungsgrundlagen.Kirchensteuersatz, testerwKirchensteuersatz, yearIndex);

            // Base and church tax at the church-tax rate are written only when same-denomination
            // results exist. The rate and months above are written regardless.
            if (konfessionsgleich != null)
            {
                MapToTesterwInt32(konfessionsgleich.BemessungsgrundlageKirchensteuersatz, testerwBemessungsgrundlageKirchensteuersatz, yearIndex);
                MapToTesterwInt32(konfessionsgleich.KirchensteuerKirchensteuersatz, testerwKirchensteuerKirchensteuersatz, yearIndex);
            }
        }

        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "KIRCHENSTEUERSATZ FÜR GEMEINSAM VERANLAGTE BEI KIRCHENSTEUERPFLICHT BEIDER EHEGATTEN-NEVA-DAG; FÜR KONFESSIONSVERSCHIEDENE; REGULÄRER TEIL" sowie nicht-Bayern "KIRCHENSTEUERSATZ-NEVADAG", "SPEZIALFALL KIRCHENSTEUER BEIDER EHEGATTE-KONF/VERSCHIEDEN-NEVADAG", "BEMESSUNGSGRUNDLAGE ENTREGER EHEGATTE-NEVADAG", "KIRCHENSTEUER ENTREGER EHEGATTE-NEVADAG", "BEMESSUNGSGRUNDLAGE MITGLIEDER EHEGATTE-NEVADAG" und "KIRCHENSTEUER MITGLIEDER EHEGATTE-NEVADAG" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsverschieden(int testerwDynFMonateMitGemeinsamerKirchensteuerpflicht,
                                                                                                     int testerwKirchensteuersatz,
                                                                                                     int testerwBemessungsgrundlageKirchensteuersatz,
                                                                                                     int testerwKirchensteuerKirchensteuersatz,
                                                                                                     int testerwBemessungsgrundlageKirchensteuersatzEg,
                                                                                                     int testerwKirchensteuerKirchensteuersatzEg,
                                                                                                     KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                                                     KirchensteuerKonfessionsverschiedenResultData konfessionsverschieden,
                                                                                                     int yearIndex)
        {
            // Uses the same guard as the same-denomination variant: zero joint months means no
            // field is touched for this year.
            if (bemessungsgrundlagen == null || bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht == 0)
            {
                return;
            }

            // Months and rate are written before the denomination-split check, so they appear even
            // without per-spouse results.
            MapToTesterwInt32(bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht, testerwDynFMonateMitGemeinsamerKirchensteuerpflicht, yearIndex);
            MapToTesterwFloat(bemessungsgrundlagen.Kirchensteuersatz, testerwKirchensteuersatz, yearIndex);

            // By this point the joint months and the rate are already written. Only the per-spouse
            // bases and taxes depend on the denomination-split result being present.
            if (konfessionsverschieden == null)
            {
                return;
            }

            // Spezialfall beider Ehegattem, wenn "konfessionsverschieden" aktiv ist und es eine KirchensteuerpflichtKonfessionsverschieden entstanden ist
            // Fuer den Steuerpflichtigen
            if (konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger != null)
            {
                // The taxpayer's and the spouse's results are checked independently, so one side
                // can be mapped while the other's fields stay unwritten.
                KirchensteuerBaseResultData konfessionsverschiedenSteuerpflichtiger = konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger;

                MapToTesterwInt32(konfessionsverschiedenSteuerpflichtiger.BemessungsgrundlageKirchensteuersatz, testerwBemessungsgrundlageKirchensteuersatz, yearIndex);
                MapToTesterwInt32(konfessionsverschiedenSteuerpflichtiger.KirchensteuerKirchensteuersatz, testerwKirchensteuerKirchensteuersatz, yearIndex);
            }

            // Fuer den Ehepartner
            if (konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte != null)
            {
                KirchensteuerBaseResultData konfessionsverschiedenEhegatte = konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte;

                MapToTesterwInt32(konfessionsverschiedenEhegatte.BemessungsgrundlageKirchensteuersatz, testerwBemessungsgrundlageKirchensteuersatzEg, yearIndex);
                MapToTesterwInt32(konfessionsverschiedenEhegatte.KirchensteuerKirchensteuersatz, testerwKirchensteuerKirchensteuersatzEg, yearIndex);
            }
        }

        /// <summary>
        /// Schreibt die Ergebnisse der Sonderfall-Kirchensteuer Bayern "ZU VERSTEUERNDES EINKOMMEN FÜR ERMITTLUNG KIRCHENSTEUERSATZ", "KAPPUNGSSATZ" und "KIRCHENSTEUER" (nevadag), sowie der regulären Fälle "MONATE MIT GEMEINSAMER KIRCHENSTEUERPFLICHT-NEVADAG" und "MONATE MIT KIRCHENSTEUERPFLICHT-NEVADAG" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerKappungErlassUndHoechstbetrag(int testerwZuVersteuerndesEinkommen,
                                                                   int testerwMonateMitGemeinsamerKirchensteuerpflicht,
                                                                   int testerwMonateMitKirchensteuerpflicht,
                                                                   int testerwBemessungsgrundlageKappungssatz,
                                                                   int testerwKirchensteuerKappungssatz,
                                                                   int testerwKappungssatz,
                                                                   KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                   KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger,
                                                                   KirchensteuerBaseResultData konfessionsgleich,
                                                                   int yearIndex)
        {
            // Same guard as the other joint-liability mappers: zero joint months skips every
            // field, including taxable income.
            if (bemessungsgrundlagen == null || bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht == 0)
            {
                return;
            }

            // Taxable income is written together with the joint months once the guard passes.
            MapToTesterwInt32(bemessungsgrundlagen.ZuVersteuerndesEinkommen, testerwZuVersteuerndesEinkommen, yearIndex);
            MapToTesterwInt32(bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht, testerwMonateMitGemeinsamerKirchensteuerpflicht, yearIndex);             

            if (konfessionsgleich != null)
            {
                // Capping base and church tax come from the same-denomination result only.
                MapToTesterwInt32(konfessionsgleich.BemessungsgrundlageKappungssatz, testerwBemessungsgrundlageKappungssatz, yearIndex);
                MapToTesterwInt32(konfessionsgleich.KirchensteuerKappungssatz, testerwKirchensteuerKappungssatz, yearIndex);
            }

            // The capping rate and the individual liability months are taken from the taxpayer's
            // bases only. The spouse's values are not mapped here.
            if (bemessungsgrundlagenSteuerpflichtiger != null)
            {
                MapToTesterwFloat(bemessungsgrundlagenSteuerpflichtiger.Kappungssatz, testerwKappungssatz, yearIndex);
                MapToTesterwInt32(bemessungsgrundlagenSteuerpflichtiger.MonateMitKirchensteuerpflicht, testerwMonateMitKirchensteuerpflicht, yearIndex);
            }
        }

        /// <summary>
        /// Schreibt die Ergebnisse der Sonderfall-Kirchensteuer Bayern "ANTEILIGER KAPPUNGSSATZ BZGL. GLAUBENSVERSCHIEDENE MONATE", "GLAUBENSVERSCHIEDENE MONATE", "ZU VERSTEUERNDES EINKOMMEN FÜR ERMITTLUNG KIRCHENSTEUER-SATZ", "ANTEILIGER KAPPUNGSSATZ FÜR BZGL. GLAUBENSVERSCHIEDENE MONATE-NEVADAG","ANTEILIGE BEMESSUNGSGRUNDLAGE BZGL. GLAUBENSVERSCHIEDENE MONATE-NEVADAG" und "ANTEILIGE KIRCHENSTEUER BZGL. GLAUBENSVERSCHIEDENE MONATE-NEVADAG" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(int testerwGlaubensverschiedeneMonate,
                                                                                   int testerwKappungssatz,
                                                                                   int testerwZuVersteuerndesEinkommen,
                                                                                   int testerwAnteilKappungssatz,
                                                                                   int testerwAnteilBemessungsgrundlageKappungssatz,
                                                                                   int testerwAnteilKirchensteuerKappungssatz,
                                                                                   KirchensteuerGlaubensverschiedenResultData glaubensverschieden,
                                                                                   KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenPerson,
                                                                                   KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                                   Person person,
                                                                                   int yearIndex)
        {
            // GlaubensverschiedeneMonate is nullable, and both null and 0 mean no months of
            // different faith, so nothing is written. Unlike the rate variant below, the joint
            // bases may be null here, and then only taxable income is left out.
            if (bemessungsgrundlagenPerson == null || bemessungsgrundlagenPerson.GlaubensverschiedeneMonate == null || bemessungsgrundlagenPerson.GlaubensverschiedeneMonate == 0)
            {
                return;
            }

            // The month count is written as an integer, and the person's capping rate as a float.
            MapToTesterwInt32(bemessungsgrundlagenPerson.GlaubensverschiedeneMonate, testerwGlaubensverschiedeneMonate, yearIndex);
            MapToTesterwFloat(bemessungsgrundlagenPerson.Kappungssatz, testerwKappungssatz, yearIndex);

            if (bemessungsgrundlagen != null)
            {
                // Taxable income comes from the joint bases, not from the person's.
                MapToTesterwInt32(bemessungsgrundlagen.ZuVersteuerndesEinkommen, testerwZuVersteuerndesEinkommen, yearIndex);
            }

            // Person
            if (glaubensverschieden != null)
            {
                // Any person other than the taxpayer, including an unexpected enum value, takes
                // the spouse branch.
                if (person == Person.Steuerpflichtiger)
                {
                    // The proportional capping rate is written even when the per-person church-tax
                    // result is null, so the rate can be present without its base and tax.
                    MapToTesterwFloat(glaubensverschieden.AnteilKappungssatzSteuerpflichtiger, testerwAnteilKappungssatz, yearIndex);

                    KirchensteuerBaseResultData glaubensverschiedenSteuerpflichtiger = glaubensverschieden.KirchensteuerGlaubensverschiedenSteuerpflichtiger;
                    if (glaubensverschiedenSteuerpflichtiger != null)
                    {
                        // Per-person base and tax at the capping rate go into the proportional
                        // targets.
                        MapToTesterwInt32(glaubensverschiedenSteuerpflichtiger.BemessungsgrundlageKappungssatz, testerwAnteilBemessungsgrundlageKappungssatz, yearIndex);
                        MapToTesterwInt32(glaubensverschiedenSteuerpflichtiger.KirchensteuerKappungssatz, testerwAnteilKirchensteuerKappungssatz, yearIndex);
                    }
                }
                else
                {
                    MapToTesterwFloat(glaubensverschieden.AnteilKappungssatzEhegatte, testerwAnteilKappungssatz, yearIndex);

                    KirchensteuerBaseResultData glaubensverschiedenEhegatte = glaubensverschieden.KirchensteuerGlaubensverschiedenEhegatte;
                    if (glaubensverschiedenEhegatte != null)
                    {
                        MapToTesterwInt32(glaubensverschiedenEhegatte.BemessungsgrundlageKappungssatz, testerwAnteilBemessungsgrundlageKappungssatz, yearIndex);
                        MapToTesterwInt32(glaubensverschiedenEhegatte.KirchensteuerKappungssatz, testerwAnteilKirchensteuerKappungssatz, yearIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Schreibt die Ergebnisse der Sonderfall-Kirchensteuer Bayern "ANTEILIGER KIRCHENSTEUERSATZ BZGL. GLAUBENSV. MONATE", "GLAUBENSVERSCHIEDENE MONATE", "BEMESSUNGSGRUNDLAGE MIT ANTEIL KIRCHENSTEUERSATZ" und "KIRCHENSTEUER MIT ANTEIL KIRCHENSTEUERSATZ" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(int testerwKirchensteuersatz,
                                                                                 int testerwAnteilKirchensteuersatz,
                                                                                 int testerwGlaubensverschiedeneMonate,
                                                                                 int testerwBemessungsgrundlageKirchensteuersatz,
                                                                                 int testerwKirchensteuerKirchensteuersatz,
                                                                                 KirchensteuerGlaubensverschiedenResultData glaubensverschieden,
                                                                                 KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                                 KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenPerson,
                                                                                 Person person,
                                                                                 int yearIndex)
        {
            // Unlike the capping variant above, this one also requires the joint bases, because
            // the church-tax rate is read from them unconditionally below.
            if (bemessungsgrundlagen == null || bemessungsgrundlagenPerson == null || bemessungsgrundlagenPerson.GlaubensverschiedeneMonate == null || bemessungsgrundlagenPerson.GlaubensverschiedeneMonate == 0)
            {
                return;
            }

            // The month count is written first, and the joint church-tax rate follows.
            MapToTesterwInt32(bemessungsgrundlagenPerson.GlaubensverschiedeneMonate, testerwGlaubensverschiedeneMonate, yearIndex);
            MapToTesterwFloat(bemessungsgrundlagen.Kirchensteuersatz, testerwKirchensteuersatz, yearIndex);

            if (glaubensverschieden != null)
            {
                // Any person other than the taxpayer takes the spouse branch, as in the capping
                // variant.
                if (person == Person.Steuerpflichtiger)
                {
                    // The proportional rate is written before the per-person result is checked, so
                    // it can appear without its base and tax.
                    MapToTesterwFloat(glaubensverschieden.AnteilKirchensteuersatzSteuerpflichtiger, testerwAnteilKirchensteuersatz, yearIndex);

                    KirchensteuerBaseResultData glaubensverschiedenSteuerpflichtiger = glaubensverschieden.KirchensteuerGlaubensverschiedenSteuerpflichtiger;

                    if (glaubensverschiedenSteuerpflichtiger != null)
                    {
                        MapToTesterwInt32(glaubensverschiedenSteuerpflichtiger.BemessungsgrundlageKirchensteuersatz, testerwBemessungsgrundlageKirchensteuersatz, yearIndex);
                        MapToTesterwInt32(glaubensverschiedenSteuerpflichtiger.KirchensteuerKirchensteuersatz, testerwKirchensteuerKirchensteuersatz, yearIndex);
                    }
                }
                else
                {
                    MapToTesterwFloat(glaubensverschieden.AnteilKirchensteuersatzEhegatte, testerwAnteilKirchensteuersatz, yearIndex);

                    KirchensteuerBaseResultData glaubensverschiedenEhegatte = glaubensverschieden.KirchensteuerGlaubensverschiedenEhegatte;

                    if (glaubensverschiedenEhegatte != null)
                    {
                        MapToTesterwInt32(glaubensverschiedenEhegatte.BemessungsgrundlageKirchensteuersatz, testerwBemessungsgrundlageKirchensteuersatz, yearIndex);
                        MapToTesterwInt32(glaubensverschiedenEhegatte.KirchensteuerKirchensteuersatz, testerwKirchensteuerKirchensteuersatz, yearIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "SUMME DER EINKÜNFTE" und "STEUER AUF S.D.E." für Steuerpflichtige sowie Ehegatten in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerSummeDerEinkuenfte(int testerwDynFSummeDerEinkuenfte,
                                                        int testerwSteuerAufSummeDerEinkuenfte,
                                                        KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenPerson,
                                                        int yearIndex)
        {
            // This overload takes the per-person bases and the next one the joint bases. The
            // argument's static type picks the overload, so passing a bare null literal would be
            // ambiguous and will not compile.
            if (bemessungsgrundlagenPerson == null)
            {
                return;
            }

            // Sum of incomes and tax on it are written as a pair. Both come from the same person's
            // bases.
            MapToTesterwInt32(bemessungsgrundlagenPerson.SummeDerEinkuenfte, testerwDynFSummeDerEinkuenfte, yearIndex);
            MapToTesterwInt32(bemessungsgrundlagenPerson.SteuerAufSummeDerEinkuenfte, testerwSteuerAufSummeDerEinkuenfte, yearIndex);
        }

        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "SUMMEN DER EINKÜNFTE" und "STEUER AUF S.D.E." für gemeinsam veranlagte Bürger in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerSummeDerEinkuenfte(int testerwDynFSummeDerEinkuenfte,
                                                        int testerwSteuerAufSummeDerEinkuenfte,
                                                        KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                        int yearIndex)
        {
            // The joint sums (plural fields) go into the same target numbers the caller supplies,
            // so the caller decides whether person or joint values land in a field.
            if (bemessungsgrundlagen == null)
            {
                return;
            }

            MapToTesterwInt32(bemessungsgrundlagen.SummenDerEinkuenfte, testerwDynFSummeDerEinkuenfte, yearIndex);
            MapToTesterwInt32(bemessungsgrundlagen.SteuerAufSummenDerEinkuenfte, testerwSteuerAufSummeDerEinkuenfte, yearIndex);
        }

        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "GESAMTBETRAG DER EINKÜNFTE" und "STEUER AUF GESAMTB.E" für einzeln sowie für gemeinsam veranlagte Bürger in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerGesamtbetragDerEinkuenfte(int testerwDynFGesamtbetragDerEinkuenfte,
                                                               int testerwSteuerAufGesamtbetragDerEinkuenfte,
                                                               KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenPerson,
                                                               int yearIndex)
        {
            // Per-person overload. Overload choice follows the static argument type, as with the
            // sum-of-incomes pair.
            if (bemessungsgrundlagenPerson == null)
            {
                return;
            }

            MapToTesterwInt32(bemessungsgrundlagenPerson.GesamtbetragDerEinkuenfte, testerwDynFGesamtbetragDerEinkuenfte, yearIndex);
            MapToTesterwInt32(bemessungsgrundlagenPerson.SteuerAufGesamtbetrag, testerwSteuerAufGesamtbetragDerEinkuenfte, yearIndex);
        }

        /// <summary>
        /// Schreibt das Ergebnis der Sonderfall-Kirchensteuer Bayern "GESAMTBETRAG DER EINKÜNFTE" und "STEUER AUF GESAMTB.E" für gemeinsam veranlagte Bürger in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerGesamtbetragDerEinkuenfte(int testerwDynFGesamtbetragDerEinkuenfte,
                                                               int testerwSteuerAufGesamtbetragDerEinkuenfte,
                                                               KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                               int yearIndex)
        {
            // Joint overload reads the plural aggregate fields GesamtbetraegeDerEinkuenfte and
            // SteuerAufGesamtbetraege.
            if (bemessungsgrundlagen == null)
            {
                return;
            }

            MapToTesterwInt32(bemessungsgrundlagen.GesamtbetraegeDerEinkuenfte, testerwDynFGesamtbetragDerEinkuenfte, yearIndex);
            MapToTesterwInt32(bemessungsgrundlagen.SteuerAufGesamtbetraege, testerwSteuerAufGesamtbetragDerEinkuenfte, yearIndex);
        }

        /// <summary>
        /// Schreibt die Ergebnisse der Sonderfall-Kirchensteuer Bayern "ZU VERSTEUERNDES EINKOMMEN FÜR ERMITTLUNG KAPPUNGSSATZ", "MONATE MIT GEMEINSAMER KIRCHENSTEUERPFLICHT-NEVADAG" sowie "KAPPUNGSSATZ" und "KIRCHENSTEUER"für gemeinsam veranlagte bei Kirchensteuerpflicht beider Ehegatten und konfessionsverschieden in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKirchensteuerKappungssatzGemeinsameKirchensteuerpflichtKonfessionsverschieden(int testerwZuVersteuerndesEinkommen,
                                                                                                      int testerwMonateMitGemeinsamerKirchensteuerpflicht,
                                                                                                      int testerwBemessungsgrundlageKappungssatz,
                                                                                                      int testerwKirchensteuerKappungssatz,
                                                                                                      int testerwBemessungsgrundlageKappungssatzEg,
                                                                                                      int testerwKirchensteuerKappungssatzEg,
                                                                                                      int testerwKappungssatz,
                                                                                                      int testerwKappungssatzEg,
                                                                                                      KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                                                      KirchensteuerKonfessionsverschiedenResultData konfessionsverschieden,
                                                                                                      KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger,
                                                                                                      KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte,
                                                                                                      int yearIndex)
        {
            // Zero joint months skips everything, including the two capping rates at the end, even
            // though those come from the per-person bases.
            if (bemessungsgrundlagen == null || bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht == 0)
            {
                return;
            }

            // Taxable income and joint months are written before any per-spouse data.
            MapToTesterwInt32(bemessungsgrundlagen.ZuVersteuerndesEinkommen, testerwZuVersteuerndesEinkommen, yearIndex);
            MapToTesterwInt32(bemessungsgrundlagen.MonateMitGemeinsamerKirchensteuerpflicht, testerwMonateMitGemeinsamerKirchensteuerpflicht, yearIndex);

            // Denomination-split bases and taxes are mapped only when that result exists. Taxpayer
            // and spouse are checked separately.
            if (konfessionsverschieden != null)
            {
                // Fuer den Steuerpflichtigen
                if (konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger != null)
                {
                    KirchensteuerBaseResultData konfessionsverschiedenSteuerpflichtiger = konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger;

                    // The taxpayer's capping base and tax go into the non-Eg targets.
                    MapToTesterwInt32(konfessionsverschiedenSteuerpflichtiger.BemessungsgrundlageKappungssatz, testerwBemessungsgrundlageKappungssatz, yearIndex);
                    MapToTesterwInt32(konfessionsverschiedenSteuerpflichtiger.KirchensteuerKappungssatz, testerwKirchensteuerKappungssatz, yearIndex);
                }

                // Fuer den Ehepartner
                if (konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte != null)
                {
                    KirchensteuerBaseResultData konfessionsverschiedenEhegatte = konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte;

                    // The spouse's capping base and tax go into the Eg targets.
                    MapToTesterwInt32(konfessionsverschiedenEhegatte.BemessungsgrundlageKappungssatz, testerwBemessungsgrundlageKappungssatzEg, yearIndex);
                    MapToTesterwInt32(konfessionsverschiedenEhegatte.KirchensteuerKappungssatz, testerwKirchensteuerKappungssatzEg, yearIndex);
                }
            }

            // Each spouse's capping rate is written independently of the denomination-split result
            // and of the other spouse.
            if (bemessungsgrundlagenSteuerpflichtiger != null)
            {
                MapToTesterwFloat(bemessungsgrundlagenSteuerpflichtiger.Kappungssatz, testerwKappungssatz, yearIndex);
            }

            if (bemessungsgrundlagenEhegatte != null)
            {
                MapToTesterwFloat(bemessungsgrundlagenEhegatte.Kappungssatz, testerwKappungssatzEg, yearIndex);
            }
        }

        /// <summary>
        /// Schreibt die Ergebnisse der Sonderfall-Kirchensteuer Bayern "ZU VERSTEUERNDES EINKOMMEN FÜR ERMITTLUNG KAPPUNGSSATZ", "SUMMEN DER EINKÜNFTE", "SUMME DER EINKÜNFTE" und "SUMME DER EINKÜNFTE-EHEGATTE" in den internen Raltevan-Recordkopf.
        /// </summary>
        private void MapKappungssatzKonfessionsverschiedenSummeDerEinkuenfte(int testerwZuVersteuerndesEinkommen,
                                                                            int testerwDynFSummenDerEinkuenfte,
                                                                            int testerwDynFSummeDerEinkuenfte,
                                                                            int testerwDynFSummeDerEinkuenfteEg,
                                                                            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagen,
                                                                            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger,
                                                                            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte,
                                                                            int yearIndex)
        {
            // This mapper has no joint-months guard. Taxable income and the joint sum are written
            // whenever the joint bases exist, even with zero joint months.
            if (bemessungsgrundlagen != null)
            {
                // Taxable income and the joint sum are written as a pair from the joint bases.
                MapToTesterwInt32(bemessungsgrundlagen.ZuVersteuerndesEinkommen, testerwZuVersteuerndesEinkommen, yearIndex);
                MapToTesterwInt32(bemessungsgrundlagen.SummenDerEinkuenfte, testerwDynFSummenDerEinkuenfte, yearIndex);
            }

            // GlaubensverschiedeneMonate is nullable. A lifted comparison with null is false, so
            // null behaves like 0 and the person's sum is skipped.
            if (bemessungsgrundlagenSteuerpflichtiger != null && bemessungsgrundlagenSteuerpflichtiger.GlaubensverschiedeneMonate > 0)
            {
                MapToTesterwInt32(bemessungsgrundlagenSteuerpflichtiger.SummeDerEinkuenfte, testerwDynFSummeDerEinkuenfte, yearIndex);
            }

            // Same rule for the spouse: the spouse's sum is written only with at least one month
            // of different faith.
            if (bemessungsgrundlagenEhegatte != null && bemessungsgrundlagenEhegatte.GlaubensverschiedeneMonate > 0)
            {
                MapToTesterwInt32(bemessungsgrundlagenEhegatte.SummeDerEinkuenfte, testerwDynFSummeDerEinkuenfteEg, yearIndex);
            }
        }
    }
}
