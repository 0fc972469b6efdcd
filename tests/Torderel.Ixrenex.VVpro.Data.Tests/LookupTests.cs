/*
 * Checks the date-dependent country look-ups and the translation look-up of the DataManager. Two
 * entries for the invented code XA with different start dates are written, plus one translation.
 * Values are then asked for dates before, at and after those starts and for the unknown code XB,
 * which must give empty strings or null.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Data.Tests
{
    /// <summary>
    /// Country, currency and translation look-ups through the DataManager.
    /// </summary>
    public class LookupTests
    {
        [Fact]
        public void CountryCurrencyAndTranslation_AreLookedUpByCodeAndDate()
        {
            using (var program = new VVproProgram())
            {
                IDataManager dm = program.DataManager;
                WriteCountry(dm, "XA", new DateTime(1900, 1, 1), "XAF", "EX");
                // Entries from 1900-01-01 with XAF and from 2015-01-01 with XAE for the same code.
                WriteCountry(dm, "XA", new DateTime(2015, 1, 1), "XAE", "EX");

                var translation = dm.CreateInstance<IUebersetzung>();
                translation.Id = 9001;
                translation.IdCountryIsoCode = "XA";
                translation.Text = "Erstattungsantrag";
                dm.WriteUebersetzung(translation);

                // The currency valid on a date is the one of the latest entry not after it.
                Assert.Equal("XAE", dm.GetCountryCurrency("XA", new DateTime(2016, 3, 1)));
                // On the start date itself the newer entry applies. 2010-05-01 falls before it and
                // gets XAF; 1899-12-31 precedes both and gets an empty string.
                Assert.Equal("XAE", dm.GetCountryCurrency("XA", new DateTime(2015, 1, 1)));
                Assert.Equal("XAF", dm.GetCountryCurrency("XA", new DateTime(2010, 5, 1)));
                Assert.Equal(string.Empty, dm.GetCountryCurrency("XA", new DateTime(1899, 12, 31)));
                // An unknown code gives an empty string, not null.
                Assert.Equal(string.Empty, dm.GetCountryCurrency("XB", new DateTime(2016, 3, 1)));

                // The VAT id country code comes from the entry valid from 1 January 1900.
                Assert.Equal("EX", dm.GetIssuedByLaenderkuerzelFromCountryCode("XA"));
                Assert.Equal(string.Empty, dm.GetIssuedByLaenderkuerzelFromCountryCode("XB"));

                Assert.Equal("Erstattungsantrag", dm.ReadSingleUebersetzung(9001, "XA").Text);
                // The translation is keyed by id and country together; the same id under XB finds
                // nothing and returns null.
                Assert.Null(dm.ReadSingleUebersetzung(9001, "XB"));
            }
        }

        private static void WriteCountry(IDataManager dm, string code, DateTime validFrom, string currency, string vatCode)
        {
            var country = dm.CreateInstance<ICountry>();
            country.IdCountryIsoCode = code;
            country.GueltigAB = validFrom;
            country.Landeswaehrung = currency;
            country.CountryCodeForUstId = vatCode;
            dm.WriteCountry(country);
        }
    }
}
