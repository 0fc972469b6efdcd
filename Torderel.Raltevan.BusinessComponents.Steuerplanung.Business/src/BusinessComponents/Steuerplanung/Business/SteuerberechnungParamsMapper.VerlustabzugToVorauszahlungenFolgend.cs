using System.Collections.Generic;

using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Builds up to three VeraeusserungsgewinnPar16SelbstaendigObParams entries, with ObjectId
        /// 1, 2 and 3, all under the same dictionary key. Each one is added only if it differs from
        /// a freshly constructed default instance.
        /// </summary>
        private void MapVeraeusserungsgewinnSelbstaendigObParamsEhegatte(int yearIndex)
        {
            // A null from the store stays null in the params object, so that field counts as unset
            // in the emptiness check.
            int? veraeusserungsgewinn = TesterwProvider.LONG_DVAR(860, yearIndex);
            int? veraeusserungsgewinnZweiJahreHpf = TesterwProvider.LONG_DVAR(864, yearIndex);
            int? ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(861, yearIndex);
            int? ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(865, yearIndex);

            bool iBesteuerungNachPar34Abs3Beantragt = TesterwProvider.INT_DVAR(278, yearIndex) == 1;

            // This value is read into a variable named veranlagungsform, but it fills
            // InAnspruchGenommeneRuecklagenNachPar6bOder6c, not an assessment-form field.
            int? veranlagungsform =
                TesterwProvider.LONG_DVAR(879, yearIndex);
            int? veranlagungsformZweiJahre =
                TesterwProvider.LONG_DVAR(880, yearIndex);

            // Plausi Definitionen-Parameter..

            #region "Plausi-Definitionen"

            var objectVeraeusserungsgewinnSelbst1VorjahrEhemann =
                new VeraeusserungsgewinnPar16SelbstaendigObParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    Veraeusserungsgewinn = veraeusserungsgewinn != null ? (decimal)veraeusserungsgewinn : (decimal?)null,
                    VeraeusserungsgewinnZweiJahre = veraeusserungsgewinnZweiJahreHpf != null ? (decimal)veraeusserungsgewinnZweiJahreHpf : (decimal?)null,
                    ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = ImVeraeusserungsgewinnEnthalteneTeileinkuenfte != null ? (decimal)ImVeraeusserungsgewinnEnthalteneTeileinkuenfte : (decimal?)null,
                    ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte = ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte != null ? (decimal)ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte : (decimal?)null,
                    InAnspruchGenommeneRuecklagenNachPar6bOder6c = veranlagungsform != null ? (decimal)veranlagungsform : (decimal?)null,
                    InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre = veranlagungsformZweiJahre != null ? (decimal)veranlagungsformZweiJahre : (decimal?)null
                };

            // Daten für Standard Param

            objectVeraeusserungsgewinnSelbst1VorjahrEhemann.StandardData.ObjectId = 1;

            // Nur Belegte Params werden übergeben

            if (MappingHelper.CheckParamIsEmpty(objectVeraeusserungsgewinnSelbst1VorjahrEhemann,
                new VeraeusserungsgewinnPar16SelbstaendigObParams()) == false)
            {
                // Entries 1, 2 and 3 all use the same type key, and only their ObjectId tells them
                // apart. Keep the ObjectIds distinct when adding another entry.
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams",
                    objectVeraeusserungsgewinnSelbst1VorjahrEhemann);
            }

            // This line and the next run after the emptiness check, so neither flag can make entry
            // 1 count as filled. Moving them above the check would let entry 1 be added when all
            // its amounts are null.
            objectVeraeusserungsgewinnSelbst1VorjahrEhemann.Freibetrag16Abs4Beantragt = true;

            objectVeraeusserungsgewinnSelbst1VorjahrEhemann.BesteuerungNachPar34Abs3Beantragt =
                iBesteuerungNachPar34Abs3Beantragt;

            // The value read here becomes ImVeraeusserungsgewinnEnthalteneTeileinkuenfte of entry
            // 2, not a two-year gain.
            int? veraeusserungsgewinnZweiJahre =
                TesterwProvider.LONG_DVAR(863, yearIndex);

            int? Veraeusserungsgewinn = TesterwProvider.LONG_DVAR(859, yearIndex);

            // The flags are set to false in the initializer, which is the same as the default
            // instance. So only the two amounts decide whether entry 2 is passed on.
            var objectVeraeusserungsgewinnSelbst2VorjahrenEhemann =
                new VeraeusserungsgewinnPar16SelbstaendigObParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    Freibetrag16Abs4Beantragt = false,
                    Veraeusserungsgewinn = Veraeusserungsgewinn != null ? (decimal)Veraeusserungsgewinn : (decimal?)null,
                    ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = veraeusserungsgewinnZweiJahre != null ? (decimal)veraeusserungsgewinnZweiJahre : (decimal?)null,
                    BesteuerungNachPar34Abs3Beantragt= false,
                };

            // Nur Belegte Params werden übergeben
            objectVeraeusserungsgewinnSelbst2VorjahrenEhemann.StandardData.ObjectId = 2;

            if (MappingHelper.CheckParamIsEmpty(objectVeraeusserungsgewinnSelbst2VorjahrenEhemann,
                    new VeraeusserungsgewinnPar16SelbstaendigObParams()) == false)
            {
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams",
                    objectVeraeusserungsgewinnSelbst2VorjahrenEhemann);
            }

            // Daten für Standard Param
            var veraeusserungsgewinnAdjusted =
                TesterwProvider.LONG_DVAR(659, yearIndex);

            // This value fills the partial-income field of entry 3.
            int? teileinkuenfteEhemann =
                TesterwProvider.LONG_DVAR(655, yearIndex);

            // Entry 3 is built without explicit flags, so its emptiness check compares the amounts
            // only.
            var objectVeraeusserungsgewinnSelbst1VorjahrEhefrau =
                new VeraeusserungsgewinnPar16SelbstaendigObParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    Veraeusserungsgewinn = veraeusserungsgewinnAdjusted != null ? (decimal)veraeusserungsgewinnAdjusted : (decimal?)null,
                    ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = teileinkuenfteEhemann != null ? (decimal)teileinkuenfteEhemann : (decimal?)null
                };

            // Daten für Standard Param

            objectVeraeusserungsgewinnSelbst1VorjahrEhefrau.StandardData.ObjectId = 3;

            // Nur Belegte Params werden übergeben
            if (MappingHelper.CheckParamIsEmpty(objectVeraeusserungsgewinnSelbst1VorjahrEhefrau,
                    new VeraeusserungsgewinnPar16SelbstaendigObParams()) == false)
            {
                SteuerberechnungsParamsDictionary.AddValue(
                    "Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams",
                    objectVeraeusserungsgewinnSelbst1VorjahrEhefrau);
            }

            // As with entry 1, these flags are set only after the emptiness check.
            objectVeraeusserungsgewinnSelbst1VorjahrEhefrau.Freibetrag16Abs4Beantragt = false;
            objectVeraeusserungsgewinnSelbst1VorjahrEhefrau.BesteuerungNachPar34Abs3Beantragt = true;

            #endregion //"Plausi-Definitionen";
        }

        /// <summary>
        /// Maps the taxpayer's loss carryforward and carryback into one VerlustabzugParams entry.
        /// </summary>
        private void MapVerlustabzugParams(int yearIndex)
        {
            // Verlust vortrag
            int? verlustVortragHpf = TesterwProvider.LONG_DVAR(229, yearIndex);

            // Verlust Rücktrag
            int? verlustRuecktragHpf;
            // The carryback value is taken from 650 first, then from 176, and is null if both are
            // missing.
            if (TesterwProvider.LONG_DVAR(650, yearIndex) != null)
            {
                verlustRuecktragHpf = TesterwProvider.LONG_DVAR(650, yearIndex);
            }
            else
            {
                if (TesterwProvider.LONG_DVAR(176, yearIndex) != null)
                {
                    verlustRuecktragHpf = TesterwProvider.LONG_DVAR(176, yearIndex);
                }
                else
                {
                    verlustRuecktragHpf = null;
                }
            }

            // Option Günstigerprüfung
            bool optionGuenstigerpruefung = (TesterwProvider.INT_DVAR(240, yearIndex).GetValueOrDefault() == 0 ||
                                             TesterwProvider.INT_DVAR(240, yearIndex).GetValueOrDefault() == 1);

            // Option Steuereinbehaltsprüfung
            bool optionSteuereinbehaltung = (TesterwProvider.INT_DVAR(241, yearIndex).GetValueOrDefault() == 0 ||
                                             TesterwProvider.INT_DVAR(241, yearIndex).GetValueOrDefault() == 1);
            // 1 turns on carryback optimisation, and 2 uses the self-determined carryback. Any
            // other value, including null, sets neither field.
            short? artVerlustVortrag = TesterwProvider.INT_DVAR(221, yearIndex);

            // When 650 holds a value, mode 2 is forced, whatever 221 says. This keeps the
            // carryback chosen from 650 from being ignored.
            if (TesterwProvider.LONG_DVAR(650, yearIndex) != null)
            {
                artVerlustVortrag = 2;
            }

            var objectVerlustVortragVorjahr =
                new VerlustabzugParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    SelbstermittelterVerlustvortrag = verlustVortragHpf != null ? (decimal)verlustVortragHpf : (decimal?)null,
                    GuenstigerpruefungWirdBeantragt = optionGuenstigerpruefung,
                    SteuereinbehaltspruefungWirdBeantragt = optionSteuereinbehaltung
                };

            // Only cases 1 and 2 are handled. Other values leave both carryback fields at their
            // defaults.
            switch (artVerlustVortrag)
            {
                case 1:
                    objectVerlustVortragVorjahr.OptimiereVerlustruecktrag = true;
                    break;

                case 2:
                    {
                        var verlustRuecktragHpf1 = verlustRuecktragHpf;
                        // In mode 2 a missing carryback is passed as 0, not null. This makes the
                        // field filled, so the entry passes the emptiness check even when every
                        // amount is null.
                        objectVerlustVortragVorjahr.SelbstermittelterVerlustruecktrag =
                            verlustRuecktragHpf1 != null ? (decimal?)verlustRuecktragHpf1 : (decimal?)0;
                        break;
                    }
            }

            // The option flags are normally true, because unset counts as 0. This comparison
            // therefore depends on how CheckParamIsEmpty treats boolean fields.
            if (MappingHelper.CheckParamIsEmpty(objectVerlustVortragVorjahr,
                    new VerlustabzugParams()) == false)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VerlustabzugParams",
                    objectVerlustVortragVorjahr);
            }
        }

        /// <summary>
        /// Does the same as MapVerlustabzugParams for the spouse, with its own store numbers for
        /// the amounts and options.
        /// </summary>
        private void MapVerlustabzugParamsEhegatte(int yearIndex)
        {
            // Verlust vortrag
            int? verlustVortragHpf = TesterwProvider.LONG_DVAR(569, yearIndex);

            // Verlust Rücktrag
            int? verlustRuecktragHpf;
            // The fallback order is the same as for the taxpayer: 662 first, then 603, otherwise
            // null.
            if (TesterwProvider.LONG_DVAR(662, yearIndex) != null)
            {
                verlustRuecktragHpf = TesterwProvider.LONG_DVAR(662, yearIndex);
            }
            else
            {
                if (TesterwProvider.LONG_DVAR(603, yearIndex) != null)
                {
                    verlustRuecktragHpf = TesterwProvider.LONG_DVAR(603, yearIndex);
                }
                else
                {
                    verlustRuecktragHpf = null;
                }
            }

            // Option Günstigerprüfung
            var optionGuenstigerpruefung = (ConversionHelper.ConvertVeranlagungsform(TesterwProvider.INT_DVAR(134, yearIndex).GetValueOrDefault())
                                            == Veranlagungsform.Gemeinsam)
                ? (TesterwProvider.INT_DVAR(270, yearIndex).GetValueOrDefault() == 0 || TesterwProvider.INT_DVAR(270, yearIndex).GetValueOrDefault() == 1)
                : (TesterwProvider.INT_DVAR(240, yearIndex).GetValueOrDefault() == 0 || TesterwProvider.INT_DVAR(240, yearIndex).GetValueOrDefault() == 1);

            // Option Steuereinbehaltsprüfung

            bool optionSteuereinbehaltung =
                TesterwProvider.INT_DVAR(271, yearIndex).GetValueOrDefault() == 0 || TesterwProvider.INT_DVAR(271, yearIndex).GetValueOrDefault() == 1;

            // The mode is read from 221, the same number as for the taxpayer, unless 662 forces
            // mode 2 below.
            short? artVerlustVortragEhemann =
                TesterwProvider.INT_DVAR(221, yearIndex);

            if (TesterwProvider.LONG_DVAR(662, yearIndex) != null)
            {
                artVerlustVortragEhemann = 2;
            }

            var objectVerlustVortragVorjahrEhemann =
                new VerlustabzugParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    SelbstermittelterVerlustvortrag = verlustVortragHpf != null ? (decimal)verlustVortragHpf : (decimal?)null,
                    GuenstigerpruefungWirdBeantragt = optionGuenstigerpruefung,
                    SteuereinbehaltspruefungWirdBeantragt = optionSteuereinbehaltung
                };

            switch (artVerlustVortragEhemann)
            {
                case 1:
                    objectVerlustVortragVorjahrEhemann.OptimiereVerlustruecktrag = true;
                    break;

                case 2:
                    {
                        // As for the taxpayer, a missing carryback in mode 2 becomes 0, so the
                        // entry is always passed on.
                        var verlustRuecktragHpf1 = verlustRuecktragHpf;
                        objectVerlustVortragVorjahrEhemann.SelbstermittelterVerlustruecktrag =
                            verlustRuecktragHpf1 != null ? (decimal?)verlustRuecktragHpf1 : (decimal?)0;
                        break;
                    }
            }

            // Nur Belegte Params werden übergeben
            if (MappingHelper.CheckParamIsEmpty(objectVerlustVortragVorjahrEhemann,
                    new VerlustabzugParams()) == false)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VerlustabzugParams",
                    objectVerlustVortragVorjahrEhemann);
            }
        }

        /// <summary>
        /// Maps ten numbered rental objects and then a remainder entry with ObjectId 11. Every call
        /// passes its own set of store numbers.
        /// </summary>
        private void MapVermietungVerpachtungObParams(int yearIndex)
        {
            // Each call passes the person, the object number, two person-specific numbers, four
            // numbers shared with the spouse calls, one more person-specific number, and the year.
            // The spouse calls swap the second and third arguments, for example 23 and 33.
            MapVermietungVerpachtungObParams(Person.Mann, 1, 23, 33, 475, 477, 476, 478, 336, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 2, 24, 34, 480, 482, 481, 483, 337, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 3, 25, 35, 485, 487, 486, 488, 338, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 4, 26, 36, 490, 492, 491, 493, 339, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 5, 27, 37, 495, 497, 496, 498, 340, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 6, 28, 38, 499, 501, 500, 502, 341, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 7, 29, 39, 503, 505, 504, 506, 342, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 8, 30, 40, 507, 509, 508, 510, 343, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 9, 31, 41, 511, 513, 512, 514, 344, yearIndex);
            MapVermietungVerpachtungObParams(Person.Mann, 10, 32, 42, 515, 517, 516, 518, 354, yearIndex);

            // Nicht beteiligte Grundbesitze

            int? uebherschussErklaerteVuv = TesterwProvider.LONG_DVAR(473, yearIndex);

            // Holds the surplus not assigned to the numbered objects. ObjectId 11 follows after
            // the numbered objects 1 to 10.
            var objectMapVermietungRestParams =
                new VermietungVerpachtungObParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    SelbstermittelterUeberschuss = uebherschussErklaerteVuv != null ? (decimal)uebherschussErklaerteVuv : (decimal?)null
                };

            // Daten für Standard Param

            objectMapVermietungRestParams.StandardData.ObjectId = 11;

            // Nur Belegte Params werden übergeben
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.VermietungVerpachtungObParams",
                objectMapVermietungRestParams);
        }

        /// <summary>
        /// Mirrors MapVermietungVerpachtungObParams for the spouse. The shared store numbers are
        /// the same, and the remainder surplus is read from 833.
        /// </summary>
        private void MapVermietungVerpachtungObParamsEhegatte(int yearIndex)
        {
            MapVermietungVerpachtungObParams(Person.Frau, 1, 33, 23, 475, 477, 476, 478, 356, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 2, 34, 24, 480, 482, 481, 483, 346, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 3, 35, 25, 485, 487, 486, 488, 347, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 4, 36, 26, 490, 492, 491, 493, 348, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 5, 37, 27, 495, 497, 496, 498, 349, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 6, 38, 28, 499, 501, 500, 502, 350, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 7, 39, 29, 503, 505, 504, 506, 351, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 8, 40, 30, 507, 509, 508, 510, 352, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 9, 41, 31, 511, 513, 512, 514, 353, yearIndex);
            MapVermietungVerpachtungObParams(Person.Frau, 10, 42, 32, 515, 517, 516, 518, 355, yearIndex);

            // Nicht beteiligte Grundbesitze
            int? uebherschussErklaerteVuv = TesterwProvider.LONG_DVAR(833, yearIndex);

            var objectMapVermietungRestParams =
                new VermietungVerpachtungObParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    SelbstermittelterUeberschuss = uebherschussErklaerteVuv != null ? (decimal)uebherschussErklaerteVuv : (decimal?)null
                };

            // Daten für Standard Param
            objectMapVermietungRestParams.StandardData.ObjectId = 11;

            // Nur Belegte Params werden übergeben
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.VermietungVerpachtungObParams",
                objectMapVermietungRestParams,
                new VermietungVerpachtungObParams());
        }

        /// <summary>
        /// Maps the taxpayer's options for advance payments in later years. The entry is always
        /// added, without an emptiness check.
        /// </summary>
        private void MapVorauszahlungenFolgendParams(int yearIndex)
        {
            // Only a stored 1 sets this option. Null or any other value gives false.
            bool optionLohnsteuerAnrechnung = TesterwProvider.INT_DVAR(94, yearIndex) == 1;

            bool optionLohnsteuerberechnungVerwenden = TesterwProvider.INT_DVAR(96, yearIndex) == 1;

            // For assessment periods up to 2004 the self-determined wage tax is always used,
            // whatever 96 holds.
            if (StandardParamsObject.Veranlagungszeitraum <= 2004)
            {
                optionLohnsteuerberechnungVerwenden = true;
            }

            short optGuenstigerpruefung2019 =
                TesterwProvider.INT_DVAR(243, yearIndex).GetValueOrDefault();

            bool optionGuenstigerpruefung =
                optGuenstigerpruefung2019 == 0 || optGuenstigerpruefung2019 == 1;

            short optSteuereinbehaltsprueufung2019 =
                TesterwProvider.INT_DVAR(242, yearIndex).GetValueOrDefault();

            bool optionSteuereinbehaltung =
                optSteuereinbehaltsprueufung2019 == 0 || optSteuereinbehaltsprueufung2019 == 1;

            // Daten für Standard Param

            var objectMapVorauszahlungenFolgendeJahre =
                new VorauszahlungenFolgendParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    VerlustvortragAusVorjahrBeruecksichtigen = optionLohnsteuerAnrechnung,
                    GuenstigerpruefungWirdBeantragt = optionGuenstigerpruefung,
                    SteuereinbehaltspruefungWirdBeantragt = optionSteuereinbehaltung,
                    SelbstermittelteLohnsteuerVerwenden =
                        optionLohnsteuerberechnungVerwenden
                };

            // Added without CheckParamIsEmpty, so this entry is passed on even when every option
            // is at its default.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VorauszahlungenFolgendParams",
                objectMapVorauszahlungenFolgendeJahre);
        }

        // Params VorauszahlungenFolgendeJahre für Ehemann
        private void MapVorauszahlungenFolgendParamsEhegatte(int yearIndex)
        {
            // The spouse variant fills the same VorauszahlungenFolgendParams. Note that here this
            // value ends up in SelbstermittelteLohnsteuerVerwenden.
            bool optionLohnsteuerAnrechnung =
                TesterwProvider.INT_DVAR(103, yearIndex) == 1;

            // As for the taxpayer, periods up to 2004 force true, here for the value that goes
            // into SelbstermittelteLohnsteuerVerwenden.
            if (StandardParamsObject.Veranlagungszeitraum <= 2004)
            {
                optionLohnsteuerAnrechnung = true;
            }

            bool optionLohnsteuerberechnungVerwenden;
            bool optionGuenstigerpruefung;

            // If 134 is unset, the value is read as 0 before conversion, so an unset form still
            // decides which branch is taken below.
            short? veranlagungsform =
                TesterwProvider.INT_DVAR(134, yearIndex);

            bool optionLohnsteuerberechnungVerwendenEhemann =
                TesterwProvider.INT_DVAR(94, yearIndex) == 1;

            bool optionLohnsteuerberechnungVerwendenEhefau =
                TesterwProvider.INT_DVAR(101, yearIndex) == 1;

            // Joint assessment takes the spouse's flag (101), and any other form takes the
            // taxpayer's (94). The result fills VerlustvortragAusVorjahrBeruecksichtigen.
            optionLohnsteuerberechnungVerwenden =
                ConversionHelper.ConvertVeranlagungsform(veranlagungsform.GetValueOrDefault())
                == Veranlagungsform.Gemeinsam
                    ? optionLohnsteuerberechnungVerwendenEhefau
                    : optionLohnsteuerberechnungVerwendenEhemann;

            short optGuenstigerpruefung2019Ehemann =
                TesterwProvider.INT_DVAR(243, yearIndex).GetValueOrDefault();

            bool optionGuenstigerpruefung2019Ehemann =
                optGuenstigerpruefung2019Ehemann == 0 ||
                optGuenstigerpruefung2019Ehemann == 1;

            short optGuenstigerpruefung2019Ehefrau =
                TesterwProvider.INT_DVAR(273, yearIndex).GetValueOrDefault();

            bool optionGuenstigerpruefung2019Ehefrau = optGuenstigerpruefung2019Ehefrau == 0
                                                       ||
                                                       optGuenstigerpruefung2019Ehefrau == 1;

            // The same selection by assessment form applies here: joint uses 273, and any other
            // form uses 243.
            optionGuenstigerpruefung =
                ConversionHelper.ConvertVeranlagungsform(veranlagungsform.GetValueOrDefault())
                == Veranlagungsform.Gemeinsam
                    ? optionGuenstigerpruefung2019Ehefrau
                    : optionGuenstigerpruefung2019Ehemann;

            // Steuereinbehaltsprüfung always comes from 272, whatever the assessment form.
            short optSteuereinbehaltsprueufung2019Ehefrau =
                TesterwProvider.INT_DVAR(272, yearIndex).GetValueOrDefault();

            bool optionSteuereinbehaltung2019Ehefrau =
                optSteuereinbehaltsprueufung2019Ehefrau == 0 ||
                optSteuereinbehaltsprueufung2019Ehefrau == 1;

            // Daten für Standard Param

            var objectMapVorauszahlungenFolgendeJahre =
                new VorauszahlungenFolgendParams
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    VerlustvortragAusVorjahrBeruecksichtigen =
                        optionLohnsteuerberechnungVerwenden,
                    GuenstigerpruefungWirdBeantragt = optionGuenstigerpruefung,
                    SteuereinbehaltspruefungWirdBeantragt = optionSteuereinbehaltung2019Ehefrau,
                    SelbstermittelteLohnsteuerVerwenden =
                        optionLohnsteuerAnrechnung
                };

            // Added without an emptiness check, like the taxpayer entry, and under the same type
            // key.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VorauszahlungenFolgendParams",
                objectMapVorauszahlungenFolgendeJahre);
        }
    }
}
