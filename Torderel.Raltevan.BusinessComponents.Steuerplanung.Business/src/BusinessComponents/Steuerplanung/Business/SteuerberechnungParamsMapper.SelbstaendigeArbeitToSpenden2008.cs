using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Builds the spouse's self-employed income objects for one year, with ObjectIds 1 to 6 in
        /// this order. Each object gets its own clone of StandardParamsObject, so setting ObjectId
        /// on one never changes the others or the template.
        /// </summary>
        private void MapSelbstaendigeArbeitObParamsEhegatte(int yearIndex)
        {
            // A stored figure is kept as null when absent and never turned into zero. This lets a
            // missing value stay apart from an entered 0.
            var gewinn = TesterwProvider.LONG_DVAR(769, yearIndex);
            var obParams = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (gewinn != null) ? (decimal?)gewinn.GetValueOrDefault() : (decimal?)null
            };
            // ObjectId tells the several SelbstaendigeArbeitObParams under the same dictionary key
            // apart. It has to be set after cloning, because the template carries its own id.
            obParams.StandardData.ObjectId = 1;
            // The key is the full type name of the parameter class. Every AddValue below follows
            // the same rule and keeps the key in step with the class that is added.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", obParams);

            gewinn = TesterwProvider.LONG_DVAR(778, yearIndex);
            obParams = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (gewinn != null) ? (decimal?)gewinn.GetValueOrDefault() : (decimal?)null
            };
            obParams.StandardData.ObjectId = 2;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", obParams);

            gewinn = TesterwProvider.LONG_DVAR(788, yearIndex);
            obParams = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (gewinn != null) ? (decimal?)gewinn.GetValueOrDefault() : (decimal?)null
            };
            obParams.StandardData.ObjectId = 3;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", obParams);

            gewinn = TesterwProvider.LONG_DVAR(789, yearIndex);
            obParams = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (gewinn != null) ? (decimal?)gewinn.GetValueOrDefault() : (decimal?)null
            };
            obParams.StandardData.ObjectId = 4;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", obParams);

            gewinn = TesterwProvider.LONG_DVAR(790, yearIndex);
            obParams = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (gewinn != null) ? (decimal?)gewinn.GetValueOrDefault() : (decimal?)null
            };
            obParams.StandardData.ObjectId = 5;
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", obParams);

            // Figure 764 feeds both Gewinn and EnthaltenerSonstigerGewinn34Abs2, so this profit
            // also counts in full as the contained other profit. Figure 763 feeds only
            // SteuerfreieTeileinkuenfte.
            var steuerfreieTeileinkuenfte = TesterwProvider.LONG_DVAR(763, yearIndex);
            var sonstigerGewinn34Abs2 = TesterwProvider.LONG_DVAR(764, yearIndex);
            obParams = new SelbstaendigeArbeitObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Gewinn = (sonstigerGewinn34Abs2 != null) ? (decimal?)sonstigerGewinn34Abs2.GetValueOrDefault() : (decimal?)null,
                SteuerfreieTeileinkuenfte = (steuerfreieTeileinkuenfte != null) ? (decimal?)steuerfreieTeileinkuenfte.GetValueOrDefault() : (decimal?)null,
                EnthaltenerSonstigerGewinn34Abs2 = (sonstigerGewinn34Abs2 != null) ? (decimal?)sonstigerGewinn34Abs2.GetValueOrDefault() : (decimal?)null
            };
            obParams.StandardData.ObjectId = 6;
            // Object 6 is the only self-employed entry tested against an empty template. Objects 1
            // to 5 above are always added, even when their stored figure is null.
            if (!MappingHelper.CheckParamIsEmpty(obParams, new SelbstaendigeArbeitObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", obParams);
            }
        }

        /// <summary>
        /// Maps the taxpayer's special expenses for one year into a single SonderausgabenObParams
        /// with ObjectId 1. Church tax, pensions, permanent burdens, vocational training and other
        /// special expenses each come from their own stored figure.
        /// </summary>
        private void MapSonderausgaben2002ObParams(int yearIndex)
        {
            var gezahlteKirchensteuer = TesterwProvider.LONG_DVAR(211, yearIndex);
            var weitereKirchensteuerzahlung = TesterwProvider.LONG_DVAR(216, yearIndex);
            var renten = TesterwProvider.LONG_DVAR(941, yearIndex);
            var dauerndeLasten = TesterwProvider.LONG_DVAR(942, yearIndex);
            var berufsausbildung = TesterwProvider.LONG_DVAR(944, yearIndex);
            var weitereSonderausgaben = TesterwProvider.LONG_DVAR(219, yearIndex);
            var parameterObject = new SonderausgabenObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SelbstermittelteGezahlteKirchensteuer = ((gezahlteKirchensteuer != null) ? (decimal?)gezahlteKirchensteuer.GetValueOrDefault() : (decimal?)null),
                WeitereKirchensteuerzahlung = ((weitereKirchensteuerzahlung != null) ? (decimal?)weitereKirchensteuerzahlung.GetValueOrDefault() : (decimal?)null),
                RentenSelbstErmittelt = ((renten != null) ? (decimal?)renten.GetValueOrDefault() : (decimal?)null),
                DauerndeLasten = ((dauerndeLasten != null) ? (decimal?)dauerndeLasten.GetValueOrDefault() : (decimal?)null),
                Berufsausbildung = ((berufsausbildung != null) ? (decimal?)berufsausbildung.GetValueOrDefault() : (decimal?)null),
                WeitereSonderausgaben = ((weitereSonderausgaben != null) ? (decimal?)weitereSonderausgaben.GetValueOrDefault() : (decimal?)null)
            };
            parameterObject.StandardData.ObjectId = 1;
            // The object is compared with a freshly built instance, which holds no StandardData
            // and no figures. Whether the cloned StandardData alone makes it count as non-empty
            // depends on CheckParamIsEmpty.
            if (!MappingHelper.CheckParamIsEmpty(parameterObject, new SonderausgabenObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SonderausgabenObParams", parameterObject);
            }
        }

        /// <summary>
        /// Same shape as the taxpayer's version, but every figure is read from the spouse's storage
        /// numbers. The ObjectId stays 1, because taxpayer and spouse are told apart outside this
        /// method.
        /// </summary>
        private void MapSonderausgaben2002ObParamsEhegatte(int yearIndex)
        {
            var gezahlteKirchensteuer = TesterwProvider.LONG_DVAR(565, yearIndex);
            var weitereKirchensteuerzahlung = TesterwProvider.LONG_DVAR(638, yearIndex);
            var renten = TesterwProvider.LONG_DVAR(1037, yearIndex);
            var dauerndeLasten = TesterwProvider.LONG_DVAR(1038, yearIndex);
            var berufsausbildung = TesterwProvider.LONG_DVAR(1040, yearIndex);
            var weitereSonderausgaben = TesterwProvider.LONG_DVAR(567, yearIndex);
            var parameterObject = new SonderausgabenObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SelbstermittelteGezahlteKirchensteuer = ((gezahlteKirchensteuer != null) ? (decimal?)gezahlteKirchensteuer.GetValueOrDefault() : (decimal?)null),
                WeitereKirchensteuerzahlung = ((weitereKirchensteuerzahlung != null) ? (decimal?)weitereKirchensteuerzahlung.GetValueOrDefault() : (decimal?)null),
                RentenSelbstErmittelt = ((renten != null) ? (decimal?)renten.GetValueOrDefault() : (decimal?)null),
                DauerndeLasten = ((dauerndeLasten != null) ? (decimal?)dauerndeLasten.GetValueOrDefault() : (decimal?)null),
                Berufsausbildung = ((berufsausbildung != null) ? (decimal?)berufsausbildung.GetValueOrDefault() : (decimal?)null),
                WeitereSonderausgaben = ((weitereSonderausgaben != null) ? (decimal?)weitereSonderausgaben.GetValueOrDefault() : (decimal?)null)
            };
            parameterObject.StandardData.ObjectId = 1;
            if (!MappingHelper.CheckParamIsEmpty(parameterObject, new SonderausgabenObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SonderausgabenObParams", parameterObject);
            }
        }

        /// <summary>
        /// Maintenance payments keep the ObjectId taken from the cloned template, since none is set
        /// here. Only one object of this kind is mapped per person.
        /// </summary>
        private void MapUnterhaltsleistungenParams(int yearIndex)
        {
            var unterhaltsleistungen = TesterwProvider.LONG_DVAR(943, yearIndex);
            var unterhaltsleistungenParams = new UnterhaltsleistungenParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SelbstermittelteUnterhaltsleistungen = ((unterhaltsleistungen != null) ? (decimal?)unterhaltsleistungen.GetValueOrDefault() : (decimal?)null)
            };
            if (!MappingHelper.CheckParamIsEmpty(unterhaltsleistungenParams, new UnterhaltsleistungenParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.UnterhaltsleistungenParams", unterhaltsleistungenParams);
            }
        }

        /// <summary>
        /// Spouse counterpart of MapUnterhaltsleistungenParams, which reads figure 1039 in place of
        /// 943.
        /// </summary>
        private void MapUnterhaltsleistungenParamsEhegatte(int yearIndex)
        {
            var unterhaltsleistungen = TesterwProvider.LONG_DVAR(1039, yearIndex);
            var unterhaltsleistungenParams = new UnterhaltsleistungenParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SelbstermittelteUnterhaltsleistungen = ((unterhaltsleistungen != null) ? (decimal?)unterhaltsleistungen.GetValueOrDefault() : (decimal?)null)
            };
            if (!MappingHelper.CheckParamIsEmpty(unterhaltsleistungenParams, new UnterhaltsleistungenParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.UnterhaltsleistungenParams", unterhaltsleistungenParams);
            }
        }

        /// <summary>
        /// Passes the taxpayer's storage numbers to the shared overload. Their order must match
        /// that overload's parameters, since it maps them by position.
        /// </summary>
        private void MapSonstigeEinkuenfteParams(int yearIndex)
        {
            MapSonstigeEinkuenfteParams(yearIndex, 519, 520, 535, 537);
        }

        private void MapSonstigeEinkuenfteParamsEhegatte(int yearIndex)
        {
            // The last two numbers are in falling order (857, 856), while the taxpayer's rise
            // (535, 537). The order still has to match the overload's parameter positions.
            MapSonstigeEinkuenfteParams(yearIndex, 841, 842, 857, 856);
        }

        /// <summary>
        /// Maps the taxpayer's donations for one year into one Spenden2008ObParams with ObjectId 1.
        /// The object is added only when at least one part differs from an empty instance.
        /// </summary>
        private void MapSpenden2008ObParams(int yearIndex)
        {
            var steuerbeguenstigterZweck = TesterwProvider.LONG_DVAR(953, yearIndex);
            var partei = TesterwProvider.LONG_DVAR(957, yearIndex);
            var waehlervereinigung = TesterwProvider.LONG_DVAR(958, yearIndex);
            var vermoegensstock = TesterwProvider.LONG_DVAR(959, yearIndex);
            var umsatz = TesterwProvider.LONG_DVAR(961, yearIndex);
            var lohn = TesterwProvider.LONG_DVAR(962, yearIndex);
            // The initializer is ordered by property, not by the order of the reads above. Figure
            // 953, read first, goes to SteuerbeguenstigterZweck, while 957 to 959 go to Partei,
            // Waehlervereinigung and Vermoegensstock.
            var parameterObject = new Spenden2008ObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Partei = ((partei != null) ? (decimal?)partei.GetValueOrDefault() : (decimal?)null),
                Waehlervereinigung = ((waehlervereinigung != null) ? (decimal?)waehlervereinigung.GetValueOrDefault() : (decimal?)null),
                Vermoegensstock = ((vermoegensstock != null) ? (decimal?)vermoegensstock.GetValueOrDefault() : (decimal?)null),
                SteuerbeguenstigterZweck = ((steuerbeguenstigterZweck != null) ? (decimal?)steuerbeguenstigterZweck.GetValueOrDefault() : (decimal?)null),
                Umsatz = ((umsatz != null) ? (decimal?)umsatz.GetValueOrDefault() : (decimal?)null),
                Lohn = ((lohn != null) ? (decimal?)lohn.GetValueOrDefault() : (decimal?)null)
            };
            parameterObject.StandardData.ObjectId = 1;
            if (!MappingHelper.CheckParamIsEmpty(parameterObject, new Spenden2008ObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Spenden2008ObParams", parameterObject);
            }
        }

        /// <summary>
        /// Spouse counterpart of MapSpenden2008ObParams, with each storage number moved into the
        /// spouse's range (953 becomes 1047, and so on).
        /// </summary>
        private void MapSpenden2008ObParamsEhegatte(int yearIndex)
        {
            var steuerbeguenstigterZweck = TesterwProvider.LONG_DVAR(1047, yearIndex);
            var partei = TesterwProvider.LONG_DVAR(1051, yearIndex);
            var waehlervereinigung = TesterwProvider.LONG_DVAR(1052, yearIndex);
            var vermoegensstock = TesterwProvider.LONG_DVAR(1053, yearIndex);
            var umsatz = TesterwProvider.LONG_DVAR(1055, yearIndex);
            var lohn = TesterwProvider.LONG_DVAR(1056, yearIndex);
            var parameterObject = new Spenden2008ObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Partei = ((partei != null) ? (decimal?)partei.GetValueOrDefault() : (decimal?)null),
                Waehlervereinigung = ((waehlervereinigung != null) ? (decimal?)waehlervereinigung.GetValueOrDefault() : (decimal?)null),
                Vermoegensstock = ((vermoegensstock != null) ? (decimal?)vermoegensstock.GetValueOrDefault() : (decimal?)null),
                SteuerbeguenstigterZweck = ((steuerbeguenstigterZweck != null) ? (decimal?)steuerbeguenstigterZweck.GetValueOrDefault() : (decimal?)null),
                Umsatz = ((umsatz != null) ? (decimal?)umsatz.GetValueOrDefault() : (decimal?)null),
                Lohn = ((lohn != null) ? (decimal?)lohn.GetValueOrDefault() : (decimal?)null)
            };
            parameterObject.StandardData.ObjectId = 1;
            if (!MappingHelper.CheckParamIsEmpty(parameterObject, new Spenden2008ObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Spenden2008ObParams", parameterObject);
            }
        }

        /// <summary>
        /// Unlike the other mappers, this one maps a bool with a donation carry-forward. A false
        /// flag with no carry-forward may well leave the object empty, and then it is not added.
        /// </summary>
        private void MapSpenden2008Params(int yearIndex)
        {
            // The request flag is true only when the stored value is exactly 2. Any other value,
            // including 0 or 1, leaves it false.
            var isAntragNachPar2Abs5bNr1Gestellt = TesterwProvider.INT_DVAR(297, yearIndex) == 2;
            var selbstermittelterSpendenvortrag = TesterwProvider.LONG_DVAR(963, yearIndex);
            var spenden2008Params = new Spenden2008Params
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                AntragNachPar2Abs5bNr1IstGestellt = isAntragNachPar2Abs5bNr1Gestellt,
                SelbstermittelterSpendenvortrag = ((selbstermittelterSpendenvortrag != null) ? (decimal?)selbstermittelterSpendenvortrag.GetValueOrDefault() : (decimal?)null)
            };
            if (!MappingHelper.CheckParamIsEmpty(spenden2008Params, new Spenden2008Params()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Spenden2008Params", spenden2008Params);
            }
        }
    }
}
