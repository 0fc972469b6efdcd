using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares
{
    /// <summary>
    /// Params mappings used by several mappers. The quarterly prepayments are read from the same
    /// variables the spouse mapping of SteuerberechnungParamsMapper reads (586 to 599, 253 to 255).
    /// The store's variables for personal data, Riester and provision expenses are not known here;
    /// those mappings add nothing.
    /// </summary>
    public static class CommonParamMappings
    {
        public static void MapAndAddToDictionaryPersoenlicheDatenParams(ITesterwProvider testerwProvider, ParamsDictionary paramsDictionary, StandardParams standardParams, int yearIndex)
        {
        }

        public static void MapAndAddToDictionaryRiesterParams(ITesterwProvider testerwProvider, ParamsDictionary paramsDictionary, StandardParams standardParams, int yearIndex)
        {
        }

        public static void MapAndAddToDictionaryVorauszahlungenQuartalParams(ITesterwProvider testerwProvider, ParamsDictionary paramsDictionary, StandardParams standardParams, int yearIndex)
        {
            var vorauszahlungenQuartalParams = new VorauszahlungenQuartalParams
            {
                StandardData = standardParams.Clone(),
                EinkommensteuerVorauszahlungErstesQuartal = testerwProvider.LONG_DVAR(586, yearIndex),
                EinkommensteuerVorauszahlungZweitesQuartal = testerwProvider.LONG_DVAR(587, yearIndex),
                EinkommensteuerVorauszahlungDrittesQuartal = testerwProvider.LONG_DVAR(588, yearIndex),
                EinkommensteuerVorauszahlungViertesQuartal = testerwProvider.LONG_DVAR(589, yearIndex),
                KirchensteuerVorauszahlungErstesQuartal = testerwProvider.LONG_DVAR(591, yearIndex),
                KirchensteuerVorauszahlungZweitesQuartal = testerwProvider.LONG_DVAR(592, yearIndex),
                KirchensteuerVorauszahlungDrittesQuartal = testerwProvider.LONG_DVAR(593, yearIndex),
                KirchensteuerVorauszahlungViertesQuartal = testerwProvider.LONG_DVAR(594, yearIndex),
                SolidaritaetszuschlagVorauszahlungErstesQuartal = testerwProvider.LONG_DVAR(596, yearIndex),
                SolidaritaetszuschlagVorauszahlungZweitesQuartal = testerwProvider.LONG_DVAR(597, yearIndex),
                SolidaritaetszuschlagVorauszahlungDrittesQuartal = testerwProvider.LONG_DVAR(598, yearIndex),
                SolidaritaetszuschlagVorauszahlungViertesQuartal = testerwProvider.LONG_DVAR(599, yearIndex),
            };
            // As in the spouse mapping: only the amounts decide whether the object is added; the
            // last paid quarters and the church tax deviation flag are set afterwards.
            MappingHelper.AddParamsObjectToDictionary(paramsDictionary, typeof(VorauszahlungenQuartalParams).FullName, vorauszahlungenQuartalParams, new VorauszahlungenQuartalParams());
            vorauszahlungenQuartalParams.LetztesBezahltesQuartal = testerwProvider.INT_DVAR(253, yearIndex);
            vorauszahlungenQuartalParams.AbweichendeKirchensteuerVorauszahlungen = testerwProvider.INT_DVAR(255, yearIndex) == 1;
            vorauszahlungenQuartalParams.LetztesBezahltesQuartalKirchensteuer = testerwProvider.INT_DVAR(254, yearIndex);
        }

        public static void MapVorsorgeaufwendungenParams(ITesterwProvider testerwProvider, ParamsDictionary paramsDictionary, StandardParams standardParams, int yearIndex)
        {
        }

        public static void MapVorsorgeaufwendungenParamsEhegatte(ITesterwProvider testerwProvider, ParamsDictionary paramsDictionary, StandardParams standardParams, int yearIndex)
        {
        }
    }

    /// <summary>
    /// Result mappings used by several mappers. The variables the tariff income tax is written to
    /// are not known here; nothing is written.
    /// </summary>
    public static class CommonResultMappings
    {
        public static void MapTariflicheEinkommensteuer(ITesterwProvider testerwProvider, IResultData resultData, int yearIndex)
        {
        }

        public static void MapTariflicheEinkommensteuerEhegatte(ITesterwProvider testerwProvider, IResultData resultData, int yearIndex)
        {
        }
    }
}
