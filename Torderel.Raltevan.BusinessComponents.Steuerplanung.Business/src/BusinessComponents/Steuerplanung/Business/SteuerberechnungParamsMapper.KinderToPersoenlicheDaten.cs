using Torderel.Raltevan.Extension;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Maps the taxpayer's number of children, self-determined school fee and self-determined
        /// vocational training allowance for one planning year.
        /// </summary>
        private void MapKinderParams(int yearIndex)
        {
            var schulgeld = TesterwProvider.INT_DVAR(137, yearIndex);
            var schulgeldSelbst = TesterwProvider.LONG_DVAR(945, yearIndex);
            var sonderausgabenPauschbetrag = TesterwProvider.LONG_DVAR(950, yearIndex);
            var veranlagungsform = TesterwProvider.INT_DVAR(134, yearIndex);
            var veranlagungsformType =
                InternalShares.ConversionHelper.ConvertVeranlagungsform(veranlagungsform.GetValueOrDefault());
            // Under Einzelveranlagung the spouse's self-determined school fee (1041) and allowance
            // (1045) are added to the taxpayer's own values. MapKinderParamsEhegatte adds spouse
            // child data only under Zusammenveranlagung, so in that case these amounts are not
            // mapped separately.
            if (veranlagungsformType == Veranlagungsform.Einzelveranlagung)
            {
                var schulgeldSelbstZusammen = TesterwProvider.LONG_DVAR(1041, yearIndex);
                schulgeldSelbst = CalcFunctions.Add(schulgeldSelbst, schulgeldSelbstZusammen);
                var sonderausgabenPauschbetragZusammen = TesterwProvider.LONG_DVAR(1045, yearIndex);
                sonderausgabenPauschbetrag =
                    CalcFunctions.Add(sonderausgabenPauschbetrag, sonderausgabenPauschbetragZusammen);
            }

            // Null inputs stay null, so an unfilled field does not turn into zero.
            var kinderParams = new KinderParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                AnzahlKinder = schulgeld == null ? (int?) null : schulgeld,
                SchulgeldSelbstErmittelt = schulgeldSelbst == null ? (decimal?) null : schulgeldSelbst,
                SonderbedarfBerufsausbildungFreibetragSelbstErmittelt = sonderausgabenPauschbetrag == null
                    ? (decimal?) null
                    : sonderausgabenPauschbetrag
            };

            InternalShares.MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.KinderParams", kinderParams, new KinderParams());
        }

        /// <summary>
        /// Maps the spouse's child data for one planning year.
        /// </summary>
        private void MapKinderParamsEhegatte(int yearIndex)
        {
            var veranlagungsform = TesterwProvider.INT_DVAR(134, yearIndex);
            var veranlagungsformType =
                InternalShares.ConversionHelper.ConvertVeranlagungsform(veranlagungsform.GetValueOrDefault());
            // Spouse child data exists only for Zusammenveranlagung. For any other form, including
            // a missing value, nothing is added to the dictionary.
            if (veranlagungsformType != Veranlagungsform.Zusammenveranlagung)
                return;
            var schulgeld = TesterwProvider.INT_DVAR(138, yearIndex);
            var schulgeldSelbst = TesterwProvider.LONG_DVAR(1041, yearIndex);
            var sonderausgabenPauschbetrag = TesterwProvider.LONG_DVAR(1045, yearIndex);

            var kinderParams = new KinderParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                AnzahlKinder = schulgeld == null ? (int?) null : schulgeld,
                SchulgeldSelbstErmittelt = schulgeldSelbst == null ? (decimal?) null : schulgeldSelbst,
                SonderbedarfBerufsausbildungFreibetragSelbstErmittelt = sonderausgabenPauschbetrag == null
                    ? (decimal?) null
                    : sonderausgabenPauschbetrag
            };

            InternalShares.MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.KinderParams", kinderParams, new KinderParams());
        }

        /// <summary>
        /// Maps the taxpayer's church tax data: start and end of liability, correction of the
        /// assessment base, rates, cap and special church levy.
        /// </summary>
        private void MapKirchensteuerParams(int yearIndex)
        {
            // The stored value is shifted by one before conversion. A null stays null, because
            // lifted addition on a nullable long yields null.
            var beginn =
                (TesterwProvider.LONG_DVAR(207, yearIndex) + 1)
                .ToDate();
            var ende =
                (TesterwProvider.LONG_DVAR(206, yearIndex) + 1)
                .ToDate();
            var korrektur = TesterwProvider.LONG_DVAR(231, yearIndex);
            // Rates are rounded commercially to two decimals before they are compared with zero. A
            // stored 0.004 therefore becomes 0.00 and counts as no rate.
            var kirchensteuersatz = ((decimal?) TesterwProvider.FLOAT_DVAR(11, yearIndex))
                .Round(2, RaltevanMath.Rundung.Kaufmaennisch);
            var kappungssatz = ((decimal?) TesterwProvider.FLOAT_DVAR(13, yearIndex))
                .Round(2, RaltevanMath.Rundung.Kaufmaennisch);
            var besonderesKirchgeld = TesterwProvider.LONG_DVAR(210, yearIndex);

            var kirchensteuerParams = new KirchensteuerParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                KorrekturBemessungsgrundlage = korrektur == null ? (decimal?) null : korrektur,
                SelbstermitteltesBesonderesKirchgeld =
                    besonderesKirchgeld == null ? (decimal?) null : besonderesKirchgeld
            };

            // A positive rate sets the religion and the rate. A cap rate is passed on even when it
            // is zero, but the cap application flag is set only when the cap rate is positive.
            if (kirchensteuersatz != null && kirchensteuersatz > 0)
            {
                kirchensteuerParams.Religionsgemeinschaft = RoemischKatholisch;
                kirchensteuerParams.SelbstermittelterKirchensteuersatz = kirchensteuersatz;

                if (kappungssatz != null)
                {
                    kirchensteuerParams.SelbstermittelterKappungssatz = kappungssatz;
                    if (kappungssatz > 0)
                    {
                        kirchensteuerParams.AntragAufKappungGestellt = true;
                    }
                }
            }
            else
            {
                // Without a positive taxpayer rate, the rate from field 12 is used only under
                // Einzelveranlagung. In that case no religion is set.
                var veranlagungsform = TesterwProvider.INT_DVAR(134, yearIndex);

                var veranlagungsformType =
                    InternalShares.ConversionHelper.ConvertVeranlagungsform(veranlagungsform.GetValueOrDefault());
                var satz = ((decimal?) TesterwProvider.FLOAT_DVAR(12, yearIndex)).Round(2, RaltevanMath.Rundung.Kaufmaennisch);
                if (veranlagungsformType == Veranlagungsform.Einzelveranlagung)
                {
                    if (satz != null && satz > 0)
                    {
                        kirchensteuerParams.SelbstermittelterKirchensteuersatz = satz;
                    }
                }
            }

            kirchensteuerParams.BeginnKirchensteuerpflicht = beginn;

            var endDate = ende;
            if (endDate != null)
            {
                // The end of church tax liability is moved to the last day of its month. For
                // example, a date on the 10th becomes the 30th or 31st of that month.
                kirchensteuerParams.EndeKirchensteuerpflicht = endDate.Value.LastDayOfMonth();
            }

            // The parameters are added only when the check against a fresh instance reports them
            // as not empty.
            if (!InternalShares.MappingHelper.CheckParamIsEmpty(kirchensteuerParams, new KirchensteuerParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KirchensteuerParams", kirchensteuerParams);
            }
        }

        /// <summary>
        /// Maps the spouse's church tax data using the spouse's own fields for dates, correction,
        /// rate and cap.
        /// </summary>
        private void MapKirchensteuerParamsEhegatte(int yearIndex)
        {
            var beginn =
                (TesterwProvider.LONG_DVAR(633, yearIndex) + 1)
                .ToDate();
            var ende =
                (TesterwProvider.LONG_DVAR(632, yearIndex) + 1)
                .ToDate();
            var korrektur = TesterwProvider.LONG_DVAR(652, yearIndex);
            var kirchensteuersatz = ((decimal?) TesterwProvider.FLOAT_DVAR(12, yearIndex))
                .Round(2, RaltevanMath.Rundung.Kaufmaennisch);
            var kappungssatz = ((decimal?) TesterwProvider.FLOAT_DVAR(14, yearIndex))
                .Round(2, RaltevanMath.Rundung.Kaufmaennisch);
            var besonderesKirchgeld = TesterwProvider.LONG_DVAR(210, yearIndex);

            var kirchensteuerParams = new KirchensteuerParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                KorrekturBemessungsgrundlage = korrektur == null ? (decimal?) null : korrektur,
                SelbstermitteltesBesonderesKirchgeld =
                    besonderesKirchgeld == null ? (decimal?) null : besonderesKirchgeld
            };

            // A null or non-positive spouse rate leaves religion, rate and cap unset. Dates,
            // correction and special church levy are still mapped.
            if (kirchensteuersatz != null)
            {
                if (kirchensteuersatz > 0)
                {
                    // A value of 1 selects Evangelisch. Any other value, including null, selects
                    // RoemischKatholisch.
                    var religionsgemeinschaft =
                        TesterwProvider.INT_DVAR(226, yearIndex) == 1 ? Evangelisch : RoemischKatholisch;
                    kirchensteuerParams.Religionsgemeinschaft = religionsgemeinschaft;

                    kirchensteuerParams.SelbstermittelterKirchensteuersatz = kirchensteuersatz;

                    if (kappungssatz != null)
                    {
                        kirchensteuerParams.SelbstermittelterKappungssatz = kappungssatz;
                        if (kappungssatz > 0)
                        {
                            kirchensteuerParams.AntragAufKappungGestellt = true;
                        }
                    }
                }
            }

            kirchensteuerParams.BeginnKirchensteuerpflicht = beginn;

            var endDate = ende;
            if (endDate != null)
            {
                kirchensteuerParams.EndeKirchensteuerpflicht = endDate.Value.LastDayOfMonth();
            }

            if (!InternalShares.MappingHelper.CheckParamIsEmpty(kirchensteuerParams, new KirchensteuerParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KirchensteuerParams", kirchensteuerParams);
            }
        }


        /// <summary>
        /// The two numbers are the field numbers for the taxpayer's farming and forestry data.
        /// </summary>
        private void MapLandForstwirtschaftParams(int yearIndex)
        {
            MapLandForstwirtschaftParams(yearIndex, 335, 249);
        }

        /// <summary>
        /// The two numbers are the field numbers for the spouse's farming and forestry data.
        /// </summary>
        private void MapLandForstwirtschaftParamsEhegatte(int yearIndex)
        {
            MapLandForstwirtschaftParams(yearIndex, 719, 673);
        }

        /// <summary>
        /// Maps the taxpayer's profit from farming and forestry object 1.
        /// </summary>
        private void MapLandForstwirtschaftObParams(int yearIndex)
        {
            var forstobjekt1BetriebseinnahmenBisherNachdemAbzugLaufendeSonstigeAufwandsminderung =
                TesterwProvider.LONG_DVAR(328, yearIndex);

            var landForstwirtschaftObParams = new LandForstwirtschaftObParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Gewinn =
                    forstobjekt1BetriebseinnahmenBisherNachdemAbzugLaufendeSonstigeAufwandsminderung == null
                        ? (decimal?) null
                        : forstobjekt1BetriebseinnahmenBisherNachdemAbzugLaufendeSonstigeAufwandsminderung
            };

            // Objects of farming and forestry are numbered, and this mapping only fills object 1.
            landForstwirtschaftObParams.StandardData.ObjectId = 1;

            if (!InternalShares.MappingHelper.CheckParamIsEmpty(landForstwirtschaftObParams,
                new LandForstwirtschaftObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.LandForstwirtschaftObParams",
                    landForstwirtschaftObParams);
            }
        }

        /// <summary>
        /// Maps the spouse's profit from farming and forestry object 1 from field 720.
        /// </summary>
        private void MapLandForstwirtschaftObParamsEhegatte(int yearIndex)
        {
            var forstobjekt1BetriebseinnahmenBisherNachdemAbzugLaufendeSonstigeAufwandsminderung =
                TesterwProvider.LONG_DVAR(720, yearIndex);

            var landForstwirtschaftObParams = new LandForstwirtschaftObParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Gewinn =
                    forstobjekt1BetriebseinnahmenBisherNachdemAbzugLaufendeSonstigeAufwandsminderung == null
                        ? (decimal?) null
                        : forstobjekt1BetriebseinnahmenBisherNachdemAbzugLaufendeSonstigeAufwandsminderung
            };

            landForstwirtschaftObParams.StandardData.ObjectId = 1;

            if (!InternalShares.MappingHelper.CheckParamIsEmpty(landForstwirtschaftObParams,
                new LandForstwirtschaftObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.LandForstwirtschaftObParams",
                    landForstwirtschaftObParams);
            }
        }

        private void MapLeibrenteBasisversorgungObParams(int yearIndex)
        {
            // The arguments are the object number (1 to 5), then the field numbers for that
            // annuity object. Each call maps one object, so the field numbers in a row must stay
            // together.
            MapLeibrenteBasisversorgungObParams(1, 274, 182, 183, 71, 293, 275, 276, yearIndex);
            MapLeibrenteBasisversorgungObParams(2, 278, 184, 185, 72, 294, 279, 280, yearIndex);
            MapLeibrenteBasisversorgungObParams(3, 282, 186, 187, 73, 295, 283, 284, yearIndex);
            MapLeibrenteBasisversorgungObParams(4, 286, 188, 189, 74, 296, 287, 288, yearIndex);
            MapLeibrenteBasisversorgungObParams(5, 292, 190, 191, 75, 297, 289, 290, yearIndex);
        }


        /// <summary>
        /// Maps the spouse's five basic-provision annuity objects, one call per object, with the
        /// spouse's field numbers.
        /// </summary>
        private void MapLeibrenteBasisversorgungObParamsEhegatte(int yearIndex)
        {
            MapLeibrenteBasisversorgungObParams(1, 696, 609, 610, 76, 705, 685, 686, yearIndex);
            MapLeibrenteBasisversorgungObParams(2, 698, 611, 612, 77, 706, 687, 688, yearIndex);
            MapLeibrenteBasisversorgungObParams(3, 700, 613, 614, 78, 707, 689, 690, yearIndex);
            MapLeibrenteBasisversorgungObParams(4, 702, 615, 616, 79, 708, 691, 692, yearIndex);
            MapLeibrenteBasisversorgungObParams(5, 704, 617, 618, 80, 709, 693, 694, yearIndex);
        }

        private void MapLeibrenteSonstigeObParams(int yearIndex)
        {
            // The arguments are the object number (1 to 5), then the field numbers for that
            // annuity object.
            MapLeibrenteSonstigeObParams(1, 273, 192, 193, 15, yearIndex);
            MapLeibrenteSonstigeObParams(2, 277, 194, 195, 16, yearIndex);
            MapLeibrenteSonstigeObParams(3, 281, 196, 197, 17, yearIndex);
            MapLeibrenteSonstigeObParams(4, 285, 198, 199, 18, yearIndex);
            MapLeibrenteSonstigeObParams(5, 291, 200, 201, 19, yearIndex);
        }

        /// <summary>
        /// Maps the spouse's five other annuity objects, one call per object.
        /// </summary>
        private void MapLeibrenteSonstigeObParamsEhegatte(int yearIndex)
        {
            MapLeibrenteSonstigeObParams(1, 695, 619, 620, 49, yearIndex);
            MapLeibrenteSonstigeObParams(2, 697, 621, 622, 50, yearIndex);
            MapLeibrenteSonstigeObParams(3, 699, 623, 624, 51, yearIndex);
            MapLeibrenteSonstigeObParams(4, 701, 625, 626, 52, yearIndex);
            MapLeibrenteSonstigeObParams(5, 703, 627, 628, 53, yearIndex);
        }

        /// <summary>
        /// Field 536 holds the taxpayer's annuity income-related expenses.
        /// </summary>
        private void MapLeibrenteWerbungskostenObParams(int yearIndex)
        {
            MapLeibrenteWerbungskostenObParams(yearIndex, 536);
        }

        /// <summary>
        /// Field 855 holds the spouse's annuity income-related expenses.
        /// </summary>
        private void MapLeibrenteWerbungskostenObParamsEhegatte(int yearIndex)
        {
            MapLeibrenteWerbungskostenObParams(yearIndex, 855);
        }

        /// <summary>
        /// Maps the taxpayer's income from services for one planning year, together with the
        /// self-determined loss carryforward and carryback.
        /// </summary>
        private void MapLeistungenParams(int yearIndex)
        {
            var einnahmenWoZinsen = TesterwProvider.LONG_DVAR(528, yearIndex);
            var selbstErmittelterVerlustVortrag = TesterwProvider.LONG_DVAR(531, yearIndex);
            var selbstErmittelterVerlustVortragHerabgesetzt = TesterwProvider.LONG_DVAR(261, yearIndex);
            var selbstErmittelterVerlustRuecktrag = TesterwProvider.LONG_DVAR(174, 0);

            // The reduced loss carryforward (261) takes priority over the stored loss carryback
            // (174). The carryback is read at year index 0 whatever year is being mapped. If both
            // are null, the parameter stays null.
            decimal? selbstErmittelterVerlustRuecktragParameter = null;
            if (selbstErmittelterVerlustVortragHerabgesetzt != null)
            {
                selbstErmittelterVerlustRuecktragParameter = selbstErmittelterVerlustVortragHerabgesetzt == null
                    ? (decimal?) null
                    : (decimal) selbstErmittelterVerlustVortragHerabgesetzt;
            }
            else if (selbstErmittelterVerlustRuecktrag != null)
            {
                selbstErmittelterVerlustRuecktragParameter = selbstErmittelterVerlustRuecktrag == null
                    ? (decimal?) null
                    : (decimal) selbstErmittelterVerlustRuecktrag;
            }

            var leistungenParams = new LeistungenParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Einnahmen = einnahmenWoZinsen == null ? (decimal?) null : einnahmenWoZinsen,
                SelbstermittelterVerlustruecktrag = selbstErmittelterVerlustRuecktragParameter,
                SelbstermittelterVerlustvortrag = selbstErmittelterVerlustVortrag == null
                    ? (decimal?) null
                    : selbstErmittelterVerlustVortrag
            };

            InternalShares.MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                NameLeistungenParams, leistungenParams, new LeistungenParams());
        }

        /// <summary>
        /// Maps the spouse's income from services and loss offsets for one planning year.
        /// </summary>
        private void MapLeistungenParamsEhegatte(int yearIndex)
        {
            var einnahmenWoZinsen = TesterwProvider.LONG_DVAR(846, yearIndex);
            var selbstErmittelterVerlustVortrag = TesterwProvider.LONG_DVAR(852, yearIndex);
            var selbstErmittelterVerlustVortragHerabgesetzt = TesterwProvider.LONG_DVAR(584, yearIndex);
            var selbstErmittelterVerlustRuecktrag = TesterwProvider.LONG_DVAR(601, 0);

            decimal? selbstErmittelterVerlustRuecktragParameter = null;
            // Same priority as for the taxpayer: the reduced carryforward (584) comes before the
            // carryback (601), and the carryback is read at year index 0.
            if (selbstErmittelterVerlustVortragHerabgesetzt != null)
            {
                selbstErmittelterVerlustRuecktragParameter = selbstErmittelterVerlustVortragHerabgesetzt == null
                    ? (decimal?) null
                    : (decimal) selbstErmittelterVerlustVortragHerabgesetzt;
            }
            else if (selbstErmittelterVerlustRuecktrag != null)
            {
                selbstErmittelterVerlustRuecktragParameter = selbstErmittelterVerlustRuecktrag == null
                    ? (decimal?) null
                    : (decimal) selbstErmittelterVerlustRuecktrag;
            }

            var leistungenParams = new LeistungenParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Einnahmen = einnahmenWoZinsen == null ? (decimal?) null : einnahmenWoZinsen,
                SelbstermittelterVerlustruecktrag = selbstErmittelterVerlustRuecktragParameter,
                SelbstermittelterVerlustvortrag = selbstErmittelterVerlustVortrag == null
                    ? (decimal?) null
                    : selbstErmittelterVerlustVortrag,
            };

            InternalShares.MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                NameLeistungenParams, leistungenParams, new LeistungenParams());
        }

        /// <summary>
        /// Personal data does not depend on the planning year. The shared helper maps it and adds
        /// it to the dictionary.
        /// </summary>
        private void MapPersoenlicheDatenParams()
        {
            InternalShares.CommonParamMappings.MapAndAddToDictionaryPersoenlicheDatenParams(TesterwProvider,
                SteuerberechnungsParamsDictionary, StandardParamsObject, 0);
        }

        private void MapPersoenlicheDatenParamsEhegatte()
        {
            InternalShares.CommonParamMappings.MapAndAddToDictionaryPersoenlicheDatenParams(TesterwProvider,
                SteuerberechnungsParamsDictionary, StandardParamsObject, 0);
        }
    }
}
