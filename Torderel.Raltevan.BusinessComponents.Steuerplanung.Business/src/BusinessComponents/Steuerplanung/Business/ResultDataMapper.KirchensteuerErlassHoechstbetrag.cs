using System;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Mapper to map steuer ausw types to simulator testerw types.
    /// </summary>
    public partial class ResultDataMapper : TesterwMapperBase
    {
        /// <summary>
        /// Maps the kirchensteuer erlassbetrag konfessionsgleich glaubensverschieden.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="bundesland">The bundesland.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerErlassbetragKonfessionsgleichGlaubensverschieden(KirchensteuerResultData resultData,
            short bundesland,
            int yearIndex)
        {
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte = resultData.BemessungsgrundlagenEhegatte;
            KirchensteuerBaseResultData konfessionsgleich = resultData.Konfessionsgleich;
            KirchensteuerGlaubensverschiedenResultData glaubensverschieden = resultData.Glaubensverschieden;

            // The joint percentage and liability months are mapped first for every year, before
            // and independently of the context and cap checks below.
            MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsgleichGlaubensverschieden(1685,
                1684,
                78,
                1676,
                1561,
                bemessungsgrundlagenGemeinsam,
                bemessungsgrundlagenSteuerpflichtiger,
                konfessionsgleich,
                yearIndex);

            // A null BerechnungsKontext matches neither value, so the income bases and per-spouse
            // month percentages are skipped for that year.
            if (bemessungsgrundlagenGemeinsam.BerechnungsKontext == YearBasedTestResultBerechnungsKontext.ErlassUndHoechstbetrag ||
                bemessungsgrundlagenGemeinsam.BerechnungsKontext == YearBasedTestResultBerechnungsKontext.Hoechstbetrag)
            {
                // The two state checks below are independent ifs. A state accepted by both maps
                // Summe and Gesamtbetrag into their own slots, and a state accepted by neither
                // maps no income basis at all.
                if (IsBundeslandErlassbetragSummeDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerSummeDerEinkuenfte(1687, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(2264, 1681, bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(1696, 1700,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                if (IsBundeslandErlassbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerGesamtbetragDerEinkuenfte(1686, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(2263, 1681, bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(1697, 1699,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                // The Steuerpflichtiger and Ehegatte calls differ only in the share slots (95 and
                // 96), the month slot and the two result slots. Slot 78 and the joint basis are
                // shared, so both spouses read the same joint rate.
                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    95,
                    1688,
                    1682,
                    1683,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    Person.Steuerpflichtiger,
                    yearIndex);

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    96,
                    2265,
                    2260,
                    2261,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenEhegatte,
                    Person.Ehegatte,
                    yearIndex);
            }

            // The cap branch runs only when both rates are present and the cap rate is strictly
            // lower. An equal cap and rate (for example 40 and 40) maps nothing here, so slots
            // 1690 and 1593 keep whatever they held before.
            if ((resultData.KirchensteuerKappungssatz < resultData.KirchensteuerKirchensteuersatz) &&
                (resultData.KirchensteuerKappungssatz != null) &&
                (resultData.KirchensteuerKirchensteuersatz != null))
            {
                MapKirchensteuerKappungErlassUndHoechstbetrag(1673,
                    1685,
                    1684,
                    1692,
                    1560,
                    79,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    konfessionsgleich,
                    yearIndex);

                // The Gesamtbetrag cap basis is mapped only for this state code. The month-based
                // cap mapping follows in both branches.
                if (bundesland == 41)
                {
                    MapKappungssatzKonfessionsverschiedenGesamtbetragDerEinkuenfte(1673,
                        1697,
                        1686,
                        2263,
                        bemessungsgrundlagenGemeinsam,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenEhegatte,
                        yearIndex);

                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(1688,
                        79,
                        1673,
                        111,
                        1695,
                        1693,
                        glaubensverschieden,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenGemeinsam,
                        Person.Steuerpflichtiger,
                        yearIndex);

                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(2265,
                        134,
                        1545,
                        112,
                        2271,
                        2269,
                        glaubensverschieden,
                        bemessungsgrundlagenEhegatte,
                        bemessungsgrundlagenGemeinsam,
                        Person.Ehegatte,
                        yearIndex);
                }
                else
                {
                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(1688,
                        79,
                        1673,
                        111,
                        1695,
                        1693,
                        glaubensverschieden,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenGemeinsam,
                        Person.Steuerpflichtiger,
                        yearIndex);

                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(2265,
                        134,
                        1545,
                        112,
                        2271,
                        2269,
                        glaubensverschieden,
                        bemessungsgrundlagenEhegatte,
                        bemessungsgrundlagenGemeinsam,
                        Person.Ehegatte,
                        yearIndex);
                }

                // Cap rate and Erlassbetrag are written only inside the cap branch. In other years
                // these slots are not touched by this method.
                MapToTesterwInt32(resultData.KirchensteuerKappungssatz, 1690, yearIndex);
                MapToTesterwInt32(resultData.Erlassbetrag, 1593, yearIndex);
            }

            // The rate slot is written whether or not the cap branch ran, so it is filled even for
            // years without a cap.
            MapToTesterwInt32(resultData.KirchensteuerKirchensteuersatz, 1689, yearIndex);
        }

        /// <summary>
        /// Maps the kirchensteuer erlassbetrag konfessionsverschieden.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="bundesland">The bundesland.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerErlassbetragKonfessionsverschieden(KirchensteuerResultData resultData,
            short bundesland,
            int yearIndex)
        {
            // Same shape as the konfessionsgleich variant, but the per-spouse figures come from
            // the Konfessionsverschieden result and from KirchensteuerSteuerpflichtiger and
            // KirchensteuerEhegatte.
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte = resultData.BemessungsgrundlagenEhegatte;
            KirchensteuerKonfessionsverschiedenResultData konfessionsverschieden = resultData.Konfessionsverschieden;
            KirchensteuerGlaubensverschiedenResultData glaubensverschieden = resultData.Glaubensverschieden;

            // The joint konfessionsverschieden percentages are mapped for every year, whatever the
            // context.
            MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsverschieden(1685,
                78,
                1674,
                1677,
                1675,
                1678,
                bemessungsgrundlagenGemeinsam,
                konfessionsverschieden,
                yearIndex);

            YearBasedTestResultBerechnungsKontext? berechnungsKontext = bemessungsgrundlagenGemeinsam.BerechnungsKontext;
            // Unlike the konfessionsgleich path, this runs only for the Konfessionsverschieden
            // context. The Erlass and Hoechstbetrag contexts map no income bases here.
            if (berechnungsKontext == YearBasedTestResultBerechnungsKontext.Konfessionsverschieden)
            {
                if (IsBundeslandErlassbetragSummeDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerSummeDerEinkuenfte(1687, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(2264, 1681,
                        bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(1696, 1700,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                if (IsBundeslandErlassbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerGesamtbetragDerEinkuenfte(1686, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(2263, 1681,
                        bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(1697, 1699,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    95,
                    1688,
                    1682,
                    1683,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    Person.Steuerpflichtiger,
                    yearIndex);

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    96,
                    2265,
                    2260,
                    2261,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenEhegatte,
                    Person.Ehegatte,
                    yearIndex);
            }

            // Each spouse result is optional. The per-spouse rate slots 1705 and 2274 are written
            // only for the spouses present, even when the method returns early below.
            if (resultData.KirchensteuerSteuerpflichtiger != null)
            {
                MapToTesterwInt32(resultData.KirchensteuerSteuerpflichtiger.KirchensteuerKirchensteuersatz, 1705, yearIndex);
            }

            if (resultData.KirchensteuerEhegatte != null)
            {
                MapToTesterwInt32(resultData.KirchensteuerEhegatte.KirchensteuerKirchensteuersatz, 2274, yearIndex);
            }

            // Continue only if at least one capped or remitted figure exists: the joint cap rate
            // is below the church tax rate, or either spouse has an Erlassbetrag. A lifted
            // comparison with a null operand is false. For example, cap 30 and rate 45 continue,
            // while cap 50 and rate 45 with both Erlassbetrag values null return here, so none of
            // the cap slots below are written.
            if (!((resultData.KirchensteuerKappungssatz < resultData.KirchensteuerKirchensteuersatz)
                  || (resultData.KirchensteuerSteuerpflichtiger?.Erlassbetrag != null)
                  || (resultData.KirchensteuerEhegatte?.Erlassbetrag != null)))
            {
                return;
            }

            // Joint capped values are mapped before the per-spouse details, using share slots 79
            // and 134 for the taxpayer and the spouse.
            MapKirchensteuerKappungssatzGemeinsameKirchensteuerpflichtKonfessionsverschieden(1673,
                1685,
                1692,
                1694,
                2268,
                2270,
                79,
                134,
                bemessungsgrundlagenGemeinsam,
                konfessionsverschieden,
                bemessungsgrundlagenSteuerpflichtiger,
                bemessungsgrundlagenEhegatte,
                yearIndex);

            // The null-conditional access covers a missing Konfessionsverschieden result, so slot
            // 1698 is written only when the taxpayer's part exists.
            if (konfessionsverschieden?.KirchensteuerKonfessionsverschiedenSteuerpflichtiger != null)
            {
                MapToTesterwInt32(konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger.BemessungsgrundlageKappungssatz, 1698, yearIndex);
            }

            // The Gesamtbetrag cap basis is added only for this state code. The month-based cap
            // mapping below runs in both branches.
            if (bundesland == 41)
            {
                MapKappungssatzKonfessionsverschiedenGesamtbetragDerEinkuenfte(1673,
                    1697,
                    1686,
                    2263,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    bemessungsgrundlagenEhegatte,
                    yearIndex);

                MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(1688,
                    79,
                    1673,
                    111,
                    1695,
                    1693,
                    glaubensverschieden,
                    bemessungsgrundlagenSteuerpflichtiger,
                    bemessungsgrundlagenGemeinsam,
                    Person.Steuerpflichtiger,
                    yearIndex);

                MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(2265,
                    134,
                    1545,
                    112,
                    2271,
                    2269,
                    glaubensverschieden,
                    bemessungsgrundlagenEhegatte,
                    bemessungsgrundlagenGemeinsam,
                    Person.Ehegatte,
                    yearIndex);
            }
            else
            {
                MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(1688,
                    79,
                    1673,
                    111,
                    1695,
                    1693,
                    glaubensverschieden,
                    bemessungsgrundlagenSteuerpflichtiger,
                    bemessungsgrundlagenGemeinsam,
                    Person.Steuerpflichtiger,
                    yearIndex);

                MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(2265,
                    134,
                    1545,
                    112,
                    2271,
                    2269,
                    glaubensverschieden,
                    bemessungsgrundlagenEhegatte,
                    bemessungsgrundlagenGemeinsam,
                    Person.Ehegatte,
                    yearIndex);
            }

            // These per-spouse cap and remission slots are reached only when the early-return
            // check above let the method continue.
            if (resultData.KirchensteuerSteuerpflichtiger != null)
            {
                MapToTesterwInt32(resultData.KirchensteuerSteuerpflichtiger.KirchensteuerKappungssatz, 1704, yearIndex);
                MapToTesterwInt32(resultData.KirchensteuerSteuerpflichtiger.Erlassbetrag, 1706, yearIndex);
            }

            if (resultData.KirchensteuerEhegatte != null)
            {
                MapToTesterwInt32(resultData.KirchensteuerEhegatte.KirchensteuerKappungssatz, 2273, yearIndex);
                MapToTesterwInt32(resultData.KirchensteuerEhegatte.Erlassbetrag, 2275, yearIndex);
            }
        }

        /// <summary>
        /// Maps the kirchensteuer hoechstbetrag konfessionsgleich glaubensverschieden.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="bundesland">The bundesland.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerHoechstbetragKonfessionsgleichGlaubensverschieden(KirchensteuerResultData resultData,
            short bundesland,
            int yearIndex)
        {
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte = resultData.BemessungsgrundlagenEhegatte;
            KirchensteuerBaseResultData konfessionsgleich = resultData.Konfessionsgleich;
            KirchensteuerGlaubensverschiedenResultData glaubensverschieden = resultData.Glaubensverschieden;

            MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsgleichGlaubensverschieden(1685,
                1684,
                78,
                1676,
                1561,
                bemessungsgrundlagenGemeinsam,
                bemessungsgrundlagenSteuerpflichtiger,
                konfessionsgleich,
                yearIndex);

            // A null context skips all income bases and month percentages, as in the Erlassbetrag
            // path.
            if ((bemessungsgrundlagenGemeinsam.BerechnungsKontext == YearBasedTestResultBerechnungsKontext.ErlassUndHoechstbetrag) ||
                (bemessungsgrundlagenGemeinsam.BerechnungsKontext == YearBasedTestResultBerechnungsKontext.Hoechstbetrag))
            {
                // For this state code, a joint Bayern-style Summe mapping is written in addition
                // to whatever the checks below also map. It is not exclusive with them.
                if (bundesland == 11)
                {
                    MapBayernSummeDerEinkuenfte(1696,
                        1687,
                        2264,
                        bemessungsgrundlagenGemeinsam,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenEhegatte,
                        yearIndex);
                }

                if (IsBundeslandHoechstbetragProzentsatzSummeDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerSummeDerEinkuenfte(1687, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(2264, 1681,
                        bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(1696, 1700,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                if (IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerGesamtbetragDerEinkuenfte(1686, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(2263, 1681, bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(1697, 1699,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    95,
                    1688,
                    1682,
                    1683,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    Person.Steuerpflichtiger,
                    yearIndex);

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    96,
                    2265,
                    2260,
                    2261,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenEhegatte,
                    Person.Ehegatte,
                    yearIndex);
            }

            if ((resultData.KirchensteuerKappungssatz < resultData.KirchensteuerKirchensteuersatz) &&
                (resultData.KirchensteuerKappungssatz != null) &&
                (resultData.KirchensteuerKirchensteuersatz != null))
            {
                // The capped joint values are always mapped inside this branch. Only the income
                // basis and the month split depend on the state.
                MapKirchensteuerKappungErlassUndHoechstbetrag(1673,
                    1685,
                    1684,
                    1692,
                    1560,
                    79,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    konfessionsgleich,
                    yearIndex);

                // The Summe and Gesamtbetrag cap bases are chosen by separate state predicates, so
                // a state may map one, both or neither.
                if (IsBundeslandHoechstbetragKappungssatzSummeDerEinkuenfte(bundesland))
                {
                    MapKappungssatzKonfessionsverschiedenSummeDerEinkuenfte(1673,
                        1696,
                        1687,
                        2264,
                        bemessungsgrundlagenGemeinsam,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenEhegatte,
                        yearIndex);
                }

                if (IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKappungssatzKonfessionsverschiedenGesamtbetragDerEinkuenfte(1673,
                        1697,
                        1686,
                        2263,
                        bemessungsgrundlagenGemeinsam,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenEhegatte,
                        yearIndex);
                }

                // Month-based cap values are mapped only for states accepted by one of the two
                // Hoechstbetrag predicates. Other states get the capped joint values without a
                // per-spouse month split.
                if (IsBundeslandHoechstbetragProzentsatzSummeDerEinkuenfte(bundesland) || IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(1688,
                        79,
                        1673,
                        111,
                        1695,
                        1693,
                        glaubensverschieden,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenGemeinsam,
                        Person.Steuerpflichtiger,
                        yearIndex);

                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(2265,
                        134,
                        1545,
                        112,
                        2271,
                        2269,
                        glaubensverschieden,
                        bemessungsgrundlagenEhegatte,
                        bemessungsgrundlagenGemeinsam,
                        Person.Ehegatte,
                        yearIndex);
                }
            }

            // For Hoechstbetrag the final church tax amount, not the rate, goes to slot 1689. The
            // Erlassbetrag variants write the rate to that slot.
            MapToTesterwInt32(resultData.Kirchensteuer, 1689, yearIndex);
        }

        /// <summary>
        /// Maps the kirchensteuer hoechstbetrag konfessionsverschieden bayern.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerHoechstbetragKonfessionsverschiedenBayern(KirchensteuerResultData resultData,
            int yearIndex)
        {
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte = resultData.BemessungsgrundlagenEhegatte;
            KirchensteuerKonfessionsverschiedenResultData konfessionsverschieden = resultData.Konfessionsverschieden;
            KirchensteuerGlaubensverschiedenResultData glaubensverschieden = resultData.Glaubensverschieden;

            // All detail slots depend on a positive number of months with joint church tax
            // liability. With zero months only slot 1679 below is written.
            if (bemessungsgrundlagenGemeinsam.MonateMitGemeinsamerKirchensteuerpflicht > 0)
            {
                // Either spouse's basis may be null. Each is mapped on its own, so one missing
                // spouse does not suppress the other's slots.
                if (bemessungsgrundlagenSteuerpflichtiger != null)
                {
                    MapToTesterwInt32(bemessungsgrundlagenSteuerpflichtiger.SummeDerEinkuenfte, 1687, yearIndex);
                    MapToTesterwInt32(bemessungsgrundlagenSteuerpflichtiger.GlaubensverschiedeneMonate, 1688, yearIndex);
                }

                if (bemessungsgrundlagenEhegatte != null)
                {
                    MapToTesterwInt32(bemessungsgrundlagenEhegatte.SummeDerEinkuenfte, 2264, yearIndex);
                    MapToTesterwInt32(bemessungsgrundlagenEhegatte.GlaubensverschiedeneMonate, 2265, yearIndex);
                }

                // Joint sums, months and rate are written whenever the joint months are positive,
                // independent of the spouse nulls above.
                MapToTesterwInt32(bemessungsgrundlagenGemeinsam.SummenDerEinkuenfte, 1696, yearIndex);
                MapToTesterwInt32(bemessungsgrundlagenGemeinsam.MonateMitGemeinsamerKirchensteuerpflicht, 1685, yearIndex);
                MapToTesterwFloat(bemessungsgrundlagenGemeinsam.Kirchensteuersatz, 78, yearIndex);

                // The share of the church tax rate (95 or 96) is written only when that spouse's
                // Konfessionsverschieden part exists, so a share never appears without its basis
                // and amount.
                if (konfessionsverschieden != null)
                {
                    if (konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger != null)
                    {
                        MapToTesterwFloat(konfessionsverschieden.AnteilKirchensteuersatzSteuerpflichtiger, 95, yearIndex);
                        MapToTesterwInt32(konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger.BemessungsgrundlageKirchensteuersatz, 1674, yearIndex);
                        MapToTesterwInt32(konfessionsverschieden.KirchensteuerKonfessionsverschiedenSteuerpflichtiger.KirchensteuerKirchensteuersatz, 1677, yearIndex);
                    }

                    if (konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte != null)
                    {
                        MapToTesterwFloat(konfessionsverschieden.AnteilKirchensteuersatzEhegatte, 96, yearIndex);
                        MapToTesterwInt32(konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte.BemessungsgrundlageKirchensteuersatz, 1675, yearIndex);
                        MapToTesterwInt32(konfessionsverschieden.KirchensteuerKonfessionsverschiedenEhegatte.KirchensteuerKirchensteuersatz, 1678, yearIndex);
                    }
                }

                // The per-spouse glaubensverschieden amounts need three things: the
                // Konfessionsverschieden context, at least one glaubensverschiedener month for
                // that spouse, and a glaubensverschieden result for that spouse.
                if (bemessungsgrundlagenGemeinsam.BerechnungsKontext == YearBasedTestResultBerechnungsKontext.Konfessionsverschieden)
                {
                    if (bemessungsgrundlagenSteuerpflichtiger != null)
                    {
                        if (bemessungsgrundlagenSteuerpflichtiger.GlaubensverschiedeneMonate > 0)
                        {
                            if (glaubensverschieden?.KirchensteuerGlaubensverschiedenSteuerpflichtiger != null)
                            {
                                MapToTesterwInt32(glaubensverschieden.KirchensteuerGlaubensverschiedenSteuerpflichtiger.BemessungsgrundlageKirchensteuersatz, 1682, yearIndex);
                                MapToTesterwInt32(glaubensverschieden.KirchensteuerGlaubensverschiedenSteuerpflichtiger.KirchensteuerKirchensteuersatz, 1683, yearIndex);
                            }
                        }
                    }

                    if (bemessungsgrundlagenEhegatte != null)
                    {
                        if (bemessungsgrundlagenEhegatte.GlaubensverschiedeneMonate > 0)
                        {
                            if (glaubensverschieden?.KirchensteuerGlaubensverschiedenEhegatte != null)
                            {
                                MapToTesterwInt32(glaubensverschieden.KirchensteuerGlaubensverschiedenEhegatte.BemessungsgrundlageKirchensteuersatz, 2260, yearIndex);
                                MapToTesterwInt32(glaubensverschieden.KirchensteuerGlaubensverschiedenEhegatte.KirchensteuerKirchensteuersatz, 2261, yearIndex);
                            }
                        }
                    }
                }

                if (resultData.KirchensteuerSteuerpflichtiger != null)
                {
                    MapToTesterwInt32(resultData.KirchensteuerSteuerpflichtiger.KirchensteuerKirchensteuersatz, 1705, yearIndex);
                }

                if (resultData.KirchensteuerEhegatte != null)
                {
                    MapToTesterwInt32(resultData.KirchensteuerEhegatte.KirchensteuerKirchensteuersatz, 2274, yearIndex);
                }
            }

            // Written even when there were no joint months, so this slot always carries the
            // overall rate-based church tax for the year.
            MapToTesterwInt32(resultData.KirchensteuerKirchensteuersatz, 1679, yearIndex);
        }

        /// <summary>
        /// Maps the kirchensteuer hoechstbetrag konfessionsverschieden.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="bundesland">The bundesland.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerHoechstbetragKonfessionsverschieden(KirchensteuerResultData resultData,
            short bundesland,
            int yearIndex)
        {
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenEhegatte = resultData.BemessungsgrundlagenEhegatte;
            KirchensteuerKonfessionsverschiedenResultData konfessionsverschieden = resultData.Konfessionsverschieden;
            KirchensteuerGlaubensverschiedenResultData glaubensverschieden = resultData.Glaubensverschieden;

            // The joint konfessionsverschieden percentages are mapped unconditionally, as in the
            // Erlassbetrag variant.
            MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsverschieden(1685,
                78,
                1674,
                1677,
                1675,
                1678,
                bemessungsgrundlagenGemeinsam,
                konfessionsverschieden,
                yearIndex);

            if (bemessungsgrundlagenGemeinsam.BerechnungsKontext == YearBasedTestResultBerechnungsKontext.Konfessionsverschieden)
            {
                // Hard-coded state list for the Summe basis in this path. It does not use
                // IsBundeslandHoechstbetragProzentsatzSummeDerEinkuenfte, so changing that
                // predicate does not change this path.
                if ((bundesland == 1) ||
                    (bundesland == 42) ||
                    (bundesland == 14) ||
                    (bundesland == 21) ||
                    (bundesland == 44) ||
                    (bundesland == 43) ||
                    (bundesland == 45))
                {
                    MapKirchensteuerSummeDerEinkuenfte(1687, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(2264, 1681,
                        bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerSummeDerEinkuenfte(1696, 1700,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                // Independent of the state list above, so a state in both maps both income bases.
                if (IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerGesamtbetragDerEinkuenfte(1686, 1680,
                        bemessungsgrundlagenSteuerpflichtiger, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(2263, 1681, bemessungsgrundlagenEhegatte, yearIndex);

                    MapKirchensteuerGesamtbetragDerEinkuenfte(1697, 1699,
                        bemessungsgrundlagenGemeinsam, yearIndex);
                }

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    95,
                    1688,
                    1682,
                    1683,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    Person.Steuerpflichtiger,
                    yearIndex);

                MapKirchensteuerProzentsatzGlaubensverschiedeneMonate(78,
                    96,
                    2265,
                    2260,
                    2261,
                    glaubensverschieden,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenEhegatte,
                    Person.Ehegatte,
                    yearIndex);
            }

            if (resultData.KirchensteuerSteuerpflichtiger != null)
            {
                MapToTesterwInt32(resultData.KirchensteuerSteuerpflichtiger.KirchensteuerKirchensteuersatz, 1705, yearIndex);
            }

            if (resultData.KirchensteuerEhegatte != null)
            {
                MapToTesterwInt32(resultData.KirchensteuerEhegatte.KirchensteuerKirchensteuersatz, 2274, yearIndex);
            }

            // Both operands must be present and the cap strictly below the rate. Otherwise none of
            // the cap slots, including 1704 and 2273, are written.
            if ((resultData.KirchensteuerKappungssatz < resultData.KirchensteuerKirchensteuersatz) && (resultData.KirchensteuerKappungssatz != null) && (resultData.KirchensteuerKirchensteuersatz != null))
            {
                // Joint capped values come first. The state-dependent bases and the month split
                // follow.
                MapKirchensteuerKappungssatzGemeinsameKirchensteuerpflichtKonfessionsverschieden(1673,
                    1685,
                    1692,
                    1694,
                    2268,
                    2270,
                    79,
                    134,
                    bemessungsgrundlagenGemeinsam,
                    konfessionsverschieden,
                    bemessungsgrundlagenSteuerpflichtiger,
                    bemessungsgrundlagenEhegatte,
                    yearIndex);

                if (IsBundeslandHoechstbetragKappungssatzSummeDerEinkuenfte(bundesland))
                {
                    MapKappungssatzKonfessionsverschiedenSummeDerEinkuenfte(1673,
                        1696,
                        1687,
                        2264,
                        bemessungsgrundlagenGemeinsam,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenEhegatte,
                        yearIndex);
                }

                if (IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKappungssatzKonfessionsverschiedenGesamtbetragDerEinkuenfte(1673,
                        1697,
                        1686,
                        2263,
                        bemessungsgrundlagenGemeinsam,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenEhegatte,
                        yearIndex);
                }

                // Per-spouse month caps follow the same state rule as the konfessionsgleich
                // Hoechstbetrag path.
                if (IsBundeslandHoechstbetragProzentsatzSummeDerEinkuenfte(bundesland) || IsBundeslandHoechstbetragGesamtbetragDerEinkuenfte(bundesland))
                {
                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(1688,
                        79,
                        1673,
                        111,
                        1695,
                        1693,
                        glaubensverschieden,
                        bemessungsgrundlagenSteuerpflichtiger,
                        bemessungsgrundlagenGemeinsam,
                        Person.Steuerpflichtiger,
                        yearIndex);

                    MapKirchensteuerKappungssatzGlaubensverschiedeneMonate(2265,
                        134,
                        1545,
                        112,
                        2271,
                        2269,
                        glaubensverschieden,
                        bemessungsgrundlagenEhegatte,
                        bemessungsgrundlagenGemeinsam,
                        Person.Ehegatte,
                        yearIndex);
                }

                // Per-spouse cap rates are written only inside the cap branch, and only for the
                // spouses present.
                if (resultData.KirchensteuerSteuerpflichtiger != null)
                {
                    MapToTesterwInt32(resultData.KirchensteuerSteuerpflichtiger.KirchensteuerKappungssatz, 1704, yearIndex);
                }

                if (resultData.KirchensteuerEhegatte != null)
                {
                    MapToTesterwInt32(resultData.KirchensteuerEhegatte.KirchensteuerKappungssatz, 2273, yearIndex);
                }
            }

            // As in the other Hoechstbetrag mapping, the church tax amount goes to slot 1689
            // regardless of the cap branch.
            MapToTesterwInt32(resultData.Kirchensteuer, 1689, yearIndex);
        }

        /// <summary>
        /// Maps the kirchensteuer erlassbetrag konfessionsgleich ehegatte.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerErlassbetragKonfessionsgleichEhegatte(KirchensteuerResultData resultData,
            int yearIndex)
        {
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBaseResultData konfessionsgleich = resultData.Konfessionsgleich;

            // The Ehegatte variant passes the same slot twice for the first two arguments, so both
            // month values land in one slot. It uses the Ehegatte-side slots 133 and 1675 instead
            // of 78 and 1676.
            MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsgleichGlaubensverschieden(2262,
                2262,
                133,
                1675,
                2158,
                bemessungsgrundlagenGemeinsam,
                bemessungsgrundlagenSteuerpflichtiger,
                konfessionsgleich,
                yearIndex);

            if ((resultData.KirchensteuerKappungssatz < resultData.KirchensteuerKirchensteuersatz) &&
                (resultData.KirchensteuerKappungssatz != null) &&
                (resultData.KirchensteuerKirchensteuersatz != null))
            {
                // The cap mapping for the spouse uses slot 134, the same slot the
                // konfessionsverschieden paths pass as the spouse's cap share.
                MapKirchensteuerKappungErlassUndHoechstbetrag(2259,
                    2262,
                    2262,
                    2268,
                    2157,
                    134,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    konfessionsgleich,
                    yearIndex);

                // Written only when a cap below the rate exists. Otherwise slots 2267 and 2179 are
                // left untouched.
                MapToTesterwInt32(resultData.KirchensteuerKappungssatz, 2267, yearIndex);
                MapToTesterwInt32(resultData.Erlassbetrag, 2179, yearIndex);
            }

            // The rate slot for the spouse is always written, even without a cap.
            MapToTesterwInt32(resultData.KirchensteuerKirchensteuersatz, 2266, yearIndex);
        }

        /// <summary>
        /// Maps the kirchensteuer hoechstbetrag konfessionsgleich ehegatte.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        /// <param name="yearIndex">Index of the year.</param>
        private void MapKirchensteuerHoechstbetragKonfessionsgleichEhegatte(KirchensteuerResultData resultData,
            int yearIndex)
        {
            KirchensteuerBemessungsgrundlagenResultData bemessungsgrundlagenGemeinsam = resultData.Bemessungsgrundlagen;
            KirchensteuerBemessungsgrundlagenPersonResultData bemessungsgrundlagenSteuerpflichtiger = resultData.BemessungsgrundlagenSteuerpflichtiger;
            KirchensteuerBaseResultData konfessionsgleich = resultData.Konfessionsgleich;

            MapKirchensteuerProzentsatzGemeinsameKirchensteuerpflichtKonfessionsgleichGlaubensverschieden(2262,
                2262,
                133,
                1675,
                2158,
                bemessungsgrundlagenGemeinsam,
                bemessungsgrundlagenSteuerpflichtiger,
                konfessionsgleich,
                yearIndex);

            // The Hoechstbetrag variant for the spouse maps the capped figures but does not write
            // the cap rate or Erlassbetrag slots.
            if ((resultData.KirchensteuerKappungssatz < resultData.KirchensteuerKirchensteuersatz) &&
                (resultData.KirchensteuerKappungssatz != null) &&
                (resultData.KirchensteuerKirchensteuersatz != null))
            {
                MapKirchensteuerKappungErlassUndHoechstbetrag(2259,
                    2262,
                    2262,
                    2268,
                    2157,
                    134,
                    bemessungsgrundlagenGemeinsam,
                    bemessungsgrundlagenSteuerpflichtiger,
                    konfessionsgleich,
                    yearIndex);
            }

            // The church tax amount, not the rate, goes to slot 2266 in the Hoechstbetrag variant
            // for the spouse.
            MapToTesterwInt32(resultData.Kirchensteuer, 2266, yearIndex);
        }

        /// <summary>
        /// Maps the leibrente basisversorgung einmalzahlung.
        /// </summary>
        /// <param name="einmalzahlung">The einmalzahlung.</param>
        /// <param name="yearIndex">Index of the year.</param>
        /// <param name="testerwErtragsanteilBemessungsgrundlage">The testerw ertragsanteil bemessungsgrundlage.</param>
        /// <param name="testerwBesteuerungsanteilBemessungsgrundlage">The testerw besteuerungsanteil bemessungsgrundlage.</param>
        /// <param name="testerwBesteuerungsanteilSteuerpflichtigeEinnahmen">The testerw besteuerungsanteil steuerpflichtige einnahmen.</param>
        /// <param name="testerwSteuerfreierTeilDerRenteneinnahmen">The testerw steuerfreier teil der renteneinnahmen.</param>
        private void MapLeibrenteBasisversorgungEinmalzahlung(LeibrenteBasisversorgungEinmalzahlungResultData einmalzahlung,
            int yearIndex,
            int testerwErtragsanteilBemessungsgrundlage,
            int testerwBesteuerungsanteilBemessungsgrundlage,
            int testerwBesteuerungsanteilSteuerpflichtigeEinnahmen,
            int testerwSteuerfreierTeilDerRenteneinnahmen)
        {
            // A year without a lump-sum payment writes none of the four slots. They keep their
            // previous content.
            if (einmalzahlung == null)
            {
                return;
            }

            ErtragsanteilEinmalzahlungResultData ertragsanteil = einmalzahlung.Ertragsanteil;
            // Ertragsanteil and Besteuerungsanteil are each optional. Either, both or neither may
            // be mapped for the same payment.
            if (ertragsanteil != null)
            {
                MapToTesterwDouble(ertragsanteil.Bemessungsgrundlage, testerwErtragsanteilBemessungsgrundlage, yearIndex);
            }

            BesteuerungsanteilEinmalzahlungResultData besteuerungsanteil = einmalzahlung.Besteuerungsanteil;
            if (besteuerungsanteil != null)
            {
                MapToTesterwDouble(besteuerungsanteil.Bemessungsgrundlage, testerwBesteuerungsanteilBemessungsgrundlage, yearIndex);
                MapToTesterwDouble(besteuerungsanteil.SteuerpflichtigeEinnahmen, testerwBesteuerungsanteilSteuerpflichtigeEinnahmen, yearIndex);
            }

            // The tax-free part is mapped whenever the payment exists, even if both share results
            // are null.
            MapToTesterwDouble(einmalzahlung.SteuerfreierTeilDerRenteneinnahmen, testerwSteuerfreierTeilDerRenteneinnahmen, yearIndex);
        }
    }
}
