using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.TaxCalculation;
using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        private void MapKapitalertraegePrivatkontoObParamsEhegatte(int yearIndex)
        {
            long? kapitalertragsteuer = TesterwProvider.LONG_DVAR(820, yearIndex);
            long? kirchensteuer = TesterwProvider.LONG_DVAR(824, yearIndex);
            long? solidaritaetszuschlag = TesterwProvider.LONG_DVAR(823, yearIndex);
            long? anrechenbareAuslaendischeSteuer = TesterwProvider.LONG_DVAR(664, yearIndex);
            long? gewinnAusAktienveraeusserung = TesterwProvider.LONG_DVAR(829, yearIndex);
            long? kapitalertrag = TesterwProvider.LONG_DVAR(798, yearIndex);
            long? veraeusserungsgewinn = TesterwProvider.LONG_DVAR(797, yearIndex);
            long? verlustAusAktienveraeusserung = TesterwProvider.LONG_DVAR(799, yearIndex);
            long? verlustOhneAktienveraeusserung = TesterwProvider.LONG_DVAR(800, yearIndex);
            // The parameter object for the spouse's private-account capital income. The key
            // numbers differ from the taxpayer's set, but the object is stored under the same type
            // name.
            var kapitalertraegePrivatkonto2009ObParams = new KapitalertraegePrivatkonto2009ObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Kapitalertragsteuer = kapitalertragsteuer == null ? null : (decimal?)kapitalertragsteuer,
                Kirchensteuer = kirchensteuer == null ? null : (decimal?)kirchensteuer,
                Solidaritaetszuschlag = solidaritaetszuschlag == null ? null : (decimal?)solidaritaetszuschlag,
                AnrechenbareAuslaendischeSteuer = anrechenbareAuslaendischeSteuer == null ? null : (decimal?)anrechenbareAuslaendischeSteuer,
                GewinnAusAktienveraeusserung = gewinnAusAktienveraeusserung == null ? null : (decimal?)gewinnAusAktienveraeusserung,
                Kapitalertrag = kapitalertrag == null ? null : (decimal?)kapitalertrag,
                Veraeusserungsgewinn = veraeusserungsgewinn == null ? null : (decimal?)veraeusserungsgewinn,
                VerlustAusAktienveraeusserung = verlustAusAktienveraeusserung == null ? null : (decimal?)verlustAusAktienveraeusserung,
                VerlustOhneAktienveraeusserung = verlustOhneAktienveraeusserung == null ? null : (decimal?)verlustOhneAktienveraeusserung,
            };
            kapitalertraegePrivatkonto2009ObParams.StandardData.ObjectId = 1;

            // Read separately because it adjusts values already set in the object, not a field of
            // its own alone.
            var investmentfondsAltanteilBestandsgeschuetztAmtlTeilgewinn = TesterwProvider.LONG_DVAR(803, yearIndex); 
            if (investmentfondsAltanteilBestandsgeschuetztAmtlTeilgewinn != null)
            {
                // The official partial gain is taken out of the capital income here and carried in
                // a field of its own below. With 1000 capital income and 300 partial gain,
                // Kapitalertrag becomes 700. A negative value of -200 gives 1200.
                kapitalertraegePrivatkonto2009ObParams.Kapitalertrag 
                    = RaltevanMath.Subtract(kapitalertraegePrivatkonto2009ObParams.Kapitalertrag, (decimal?)investmentfondsAltanteilBestandsgeschuetztAmtlTeilgewinn);

                // The sign decides the target field, and both fields hold a non-negative amount. A
                // value of zero counts as a gain of 0.
                if (investmentfondsAltanteilBestandsgeschuetztAmtlTeilgewinn >= 0)
                {
                    kapitalertraegePrivatkonto2009ObParams.InvestmentfondsAltanteilBestandsgeschuetztGewinn = (decimal?)investmentfondsAltanteilBestandsgeschuetztAmtlTeilgewinn;
                }
                else
                {
                    // The loss is stored as a positive amount, so -200 becomes a loss of 200.
                    kapitalertraegePrivatkonto2009ObParams.InvestmentfondsAltanteilBestandsgeschuetztVerlust = (decimal?)-investmentfondsAltanteilBestandsgeschuetztAmtlTeilgewinn;
                }
            }

            // The object is compared with a freshly built default instance. It goes into the
            // dictionary only if some field differs, so a year with no values adds nothing.
            if (!MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                SteuerberechnungsParamsDictionary
                    .AddValue(typeof(KapitalertraegePrivatkonto2009ObParams).FullName, kapitalertraegePrivatkonto2009ObParams);
            }
        }

        /// <summary>
        /// Builds the parameters for capital income under the standard tariff for the taxpayer. The
        /// spouse variant below reads the same fields from other key numbers.
        /// </summary>
        private void MapKapitalertraegeTariflicheBesteuerungObParams(int yearIndex)
        {
            long? kapitalertragsteuer = TesterwProvider.LONG_DVAR(255, yearIndex);
            long? kirchensteuer = TesterwProvider.LONG_DVAR(259, yearIndex);
            long? lebensversicherungToRemove = TesterwProvider.LONG_DVAR(458, yearIndex);
            long? hinzurechnungsbetrag = TesterwProvider.LONG_DVAR(472, yearIndex);
            long? bezuegeKorrespondenzprinzip = TesterwProvider.LONG_DVAR(447, yearIndex);
            long? unternehmerischeBeteiligung = TesterwProvider.LONG_DVAR(467, yearIndex);
            long? werbungkostenUnternehmerischeBeteiligung = TesterwProvider.LONG_DVAR(468, yearIndex);
            long? sonstigeKapitalforderung = TesterwProvider.LONG_DVAR(459, yearIndex);
            long? werbungkostenSonstigeKapitalforderung = TesterwProvider.LONG_DVAR(465, yearIndex);
            var kapitalertraegeTariflicheBesteuerung2009ObParams = new KapitalertraegeTariflicheBesteuerung2009ObParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Kapitalertragsteuer = kapitalertragsteuer == null ? null : (decimal?)kapitalertragsteuer,
                Kirchensteuer = kirchensteuer == null ? null : (decimal?)kirchensteuer,
                LebensversicherungPar20Abs1Nr6S2 = lebensversicherungToRemove == null ? null : (decimal?)lebensversicherungToRemove,
                Hinzurechnungsbetrag = hinzurechnungsbetrag == null ? null : (decimal?)hinzurechnungsbetrag,
                UnternehmerischeBeteiligung = unternehmerischeBeteiligung == null ? null : (decimal?)unternehmerischeBeteiligung,
                WerbungkostenUnternehmerischeBeteiligung = werbungkostenUnternehmerischeBeteiligung == null ? null : (decimal?)werbungkostenUnternehmerischeBeteiligung,
                SonstigeKapitalforderung = sonstigeKapitalforderung == null ? null : (decimal?)sonstigeKapitalforderung,
                WerbungkostenSonstigeKapitalforderung = werbungkostenSonstigeKapitalforderung == null ? null : (decimal?)werbungkostenSonstigeKapitalforderung,
                BezuegeKorrespondenzprinzip = bezuegeKorrespondenzprinzip == null ? null : (decimal?)bezuegeKorrespondenzprinzip,
            };
            kapitalertraegeTariflicheBesteuerung2009ObParams.StandardData.ObjectId = 1;
            // The object is added only when at least one value differs from a default instance.
            if (!MappingHelper.CheckParamIsEmpty(kapitalertraegeTariflicheBesteuerung2009ObParams, new KapitalertraegeTariflicheBesteuerung2009ObParams()))
            {
                SteuerberechnungsParamsDictionary
                    .AddValue(typeof(KapitalertraegeTariflicheBesteuerung2009ObParams).FullName, kapitalertraegeTariflicheBesteuerung2009ObParams);
            }
        }

        /// <summary>
        /// Same layout as the taxpayer mapping, with the spouse's key numbers. The result is stored
        /// under the same type name.
        /// </summary>
        private void MapKapitalertraegeTariflicheBesteuerungObParamsEhegatte(int yearIndex)
        {
            long? kapitalertragsteuer = TesterwProvider.LONG_DVAR(575, yearIndex);
            long? kirchensteuer = TesterwProvider.LONG_DVAR(676, yearIndex);
            long? lebensversicherungToRemove = TesterwProvider.LONG_DVAR(821, yearIndex);
            long? hinzurechnungsbetrag = TesterwProvider.LONG_DVAR(832, yearIndex);
            long? bezuegeKorrespondenzprinzip = TesterwProvider.LONG_DVAR(810, yearIndex);
            long? unternehmerischeBeteiligung = TesterwProvider.LONG_DVAR(830, yearIndex);
            long? werbungkostenUnternehmerischeBeteiligung = TesterwProvider.LONG_DVAR(831, yearIndex);
            long? sonstigeKapitalforderung = TesterwProvider.LONG_DVAR(822, yearIndex);
            long? werbungkostenSonstigeKapitalforderung = TesterwProvider.LONG_DVAR(828, yearIndex);
            var kapitalertraegeTariflicheBesteuerung2009ObParams = new KapitalertraegeTariflicheBesteuerung2009ObParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Kapitalertragsteuer = kapitalertragsteuer == null ? null : (decimal?)kapitalertragsteuer,
                Kirchensteuer = kirchensteuer == null ? null : (decimal?)kirchensteuer,
                LebensversicherungPar20Abs1Nr6S2 = lebensversicherungToRemove == null ? null : (decimal?)lebensversicherungToRemove,
                Hinzurechnungsbetrag = hinzurechnungsbetrag == null ? null : (decimal?)hinzurechnungsbetrag,
                UnternehmerischeBeteiligung = unternehmerischeBeteiligung == null ? null : (decimal?)unternehmerischeBeteiligung,
                WerbungkostenUnternehmerischeBeteiligung = werbungkostenUnternehmerischeBeteiligung == null ? null : (decimal?)werbungkostenUnternehmerischeBeteiligung,
                SonstigeKapitalforderung = sonstigeKapitalforderung == null ? null : (decimal?)sonstigeKapitalforderung,
                WerbungkostenSonstigeKapitalforderung = werbungkostenSonstigeKapitalforderung == null ? null : (decimal?)werbungkostenSonstigeKapitalforderung,
                BezuegeKorrespondenzprinzip = bezuegeKorrespondenzprinzip == null ? null : (decimal?)bezuegeKorrespondenzprinzip,
            };
            kapitalertraegeTariflicheBesteuerung2009ObParams.StandardData.ObjectId = 1;
            if (!MappingHelper.CheckParamIsEmpty(kapitalertraegeTariflicheBesteuerung2009ObParams, new KapitalertraegeTariflicheBesteuerung2009ObParams()))
            {
                SteuerberechnungsParamsDictionary
                    .AddValue(typeof(KapitalertraegeTariflicheBesteuerung2009ObParams).FullName, kapitalertraegeTariflicheBesteuerung2009ObParams);
            }
        }

        /// <summary>
        /// Passes the key numbers of the 2006 child-care rules to the shared overload. The taxpayer
        /// and spouse sets share the child count, expenses and several other keys, and differ in
        /// the share key and the last three keys.
        /// </summary>
        private void MapKinderbetreuungskosten2006Params(int yearIndex)
        {
            MapKinderbetreuungskosten2006Params(yearIndex,81, 289, 291, 292, 290, 952, 954, 955, 293);
        }

        private void MapKinderbetreuungskosten2006ParamsEhegatte(int yearIndex)
        {
            MapKinderbetreuungskosten2006Params(yearIndex, 82, 289, 291, 292, 290, 952, 1048, 1049, 310);
        }

        /// <summary>
        /// Under the 2012 rules the child count, total expenses and single-parent flag are read
        /// from the same key numbers for taxpayer and spouse. Only the share, the costs and the
        /// self-determined costs come from the person's own keys.
        /// </summary>
        private void MapKinderbetreuungskosten2012Params(int yearIndex)
        {
            // The share is read as a double and turned into a decimal, with null kept as null.
            decimal? anteilAmHoechstbetrag = TesterwProvider.DOUBLE_DVAR(81, yearIndex) == null ? null : (decimal?)TesterwProvider.DOUBLE_DVAR(81, yearIndex);
            short? kinder = TesterwProvider.INT_DVAR(292, yearIndex);
            long? kosten = TesterwProvider.LONG_DVAR(956, yearIndex); // Betreuungskosten
            long? ausgaben = TesterwProvider.LONG_DVAR(952, yearIndex);
            long? eigenUebernommeneKosten = TesterwProvider.LONG_DVAR(955, yearIndex);
            // Only a value of exactly 1 counts as single parent. Null or any other number gives
            // false.
            bool alleinerziehend = TesterwProvider.INT_DVAR(294, yearIndex) == 1;

            var kinderbetreuungskosten2012Params = new Kinderbetreuungskosten2012Params
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                AnzahlKinder = kinder == null ? null : (int?)kinder,
                Betreuungskosten = kosten == null ? null : (decimal?)kosten,
                Gesamtaufwendungen = ausgaben == null ? null : (decimal?)ausgaben,
                SelbstermittelteBetreuungskosten = eigenUebernommeneKosten == null ? null : (decimal?)eigenUebernommeneKosten
            };
            if (!MappingHelper.CheckParamIsEmpty(kinderbetreuungskosten2012Params, new Kinderbetreuungskosten2012Params()))
            {
                SteuerberechnungsParamsDictionary
                    .AddValue(typeof(Kinderbetreuungskosten2012Params).FullName, kinderbetreuungskosten2012Params);
            }
            // These two values are set after the emptiness check. A share of the maximum amount or
            // the single-parent flag alone therefore never causes the object to be added.
            kinderbetreuungskosten2012Params.AnteilAmHoechstbetrag = anteilAmHoechstbetrag;
            kinderbetreuungskosten2012Params.BetreuungskostenWerdenHaelftigAbgezogen = alleinerziehend;
        }

        private void MapKinderbetreuungskosten2012ParamsEhegatte(int yearIndex)
        {
            // Same conversion as the taxpayer's share, read from the spouse's key.
            decimal? anteilAmHoechstbetrag = TesterwProvider.DOUBLE_DVAR(82, yearIndex) == null ? null : (decimal?)TesterwProvider.DOUBLE_DVAR(82, yearIndex);
            short? kinder = TesterwProvider.INT_DVAR(292, yearIndex);
            long? kosten = TesterwProvider.LONG_DVAR(1050, yearIndex); // Betreuungskosten
            long? ausgaben = TesterwProvider.LONG_DVAR(952, yearIndex);
            long? eigenUebernommeneKosten = TesterwProvider.LONG_DVAR(1049, yearIndex);
            bool alleinerziehend = TesterwProvider.INT_DVAR(294, yearIndex) == 1;

            // The share is set here and again after the emptiness check, so unlike the taxpayer
            // variant it does take part in that check.
            var kinderbetreuungskosten2012Params = new Kinderbetreuungskosten2012Params
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                AnzahlKinder = kinder == null ? null : (int?)kinder,
                AnteilAmHoechstbetrag = anteilAmHoechstbetrag,
                Betreuungskosten = kosten == null ? null : (decimal?)kosten,
                Gesamtaufwendungen = ausgaben == null ? null : (decimal?)ausgaben,
                SelbstermittelteBetreuungskosten = eigenUebernommeneKosten == null ? null : (decimal?)eigenUebernommeneKosten
            };
            if (!MappingHelper.CheckParamIsEmpty(kinderbetreuungskosten2012Params, new Kinderbetreuungskosten2012Params()))
            {
                SteuerberechnungsParamsDictionary
                    .AddValue(typeof(Kinderbetreuungskosten2012Params).FullName, kinderbetreuungskosten2012Params);
            }
            kinderbetreuungskosten2012Params.AnteilAmHoechstbetrag = anteilAmHoechstbetrag;
            kinderbetreuungskosten2012Params.BetreuungskostenWerdenHaelftigAbgezogen = alleinerziehend;
        }

        /// <summary>
        /// Maps up to twelve children. Each call passes the child's position and four key numbers
        /// that belong to that child.
        /// </summary>
        private void MapKinderObParams(int yearIndex)
        {
            // The four key numbers rise by one per child, so for child 1 and child 2 every number
            // differs by exactly one.
            MapKinderObParams(1, 164, 152, 123, 111, yearIndex);
            MapKinderObParams(2, 165, 153, 124, 112, yearIndex);
            MapKinderObParams(3, 166, 154, 125, 113, yearIndex);
            MapKinderObParams(4, 167, 155, 126, 114, yearIndex);
            MapKinderObParams(5, 168, 156, 127, 115, yearIndex);
            MapKinderObParams(6, 169, 157, 128, 116, yearIndex);
            MapKinderObParams(7, 170, 158, 129, 117, yearIndex);
            MapKinderObParams(8, 171, 159, 130, 118, yearIndex);
            MapKinderObParams(9, 172, 160, 131, 119, yearIndex);
            MapKinderObParams(10, 173, 161, 132, 120, yearIndex);
            MapKinderObParams(11, 174, 162, 133, 121, yearIndex);
            MapKinderObParams(12, 175, 163, 134, 122, yearIndex);
        }

        private void MapKinderObParamsEhegatte(int yearIndex)
        {
            // Spouse children are mapped only for joint assessment. A missing assessment value is
            // read as 0 and converted like any other value.
            if (ConversionHelper.ConvertVeranlagungsform(TesterwProvider.INT_DVAR(134, yearIndex).GetValueOrDefault()) != Veranlagungsform.Zusammenveranlagung) 
                return;
            // The spouse's children use their own block of key numbers, following the same pattern
            // of one step per child.
            MapKinderObParams(1, 205, 193, 161, 149, yearIndex);
            MapKinderObParams(2, 206, 194, 162, 150, yearIndex);
            MapKinderObParams(3, 207, 195, 163, 151, yearIndex);
            MapKinderObParams(4, 208, 196, 164, 152, yearIndex);
            MapKinderObParams(5, 209, 197, 165, 153, yearIndex);
            MapKinderObParams(6, 210, 198, 166, 154, yearIndex);
            MapKinderObParams(7, 211, 199, 167, 155, yearIndex);
            MapKinderObParams(8, 212, 200, 168, 156, yearIndex);
            MapKinderObParams(9, 213, 201, 169, 157, yearIndex);
            MapKinderObParams(10, 214, 202, 170, 158, yearIndex);
            MapKinderObParams(11, 215, 203, 171, 159, yearIndex);
            MapKinderObParams(12, 216, 204, 172, 160, yearIndex);
        }
    }
}
