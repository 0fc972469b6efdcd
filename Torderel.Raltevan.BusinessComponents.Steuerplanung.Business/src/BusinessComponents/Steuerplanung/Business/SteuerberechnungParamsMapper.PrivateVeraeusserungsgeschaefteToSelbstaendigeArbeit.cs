using Torderel.Framework;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.LegacyInterfaces;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        private void MapPrivateVeraeusserungsgeschaefteParams(int yearIndex)
        {
            int? tempEinnahmen = TesterwProvider.LONG_DVAR(521, yearIndex);
            int? tempInDenEinnahmenEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(272, yearIndex);
            int? tempSelbstermittelterVerlustruecktrag = TesterwProvider.LONG_DVAR(524, yearIndex);
            int? tempSelbstermittelterVerlustvortrag = TesterwProvider.LONG_DVAR(262, yearIndex);
            // This value is always read at year index 0, whatever yearIndex is, so it serves as
            // the fallback for every planning year.
            int? tempSelbstermittelterVerlustvortragNormal = TesterwProvider.LONG_DVAR(175, 0);

            // The loss carryforward for the current year takes priority. The value stored under
            // year index 0 is used only when the current-year value is null. If both are null, the
            // total stays null.
            decimal? selbstermittelterVerlustvortragTotal = null;
            if (tempSelbstermittelterVerlustvortrag != null)
            {
                selbstermittelterVerlustvortragTotal = tempSelbstermittelterVerlustvortrag;
            }
            else if (tempSelbstermittelterVerlustvortragNormal != null)
            {
                selbstermittelterVerlustvortragTotal = tempSelbstermittelterVerlustvortragNormal;
            }

            // Each params object gets its own clone of the standard data, so values set on one
            // object do not reach the shared StandardParamsObject or its other clones.
            var tempret = new PrivateVeraeusserungsgeschaefteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Einnahmen = tempEinnahmen,
                InDenEinnahmenEnthalteneTeileinkuenfte = tempInDenEinnahmenEnthalteneTeileinkuenfte,
                SelbstermittelterVerlustruecktrag = tempSelbstermittelterVerlustruecktrag,
                SelbstermittelterVerlustvortrag = selbstermittelterVerlustvortragTotal
            };

            PrivateVeraeusserungsgeschaefteParams ret = tempret;

            // The empty instance is passed as the reference for an unfilled object, so the helper
            // can leave out results that carry no values.
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary, NamePrivateVeraeusserungsgeschaefteParams, ret, new PrivateVeraeusserungsgeschaefteParams());
        }

        private void MapPrivateVeraeusserungsgeschaefteParamsEhegatte(int yearIndex)
        {
            int? tempEinnahmen = TesterwProvider.LONG_DVAR(845, yearIndex);
            int? tempInDenEinnahmenEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(684, yearIndex);
            int? tempSelbstermittelterVerlustruecktrag = TesterwProvider.LONG_DVAR(849, yearIndex);
            int? tempSelbstermittelterVerlustvortrag = TesterwProvider.LONG_DVAR(585, yearIndex);
            // Always read at year index 0, so every planning year falls back to the same stored
            // spouse value.
            int? tempSelbstermittelterVerlustvortragNormal = TesterwProvider.LONG_DVAR(602, 0);

            // Same fallback as for the taxpayer. The spouse's current-year carryforward wins, and
            // the year-0 value applies only when that one is null.
            decimal? selbstermittelterVerlustvortragTotal = null;
            if (tempSelbstermittelterVerlustvortrag != null)
            {
                selbstermittelterVerlustvortragTotal = tempSelbstermittelterVerlustvortrag;
            }
            else if (tempSelbstermittelterVerlustvortragNormal != null)
            {
                selbstermittelterVerlustvortragTotal = tempSelbstermittelterVerlustvortragNormal;
            }

            var tempret = new PrivateVeraeusserungsgeschaefteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Einnahmen = tempEinnahmen,
                InDenEinnahmenEnthalteneTeileinkuenfte = tempInDenEinnahmenEnthalteneTeileinkuenfte,
                SelbstermittelterVerlustruecktrag = tempSelbstermittelterVerlustruecktrag,
                SelbstermittelterVerlustvortrag = selbstermittelterVerlustvortragTotal
            };

            PrivateVeraeusserungsgeschaefteParams ret = tempret;

            // This stores the spouse's result under the same name as the taxpayer's, so the shared
            // collection receives both under one key.
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary, NamePrivateVeraeusserungsgeschaefteParams, ret, new PrivateVeraeusserungsgeschaefteParams());
        }

        private void MapNichtselbstaendigeArbeitParams(int yearIndex)
        {
            // The nine numbers are the stored value ids for the taxpayer, in the parameter order
            // of the overload. The spouse variant passes its own ids in the same positions.
            MapNichtselbstaendigeArbeitParams(965, 966, 967, 968, 969, 916, 914, 915, 917, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitParamsEhegatte(int yearIndex)
        {
            MapNichtselbstaendigeArbeitParams(1060, 1061, 1065, 1066, 1067, 1014, 1012, 1013, 1015, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitWerbungskostenObParams(int yearIndex)
        {
            MapNichtselbstaendigeArbeitWerbungskostenObParams(902, 903, 904, 906, 907, 912, 909, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitWerbungskostenObParamsEhegatte(int yearIndex)
        {
            MapNichtselbstaendigeArbeitWerbungskostenObParams(1000, 1001, 1002, 1004, 1005, 1010, 1007, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitFahrtkostenParams(int yearIndex)
        {
            // Two separate objects are mapped here. The first call uses six value ids and the
            // second uses three, with each call adding its own entry.
            MapNichtselbstaendigeArbeitFahrtkostenObParams(283, 284, 286, 287, 285, 899, yearIndex);
            MapNichtselbstaendigeArbeitFahrtkostenParams(900, 901, 898, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitFahrtkostenParamsEhegatte(int yearIndex)
        {
            MapNichtselbstaendigeArbeitFahrtkostenObParams(303, 304, 306, 307, 305, 997, yearIndex);
            MapNichtselbstaendigeArbeitFahrtkostenParams(998, 999, 996, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitReisekostenObParams(int yearIndex)
        {
            MapNichtselbstaendigeArbeitReisekostenObParams(910, 908, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitReisekostenObParamsEhegatte(int yearIndex)
        {
            MapNichtselbstaendigeArbeitReisekostenObParams(1008, 1006, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParams(int yearIndex)
        {
            MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParams(911, yearIndex);
        }

        private void MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParamsEhegatte(int yearIndex)
        {
            MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParams(1009, yearIndex);
        }

        private void MapProgressionseinkuenfteParams(int yearIndex)
        {
            int? tempEinkommensteuerersatzleistungen = TesterwProvider.LONG_DVAR(964, yearIndex);
            int? tempSonstigeSteuerfreieAuslaendischeEinkuenfte = TesterwProvider.LONG_DVAR(970, yearIndex);

            // Both income values stay nullable, so a value that was never entered remains null
            // rather than zero. This keeps an unfilled object equal to the empty reference.
            var tempret = new ProgressionseinkuenfteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Einkommensteuerersatzleistungen = tempEinkommensteuerersatzleistungen,
                SonstigeSteuerfreieAuslaendischeEinkuenfte = tempSonstigeSteuerfreieAuslaendischeEinkuenfte
            };
            ProgressionseinkuenfteParams ret = tempret;

            // The object is added only when it differs from a default-constructed instance, so a
            // taxpayer without progression income adds nothing.
            if (!MappingHelper.CheckParamIsEmpty(ret, new ProgressionseinkuenfteParams()))
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ProgressionseinkuenfteParams", ret);
        }

        private void MapProgressionseinkuenfteParamsEhegatte(int yearIndex)
        {
            int? tempEinkommensteuerersatzleistungen = TesterwProvider.LONG_DVAR(1058, yearIndex);
            int? tempSonstigeSteuerfreieAuslaendischeEinkuenfte = TesterwProvider.LONG_DVAR(1068, yearIndex);

            var tempret = new ProgressionseinkuenfteParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Einkommensteuerersatzleistungen = tempEinkommensteuerersatzleistungen,
                SonstigeSteuerfreieAuslaendischeEinkuenfte = tempSonstigeSteuerfreieAuslaendischeEinkuenfte
            };
            ProgressionseinkuenfteParams ret = tempret;

            // The spouse's object is added under the same type-name key as the taxpayer's, and
            // only when it is not empty.
            if (!MappingHelper.CheckParamIsEmpty(ret, new ProgressionseinkuenfteParams()))
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ProgressionseinkuenfteParams", ret);
        }

        private void MapRahmendatenParams(int yearIndex)
        {
            // These two ids are the same for taxpayer and spouse. Only the middle ids and the last
            // id differ between the two calls.
            const int layoutNoHauptantragElsterRahmendaten = 145;
            const int kimUebermittelterAnsprechpartnerRahmendaten = 134;

            MapRahmendatenParams(yearIndex,
                layoutNoHauptantragElsterRahmendaten,
                106,
                107,
                kimUebermittelterAnsprechpartnerRahmendaten,
                148,
                1118);
        }

        private void MapRahmendatenParamsEhegatte(int yearIndex)
        {
            const int layoutNoHauptantragElsterRahmendaten = 145;
            const int kimUebermittelterAnsprechpartnerRahmendaten = 134;

            // The spouse call passes 147 and 148 in the positions where the taxpayer passes 106
            // and 107, and 1122 in place of 1118.
            MapRahmendatenParams(yearIndex,
                layoutNoHauptantragElsterRahmendaten,
                147,
                148,
                kimUebermittelterAnsprechpartnerRahmendaten,
                148,
                1122);
        }

        private void MapRiesterParams(int yearIndex)
        {
            CommonParamMappings.MapAndAddToDictionaryRiesterParams(TesterwProvider, SteuerberechnungsParamsDictionary, StandardParamsObject, yearIndex);
        }

        private void MapRiesterParamsEhegatte(int yearIndex)
        {
            // This call takes exactly the same arguments as the taxpayer call, so its result
            // depends only on yearIndex and the shared objects.
            CommonParamMappings.MapAndAddToDictionaryRiesterParams(TesterwProvider, SteuerberechnungsParamsDictionary, StandardParamsObject, yearIndex);
        }

        private void MapSelbstaendigeArbeitParams(int yearIndex)
        {
            // 427 is the only value id that differs from the spouse variant, which passes 787.
            MapSelbstaendigeArbeitParams(yearIndex, 427);
        }

        private void MapSelbstaendigeArbeitParamsEhegatte(int yearIndex)
        {
            MapSelbstaendigeArbeitParams(yearIndex, 787);
        }

        private void MapSelbstaendigeArbeitObParams(int yearIndex)
        {

            int? tempGewinn1 = TesterwProvider.LONG_DVAR(401, yearIndex);
            // Profits 1 to 5 come from value ids 401 to 405, one object each.
            var tempret1 = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = tempGewinn1
            };

            SelbstaendigeArbeitObParams ret1 = tempret1;
            // ObjectId tells the five profit objects apart under the one shared key. Setting it on
            // the clone leaves the template untouched.
            ret1.StandardData.ObjectId = 1;
            // Objects 1 to 5 are always added, even when their profit is null, so the collection
            // always holds these five entries.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", ret1);

            int? tempGewinn2 = TesterwProvider.LONG_DVAR(402, yearIndex);
            var tempret2 = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = tempGewinn2
            };

            SelbstaendigeArbeitObParams ret2 = tempret2;
            ret2.StandardData.ObjectId = 2;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", ret2);

            int? tempGewinn3 = TesterwProvider.LONG_DVAR(403, yearIndex);
            var tempret3 = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = tempGewinn3
            };

            SelbstaendigeArbeitObParams ret3 = tempret3;
            ret3.StandardData.ObjectId = 3;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", ret3);

            int? tempGewinn4 = TesterwProvider.LONG_DVAR(404, yearIndex);
            var tempret4 = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = tempGewinn4
            };

            SelbstaendigeArbeitObParams ret4 = tempret4;
            ret4.StandardData.ObjectId = 4;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", ret4);

            int? tempGewinn5 = TesterwProvider.LONG_DVAR(405, yearIndex);
            var tempret5 = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = tempGewinn5
            };

            SelbstaendigeArbeitObParams ret5 = tempret5;
            ret5.StandardData.ObjectId = 5;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", ret5);

            int? tempSteuerfreieTeileinkuenfte = TesterwProvider.LONG_DVAR(399, yearIndex);
            int? tempEnthaltenerSonstigerGewinn34Abs2 = TesterwProvider.LONG_DVAR(406, yearIndex);
            // Object 6 combines the partial-income exemption (id 399) with the value read from id
            // 406. That same value is used for both Gewinn and EnthaltenerSonstigerGewinn34Abs2.
            var tempret6 = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = tempEnthaltenerSonstigerGewinn34Abs2,
                SteuerfreieTeileinkuenfte = tempSteuerfreieTeileinkuenfte,
                EnthaltenerSonstigerGewinn34Abs2 = tempEnthaltenerSonstigerGewinn34Abs2
            };

            SelbstaendigeArbeitObParams ret6 = tempret6;
            ret6.StandardData.ObjectId = 6;
            SelbstaendigeArbeitObParams empty = new SelbstaendigeArbeitObParams();
            // Unlike objects 1 to 5, object 6 is added only when it differs from an empty
            // instance. Because ObjectId 6 was already set, the comparison includes that id.
            if (!MappingHelper.CheckParamIsEmpty(ret6, empty))
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", ret6);
        }
    }
}
