using Torderel.Framework.MicroKernel;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using System.Linq;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper:TesterwMapperBase
    {
        private void MapAbgeordnetenbezugObParamsEhegatte(int yearIndex)
        {
            var berechnungLohnsteuernachversorgungsbeginn = TesterwProvider.LONG_DVAR(1073, yearIndex);
            var laufendeGesamtBruttoBezuegeInklusiveVBezug = TesterwProvider.LONG_DVAR(854, yearIndex);
            var versorgungsbeginnEhegatte = TesterwProvider.INT_DVAR(316, yearIndex);
            var vBezugMonatJanuarBisNovemberEhe = TesterwProvider.LONG_DVAR(840, yearIndex);
            var vBezugMonatDezemberEhe = TesterwProvider.LONG_DVAR(1072, yearIndex);
            // A missing value for 1073 falls back to the January–November pension amount (840), so
            // the assessment basis is only null when both inputs are null.
            if (vBezugMonatJanuarBisNovemberEhe != null && berechnungLohnsteuernachversorgungsbeginn == null)
            {
                berechnungLohnsteuernachversorgungsbeginn = vBezugMonatJanuarBisNovemberEhe;
            }

            // Each StandardData is cloned so that changing ObjectId on this object leaves the
            // shared StandardParamsObject unchanged.
            var param = new AbgeordnetenbezugObParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Bemessungsgrundlage = (decimal?)berechnungLohnsteuernachversorgungsbeginn,
                LaufendeEinnahmeInklusiveVersorgungsbezug = (decimal?)laufendeGesamtBruttoBezuegeInklusiveVBezug,
                Versorgungsbeginn = (int?)versorgungsbeginnEhegatte,
                Versorgungsbezug = (decimal?)vBezugMonatJanuarBisNovemberEhe,
                VersorgungsbezugErsterMonat = (decimal?)vBezugMonatDezemberEhe
            };

            // check if param only contains default values
            param.StandardData.ObjectId = 1;
            // The default instance has no ObjectId of 1. Because the id is set before this
            // comparison, it takes part in the comparison.
            if (!MappingHelper.CheckParamIsEmpty(param, new AbgeordnetenbezugObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.AbgeordnetenbezugObParams", param);
            }

            var versorgungsbezugLetzterMonatEhegatte = TesterwProvider.INT_DVAR(317, yearIndex);
            param.ErsterMonatMitVersorgungsbezug = 1;
            param.LetzterMonatMitVersorgungsbezug = (int?)versorgungsbezugLetzterMonatEhegatte;
        }

        private void MapArbeitslohnObParams(int yearIndex)
        {
            // The arguments are positional input numbers, and their order must match the
            // MapArbeitslohn1 parameter list. The spouse variant passes its own numbers in the
            // same order.
            MapArbeitslohn1(yearIndex, 180, 973, 428, 295, 179, 971, 429, 430, 913, 972, 95, 251, 677, 681, 282, 260, 223, 59, 227, 925, 224, 60, 9, 237, 222, 225, 147, 296);
            // Several numbers here repeat those passed to MapArbeitslohn1 (95, 227, 925, 224, 60,
            // 222, 225, 147), so both calls read those shared inputs.
            MapArbeitslohn2(yearIndex, 976, 431, 298, 181, 974, 975, 95, 253, 680, 683, 227, 925, 224, 60, 222, 225, 147, 299);
        }

        private void MapArbeitslohnObParamsEhegatte(int yearIndex)
        {
            // Some numbers are shared with the taxpayer call (223, 59, 260), so both spouses read
            // the same inputs for those positions.
            MapArbeitslohn1(yearIndex, 606, 1064, 793, 311, 608, 1062, 794, 795, 1011, 1063, 102, 572, 578, 581, 302, 582, 223, 59, 261, 1021, 259, 62, 10, 250, 257, 260, 146, 312);
            MapArbeitslohn2(yearIndex, 1071, 796, 314, 607, 1069, 1070, 102, 573, 580, 583, 261, 1021, 259, 62, 257, 260, 146, 315);
        }

        private void MapArbeitslohnOhneSteuerabzugObParams(int yearIndex)
        {
            // Input 432 is the taxpayer's and 791 is the spouse's.
            MapArbeitslohnOhneSteuerabzug(yearIndex, 432);
        }

        private void MapArbeitslohnOhneSteuerabzugObParamsEhegatte(int yearIndex)
        {
            MapArbeitslohnOhneSteuerabzug(yearIndex, 791);
        }

        private void MapArbeitszimmerParams(int yearIndex)
        {
            // Input 905 is the taxpayer's work-room input and 1003 is the spouse's. The overload
            // is otherwise shared.
            MapArbeitszimmerParams(905, yearIndex);
        }

        private void MapArbeitszimmerParamsEhegatte(int yearIndex)
        {
            MapArbeitszimmerParams(1003, yearIndex);
        }

        private void MapAusserordentlicheEinkuenfteParams(int yearIndex)
        {
            var fuenfteelftelAbgabenordnung = TesterwProvider.LONG_DVAR(237, yearIndex);
            var besteuerteEntschaedigungenAbgabenordnung = TesterwProvider.LONG_DVAR(233, yearIndex);

            // Input 237 also appears in the taxpayer's MapArbeitslohn1 call, so the same value
            // feeds both mappings.
            var param = new AusserordentlicheEinkuenfteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                NachParagraph34Abs3ZuBesteuerndeGewinne = (decimal?)fuenfteelftelAbgabenordnung,
                NachParagraph34Abs1ZuBesteuerndeGewinne = (decimal?)besteuerteEntschaedigungenAbgabenordnung
            };
            // check if param only contains default values
            if (!MappingHelper.CheckParamIsEmpty(param, new AusserordentlicheEinkuenfteParams()))
            {
                // The taxpayer and the spouse variants add under the same key, so the dictionary
                // must accept several values per key.
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.AusserordentlicheEinkuenfteParams",
                    param);
            }
        }

        private void MapAusserordentlicheEinkuenfteParamsEhegatte(int yearIndex)
        {
            // Inputs 656 and 657 are the spouse's counterparts of 237 and 233.
            var nachParagraph34Absatz3 = TesterwProvider.LONG_DVAR(656, yearIndex);
            var nachParagraph34Absatz1 = TesterwProvider.LONG_DVAR(657, yearIndex);
            
            var param = new AusserordentlicheEinkuenfteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                NachParagraph34Abs3ZuBesteuerndeGewinne = (decimal?)nachParagraph34Absatz3,
                NachParagraph34Abs1ZuBesteuerndeGewinne = (decimal?)nachParagraph34Absatz1
            };
            // check if param only contains default values
            if (!MappingHelper.CheckParamIsEmpty(param, new AusserordentlicheEinkuenfteParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.AusserordentlicheEinkuenfteParams",
                    param);
            }
        }

        private void MapEntlastungsbetragAlleinerziehendeParams(int yearIndex)
        {
            // The single-parent relief is mapped only when flag 141 is exactly 1. Any other value,
            // including null, produces no parameter object.
            if (TesterwProvider.INT_DVAR(141, yearIndex) != 1)
            {
                return;
            }
            // Twelve inputs, one per month from January to December. The array order must match
            // the indexes read in MapEntlastungsbetragAlleinerziehendeParamsDetaillierteEingaben.
            var kinder = new[]
            {
              TesterwProvider.INT_DVAR(180, yearIndex),
              TesterwProvider.INT_DVAR(181, yearIndex),
              TesterwProvider.INT_DVAR(182, yearIndex),
              TesterwProvider.INT_DVAR(183, yearIndex),
              TesterwProvider.INT_DVAR(184, yearIndex),
              TesterwProvider.INT_DVAR(185, yearIndex),
              TesterwProvider.INT_DVAR(186, yearIndex),
              TesterwProvider.INT_DVAR(187, yearIndex),
              TesterwProvider.INT_DVAR(188, yearIndex),
              TesterwProvider.INT_DVAR(189, yearIndex),
              TesterwProvider.INT_DVAR(190, yearIndex),
              TesterwProvider.INT_DVAR(191, yearIndex)};

            // Any month-by-month child entry takes precedence. The single-count path below runs
            // only when all twelve monthly fields (180–191) are null.
            if (kinder.Any(k => k.HasValue))
            {
                MapEntlastungsbetragAlleinerziehendeParamsDetaillierteEingaben(kinder);
                return;
            }

            var anzahlKinder = GetAnzahlKinder(yearIndex);
            // With no children there is nothing to distribute over the months, so no parameter
            // object is added.
            if (anzahlKinder == 0)
            {
                return;
            }
            var monate = TesterwProvider.INT_DVAR(142, yearIndex);
            // A month count of zero means the relief applies in no month, so the flat distribution
            // is skipped.
            if (monate == 0)
            {
                return;
            }

            // Spreads the total child count over the number of months into a twelve-slot array.
            // The result goes through the same mapping as detailed entries.
            var werte = GetPauschaleKinderEntlastungsbetragAlleinerziehende(monate, anzahlKinder);
            MapEntlastungsbetragAlleinerziehendeParamsDetaillierteEingaben(werte);
        }

        /// <summary>
        /// Expects an array of at least twelve entries, January first. A null month becomes zero,
        /// so a month with no entry counts as zero children rather than as unset.
        /// </summary>
        private void MapEntlastungsbetragAlleinerziehendeParamsDetaillierteEingaben(short?[] kinder)
        {
            var param = new EntlastungsbetragAlleinerziehendeParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                AnzahlKinderJanuar = kinder[0] ?? 0,
                AnzahlKinderFebruar = kinder[1] ?? 0,
                AnzahlKinderMaerz = kinder[2] ?? 0,
                AnzahlKinderApril = kinder[3] ?? 0,
                AnzahlKinderMai = kinder[4] ?? 0,
                AnzahlKinderJuni = kinder[5] ?? 0,
                AnzahlKinderJuli = kinder[6] ?? 0,
                AnzahlKinderAugust = kinder[7] ?? 0,
                AnzahlKinderSeptember = kinder[8] ?? 0,
                AnzahlKinderOktober = kinder[9] ?? 0,
                AnzahlKinderNovember = kinder[10] ?? 0,
                AnzahlKinderDezember = kinder[11] ?? 0
            };

            // The helper compares against a fresh default instance, so an all-zero month set is
            // not added.
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary, "Torderel.Raltevan.TaxCalculation.EntlastungsbetragAlleinerziehendeParams", param, new EntlastungsbetragAlleinerziehendeParams());
        }

        private void MapFestzusetzendeEinkommensteuerParams(int yearIndex)
        {
            var auslaendischeSteuern = TesterwProvider.LONG_DVAR(242, yearIndex);
            var nachsteuer = TesterwProvider.LONG_DVAR(672, yearIndex);
            var stEnergiesteuerErmaessigung = TesterwProvider.LONG_DVAR(244, yearIndex);
            var handwerkerleistungen = TesterwProvider.LONG_DVAR(674, yearIndex);

            // Each null input stays null after the cast. A parameter object is added only if at
            // least one field differs from the default instance.
            var param = new FestzusetzendeEinkommensteuerParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                AnrechenbareAuslaendischeSteuern34cAbs1u6 = (decimal?)auslaendischeSteuern,
                Nachsteuer = (decimal?)nachsteuer,
                SonstigeSteuerermaessigung = (decimal?)stEnergiesteuerErmaessigung,
                Steuerermaessigung34f = (decimal?)handwerkerleistungen
            };

            // check if param only contains default values
            if (!MappingHelper.CheckParamIsEmpty(param, new FestzusetzendeEinkommensteuerParams()))
            {
                // Shares its key with the spouse variant, so both parameter objects can end up
                // under the same key.
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.FestzusetzendeEinkommensteuerParams",
                    param);
            }
        }

        private void MapFoerderungWohneigentumObParams(int yearIndex)
        {
            // Input 209 is the taxpayer's and 564 is the spouse's, passed to the shared overload.
            MapFoerderungWohneigentumObParams(209, yearIndex);
        }

        private void MapFoerderungWohneigentumObParamsEhegatte(int yearIndex)
        {
            MapFoerderungWohneigentumObParams(564, yearIndex);
        }

        private void MapFestzusetzendeEinkommensteuerParamsEhegatte(int yearIndex)
        {
            // The spouse's inputs for foreign taxes, Nachsteuer, other reductions and 34f
            // reductions. They map onto the same fields as the taxpayer's.
            var auslaendischeSteuern = TesterwProvider.LONG_DVAR(666, yearIndex);
            var nachsteuer = TesterwProvider.LONG_DVAR(881, yearIndex);
            var stEnergiesteuerErmaessigung = TesterwProvider.LONG_DVAR(570, yearIndex);
            var handwerkerleistungen = TesterwProvider.LONG_DVAR(675, yearIndex);
            
            var param = new FestzusetzendeEinkommensteuerParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                AnrechenbareAuslaendischeSteuern34cAbs1u6 = (decimal?)auslaendischeSteuern,
                Nachsteuer = (decimal?)nachsteuer,
                SonstigeSteuerermaessigung = (decimal?)stEnergiesteuerErmaessigung,
                Steuerermaessigung34f = (decimal?)handwerkerleistungen
            };

            // check if param only contains default values
            if (!MappingHelper.CheckParamIsEmpty(param, new FestzusetzendeEinkommensteuerParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.FestzusetzendeEinkommensteuerParams",
                    param);
            }
        }

        private void MapGewerbebetriebParams(int yearIndex)
        {
            // Input 397 is the taxpayer's and 758 is the spouse's.
            MapGewerbebetriebParams(yearIndex, 397);
        }

        private void MapGewerbebetriebParamsEhegatte(int yearIndex)
        {
            MapGewerbebetriebParams(yearIndex, 758);
        }

        private void MapGewerbebetriebObParams(int yearIndex)
        {
            // Each call maps one of five individual businesses, numbered 1 to 5. The third and
            // fourth arguments are not in ascending order for businesses 3 to 5, so keep the exact
            // pairs when editing.
            MapGewerbebetriebObParams(yearIndex, 1, StandardParamsObject, 357, 358, 375);
            MapGewerbebetriebObParams(yearIndex, 2, StandardParamsObject, 359, 360, 381);
            MapGewerbebetriebObParams(yearIndex, 3, StandardParamsObject, 362, 361, 386);
            MapGewerbebetriebObParams(yearIndex, 4, StandardParamsObject, 364, 363, 391);
            MapGewerbebetriebObParams(yearIndex, 5, StandardParamsObject, 368, 365, 396);

            // The totals below come from separate inputs and are not summed from the five business
            // calls.
            var steuerfreieTeileinkuenfte = TesterwProvider.LONG_DVAR(345, yearIndex);
            var gruppStGewerbeGesamt = TesterwProvider.LONG_DVAR(369, yearIndex);
            var messbetragGewerbeGesamt = TesterwProvider.LONG_DVAR(366, yearIndex);
            var gewerbesteuerGesamt = TesterwProvider.LONG_DVAR(370, yearIndex);
            var hoechstbetraegePar35Beteiligungen = TesterwProvider.LONG_DVAR(376, yearIndex);

            var param = new GewerbebetriebObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (decimal?)gruppStGewerbeGesamt,
                Messbetrag = (decimal?)messbetragGewerbeGesamt,
                Gewerbesteuer = (decimal?)gewerbesteuerGesamt,
                SteuerfreieTeileinkuenfte = (decimal?)steuerfreieTeileinkuenfte,
                EnthaltenerSonstigerGewinn34Abs2 = (decimal?)gruppStGewerbeGesamt,
                HoechstbetraegePar35AusBeteiligungen = (decimal?)hoechstbetraegePar35Beteiligungen
            };

            // Object id 6 marks the aggregate across all businesses, separate from the
            // per-business ids 1 to 5 used above.
            param.StandardData.ObjectId = 6;
            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                NameGewerbebetriebObParams,
                param,
                new GewerbebetriebObParams());
        }

        private void MapGewerbebetriebObParamsEhegatte(int yearIndex)
        {
            // These are the spouse's input numbers for the same five business slots used in
            // MapGewerbebetriebObParams.
            MapGewerbebetriebObParams(yearIndex, 1, StandardParamsObject, 736, 722, 734);
            MapGewerbebetriebObParams(yearIndex, 2, StandardParamsObject, 742, 723, 741);
            MapGewerbebetriebObParams(yearIndex, 3, StandardParamsObject, 749, 724, 747);
            MapGewerbebetriebObParams(yearIndex, 4, StandardParamsObject, 759, 725, 752);
            MapGewerbebetriebObParams(yearIndex, 5, StandardParamsObject, 760, 726, 757);

            var steuerfreieTeileinkuenfte = TesterwProvider.LONG_DVAR(721, yearIndex);
            var gruppStGewerbeGesamt = TesterwProvider.LONG_DVAR(761, yearIndex);
            var messbetragGewerbeGesamt = TesterwProvider.LONG_DVAR(727, yearIndex);
            var gewerbesteuerGesamt = TesterwProvider.LONG_DVAR(729, yearIndex);
            var hoechstbetraegePar35Beteiligungen = TesterwProvider.LONG_DVAR(735, yearIndex);

            var param = new GewerbebetriebObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (decimal?)gruppStGewerbeGesamt,
                Messbetrag = (decimal?)messbetragGewerbeGesamt,
                Gewerbesteuer = (decimal?)gewerbesteuerGesamt,
                SteuerfreieTeileinkuenfte = (decimal?)steuerfreieTeileinkuenfte,
                EnthaltenerSonstigerGewinn34Abs2 = (decimal?)gruppStGewerbeGesamt,
                HoechstbetraegePar35AusBeteiligungen = (decimal?)hoechstbetraegePar35Beteiligungen
            };

            // Object id 6 marks the spouse's aggregate, separate from the per-business ids 1 to 5.
            param.StandardData.ObjectId = 6;
            MappingHelper.AddParamsObjectToDictionary(
                SteuerberechnungsParamsDictionary,
                NameGewerbebetriebObParams,
                param,
                new GewerbebetriebObParams());
        }
    }
}
