using System;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Dataelements;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;

namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// The data element inventory of the application (<see cref="InventoryKeys.Main"/>): the choice
    /// lists the receipt and import screens read from it by violet key, and the
    /// value ranges the receipt check applies.
    /// <list type="bullet">
    /// <item>2 – all countries (ISO 3166 code, name), 5 – the EU member states (refund countries, DE included),</item>
    /// <item>3 – currencies (ISO 4217 code, name), 20 – languages (ISO 639-1 code, name),</item>
    /// <item>10003 – the kind of receipt (Sachverhalt), 10026 – a receipt's pro-rata rate (0 to 100 per cent).</item>
    /// </list>
    /// </summary>
    public class VVproProjectInventoryProvider : IProjectInventoryProvider
    {
        public const int CountryAll = 2;
        public const int Currency = 3;
        public const int CountryEU = 5;
        public const int LanguagesISO639 = 20;
        public const int Sachverhalt = 10003;
        public const int ProRataSatz = 10026;

        private static readonly string[,] EuMemberStates =
        {
            { "AT", "Österreich" }, { "BE", "Belgien" }, { "BG", "Bulgarien" }, { "CY", "Zypern" }, { "CZ", "Tschechien" },
            { "DE", "Deutschland" }, { "DK", "Dänemark" }, { "EE", "Estland" }, { "ES", "Spanien" }, { "FI", "Finnland" },
            { "FR", "Frankreich" }, { "GR", "Griechenland" }, { "HR", "Kroatien" }, { "HU", "Ungarn" }, { "IE", "Irland" },
            { "IT", "Italien" }, { "LT", "Litauen" }, { "LU", "Luxemburg" }, { "LV", "Lettland" }, { "MT", "Malta" },
            { "NL", "Niederlande" }, { "PL", "Polen" }, { "PT", "Portugal" }, { "RO", "Rumänien" }, { "SE", "Schweden" },
            { "SI", "Slowenien" }, { "SK", "Slowakei" },
        };

        /// <summary>Adds the data elements to the inventory.</summary>
        public void GetProjectInventoryData(IProjectInventory inventory)
        {
            inventory.Name = "EU-Vorsteuervergütung";
            // Countries and currencies as the runtime knows them (one region per country code);
            // the EU member states with their names of the EU list.
            var regions = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(c => { try { return new RegionInfo(c.Name); } catch (ArgumentException) { return null; } })
                .Where(r => r != null && r.TwoLetterISORegionName.Length == 2)
                .GroupBy(r => r.TwoLetterISORegionName).Select(g => g.First())
                .ToList();

            var countryEU = new SingleValueEnumerationDataelement(CountryEU, "LandEU");
            for (int i = 0; i < EuMemberStates.GetLength(0); i++)
            {
                countryEU.AddNewSingleValue(EuMemberStates[i, 0], EuMemberStates[i, 1]);
            }

            var countryAll = new SingleValueEnumerationDataelement(CountryAll, "Land");
            foreach (var region in regions.Where(r => !countryEU.ContainsSingleValue(r.TwoLetterISORegionName)))
            {
                countryAll.AddNewSingleValue(region.TwoLetterISORegionName, region.DisplayName);
            }

            foreach (var value in countryEU.SingleValues)
            {
                countryAll.AddNewSingleValue(value.InternalValue, value.MeaningValue);
            }

            var currency = new SingleValueEnumerationDataelement(Currency, "Waehrung");
            foreach (var region in regions.Where(r => r.ISOCurrencySymbol.Length == 3).GroupBy(r => r.ISOCurrencySymbol).Select(g => g.First()).OrderBy(r => r.ISOCurrencySymbol, StringComparer.Ordinal))
            {
                currency.AddNewSingleValue(region.ISOCurrencySymbol, region.CurrencyEnglishName);
            }

            var languages = new SingleValueEnumerationDataelement(LanguagesISO639, "SpracheISO639");
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures).Where(c => c.TwoLetterISOLanguageName.Length == 2).GroupBy(c => c.TwoLetterISOLanguageName).Select(g => g.First()).OrderBy(c => c.TwoLetterISOLanguageName, StringComparer.Ordinal))
            {
                languages.AddNewSingleValue(culture.TwoLetterISOLanguageName, culture.DisplayName);
            }

            var sachverhalt = new SingleValueEnumerationDataelement(Sachverhalt, "Sachverhalt");
            sachverhalt.AddNewSingleValue("Rechnung", "Rechnung");
            sachverhalt.AddNewSingleValue("Einfuhrdokument", "Einfuhrdokument");

            var proRataSatz = new RangeEnumerationDataelement(ProRataSatz, "ProRataSatz");
            proRataSatz.AddNewRange("0", "100");

            inventory.AddDataelement(countryAll);
            inventory.AddDataelement(currency);
            inventory.AddDataelement(countryEU);
            inventory.AddDataelement(languages);
            inventory.AddDataelement(sachverhalt);
            inventory.AddDataelement(proRataSatz);
        }
    }

    /// <summary>The VVpro plug-in adds its data element inventory to the data element manager when it is loaded.</summary>
    [Service(typeof(VVproProjectInventory), AddOnDemand = false)]
    public class VVproProjectInventory
    {
        [InjectionConstructor]
        public VVproProjectInventory([ServiceDependency] IDataelementManager dataelementManager)
        {
            if (!dataelementManager.ContainsProjectInventory(InventoryKeys.Main))
            {
                dataelementManager.AddNewProjectInventory(InventoryKeys.Main, typeof(VVproProjectInventoryProvider), null);
            }
        }
    }
}
