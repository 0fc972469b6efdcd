/*
 * Drives the currency business services that the shell fixture's root service container hands out:
 * the currency manager, the calculator and the exchange-rate service. Before reading anything,
 * each table-based test calls CurrencyTableFile.UseFresh, which sets DVEUFW_DATAFILE to a new file
 * that holds the built-in currency list plus the rate rows given for that test. All tests sit in
 * the "CurrencyTable" collection, so xUnit runs them one after another and shares one ShellFixture
 * among them. The culture test uses only the parameter object and sets the thread culture back in
 * a finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Torderel.Eufw.Interface;
using Torderel.Eufw.Interface.Business;
using Torderel.Eufw.Interface.DataTypes;
using Xunit;

namespace Torderel.Eufw.Tests
{
    /// <summary>The business services (the shell's plug-in services) over the currency table (the DVEuFw stand-ins).</summary>
    [Collection("CurrencyTable")]
    public class BusinessTests
    {
        /// <summary>
        /// xUnit passes in the collection's single ShellFixture instance, so every test here uses
        /// the same service container.
        /// </summary>
        private readonly ShellFixture shell;

        public BusinessTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void CurrencyManagerListsCurrenciesGivesOneCurrencysInfoAndTheEuroRateForADate()
        {
            // No rate rows are given, so the file holds only the built-in currency data that the
            // components create on first use.
            CurrencyTableFile.UseFresh();
            var manager = shell.Root.Services.Get<ICurrencyManager>();

            var active = manager.GetAllCurrencyKeys(new CurrencyFilter(CurrencyFilterProperties.Aktiv, CurrencyInfoProperties.WKI_IsoKey, false));
            Assert.Contains("EUR", active);
            Assert.Contains("USD", active);
            Assert.DoesNotContain("DEM", active);
            // With the last argument set to true, every currency returned has to be a euro-area
            // one, as the next assert requires.
            var ewu = manager.GetAllCurrencyInfos(new CurrencyFilter(CurrencyFilterProperties.Alle, CurrencyInfoProperties.WKI_IsoKey, true));
            Assert.True(ewu.All(c => c.EWU));
            Assert.Contains(ewu, c => c.IsoKey == "DEM");

            CurrencyInfo dem = manager.GetCurrencyInfo("DEM");
            Assert.Equal("Deutsche Mark", dem.Name);
            Assert.True(dem.EWU);
            Assert.Equal(new DateTime(1999, 1, 1), dem.EWUSince);
            Assert.Equal(",", dem.Separator);
            // Only the properties named in the mask are filled: the name and the number of
            // decimals; IsoKey was not requested and stays null.
            CurrencyInfo some = manager.GetCurrencyInfo("USD", CurrencyInfoProperties.WKI_Name | CurrencyInfoProperties.WKI_Nachkomma);
            Assert.Equal("US-Dollar", some.Name);
            Assert.Equal(2, some.Nachkomma);
            Assert.Null(some.IsoKey);

            // DEM has a fixed rate of 1.95583 per euro from 1999 on; asking for a date before a
            // currency joined gives 0 rather than an error.
            Assert.Equal(1.955830m, manager.GetCurrencyEwuExchange("DEM", new DateTime(2005, 3, 1)));
            // Greece joined in 2001, so in 2000 there is no fixed rate yet
            Assert.Equal(0m, manager.GetCurrencyEwuExchange("GRD", new DateTime(2000, 6, 1)));
            Assert.Equal(340.75m, manager.GetCurrencyEwuExchange("GRD", new DateTime(2001, 6, 1)));
        }

        [Fact]
        public void CalculatorConvertsWithRateQuotationAndRoundingAndChecksTheEuroZone()
        {
            // Two USD rates are stored: 1.25 from 2024 with no end date, and 1.6 valid only
            // through the end of 2023.
            CurrencyTableFile.UseFresh(CurrencyTableFile.Rate(1, "EUR", "USD", "2024-01-01", 1.25), CurrencyTableFile.Rate(2, "EUR", "USD", "2023-01-01", 1.6, to: "2023-12-31"));
            var calculator = shell.Root.Services.Get<ICurrencyCalculatorService>();

            // 100 USD into EUR with 1.25 USD per EUR (indirect quotation): 80 EUR
            var indirect = new CurrencyCalculatorServiceParams(100m, "USD", "EUR", 1.25m) { Quotation = EufwEnums.Quotation.IndirectQuotation };
            Assert.Equal(80m, calculator.CurrencyCalculate(indirect).Result);
            // direct quotation: 1 USD costs 1.25 EUR
            var direct = new CurrencyCalculatorServiceParams(100m, "USD", "EUR", 1.25m) { Quotation = EufwEnums.Quotation.DirectQuotation };
            Assert.Equal(125m, calculator.CurrencyCalculate(direct).Result);
            // rounding: 10 / 3 = 3.333.. -> 3.33 commercial, 3.34 up
            var third = new CurrencyCalculatorServiceParams(10m, "USD", "EUR", 3m) { Quotation = EufwEnums.Quotation.IndirectQuotation };
            Assert.Equal(3.33m, calculator.CurrencyCalculate(third).Result);
            // The same parameter object is reused, so only the rounding differs from the call
            // before: 3.333… goes up to 3.34.
            third.RoundingMode = EufwEnums.RoundingMode.Ceiling;
            Assert.Equal(3.34m, calculator.CurrencyCalculate(third).Result);
            // without a rate the stored rate of the requested day applies: 100 USD at 1.6 USD per EUR in 2023
            Assert.Equal(62.5m, calculator.CurrencyCalculate(new CurrencyCalculatorServiceParams(100m, "USD", "EUR", 0m) { Date = new DateTime(2023, 6, 1) }).Result);
            // between euro-area currencies the fixed rates apply, over the euro amount rounded to 3 decimals: 100 DEM -> 51.129 EUR -> 335.38 FRF
            var fixedRates = new CurrencyCalculatorServiceParams(100m, "DEM", "FRF", 0m);
            // Worked through: 100 / 1.95583 = 51.12919, rounded to 51.129 EUR; 51.129 × 6.55957 =
            // 335.384, rounded to 335.38 FRF.
            CurrencyCalculatorServiceReturn triangulated = calculator.CurrencyCalculate(fixedRates);
            Assert.Equal(335.38m, triangulated.Result);
            // IntermediateResult exposes the euro amount of the triangulation.
            Assert.Equal(51.129m, triangulated.IntermediateResult);
            // into the euro itself it is rounded once: 500 FRF = 76.2245 EUR -> 76.22
            Assert.Equal(76.22m, calculator.CurrencyCalculate(new CurrencyCalculatorServiceParams(500m, "FRF", "EUR", 0m)).Result);

            // The amount is 0 because these calls only check the currency pair on a date.
            var euroArea = new CurrencyCalculatorServiceParams(0m, "DEM", "FRF", 0m) { Date = new DateTime(2003, 5, 5) };
            Assert.True(calculator.CurrencyCanCalculate(euroArea));
            // Inside the euro area the fixed rates are known, so no rate has to be entered.
            Assert.False(calculator.CurrencyExchangeRateNeeded(euroArea));
            Assert.True(calculator.CurrencyIsEwu(euroArea, true));
            // With true, the rate returned is FRF's 6.55957 and not DEM's 1.95583.
            Assert.Equal(6.55957m, calculator.CurrencyGetEwuExchange(euroArea, true));
            var dollar = new CurrencyCalculatorServiceParams(0m, "USD", "EUR", 0m) { Date = new DateTime(2003, 5, 5) };
            Assert.True(calculator.CurrencyExchangeRateNeeded(dollar));
            Assert.False(calculator.CurrencyIsEwu(dollar, false));
            // An unknown ISO code cannot be converted.
            Assert.False(calculator.CurrencyCanCalculate(new CurrencyCalculatorServiceParams(0m, "XYZ", "EUR", 0m)));

            // the fast conversion keeps currencies, rate and rounding per instance
            int first = calculator.FastCurrencyCalculateInit(new CurrencyCalculatorServiceParams(0m, "USD", "EUR", 2m) { Quotation = EufwEnums.Quotation.IndirectQuotation });
            // A rate of 0 here makes the DEM instance use the fixed euro rate; each Init returns a
            // distinct handle.
            int second = calculator.FastCurrencyCalculateInit(new CurrencyCalculatorServiceParams(0m, "DEM", "EUR", 0m));
            Assert.NotEqual(first, second);
            // The first handle keeps the indirect rate 2, so 100 becomes 50.
            Assert.Equal(50m, calculator.FastCurrencyCalculate(100m, first));
            // 5.87 / 1.95583 = 3.0013, which rounds to 3.00 EUR.
            Assert.Equal(3.00m, calculator.FastCurrencyCalculate(5.87m, second));
            // Each handle is released after use.
            calculator.FastCurrencyCalculateUninit(first);
            calculator.FastCurrencyCalculateUninit(second);
        }

        [Fact]
        public void AmountReadAsStringIsSetBackUnchangedUnderAPeriodDecimalCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // The culture is switched to en-US, where the comma is a thousands separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var parameters = new CurrencyCalculatorServiceParams(1234.5m, "USD", "EUR", 1.25m);
                // the string is "1234,50", as the legacy dialog gets it
                parameters.ValueAsString = parameters.ValueAsString;
                Assert.Equal(1234.5m, parameters.Value);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ExchangeRateServiceGivesStoredRatesAndTheUsersOwnRate()
        {
            // Rows 1 and 2 are the bid and ask rates from 2024, row 3 a bid rate valid only in
            // 2023, and rows 4 to 6 user rates of two users with different entry times.
            CurrencyTableFile.UseFresh(
                CurrencyTableFile.Rate(1, "EUR", "USD", "2024-01-01", 1.08, side: "wkGeldkurs"),
                CurrencyTableFile.Rate(2, "EUR", "USD", "2024-01-01", 1.10, side: "wkBriefkurs"),
                CurrencyTableFile.Rate(3, "EUR", "USD", "2023-01-01", 1.05, side: "wkGeldkurs", to: "2023-12-31"),
                CurrencyTableFile.Rate(4, "EUR", "USD", "2024-02-01", 1.20, type: "wkBenutzerkurs", user: "anna", entered: "2024-02-01T10:00:00"),
                CurrencyTableFile.Rate(5, "EUR", "USD", "2024-03-01", 1.30, type: "wkBenutzerkurs", user: "anna", entered: "2024-03-01T10:00:00"),
                CurrencyTableFile.Rate(6, "EUR", "USD", "2024-03-01", 1.40, type: "wkBenutzerkurs", user: "otto", entered: "2024-03-02T10:00:00"));
            var service = shell.Root.Services.Get<IExchangeRateService>();

            // stored rates of a date; asked from USD to EUR the pair is read with EUR first
            GetExchangeRateResult stored = service.GetExchangeRate(new GetExchangeRateParams("USD", "EUR", new DateTime(2024, 6, 1), ExchangeRateType.DevisenKurs, ExchangeRateGeldBriefType.Geld));
            Assert.Equal(0, stored.ErrorCode);
            // Only the bid row matches, and the record keeps the stored order of the pair, EUR
            // first, although USD to EUR was asked for.
            ExchangeRateRecord geld = Assert.Single(stored.ExchangeRates);
            Assert.Equal(1.08, geld.ExchangeRate);
            Assert.Equal("EUR", geld.CurrencyIsoFrom);
            Assert.Equal(ExchangeRateGeldBriefType.Geld, geld.GeldBriefType);
            // With the Undefined side, both the bid and the ask row of the date are returned.
            Assert.Equal(2, service.GetExchangeRate(new GetExchangeRateParams("EUR", "USD", new DateTime(2024, 6, 1), ExchangeRateType.DevisenKurs, ExchangeRateGeldBriefType.Undefined)).ExchangeRates.Count);
            // A date in 2023 picks row 3, whose validity ends on 2023-12-31.
            Assert.Equal(1.05, service.GetExchangeRate(new GetExchangeRateParams("EUR", "USD", new DateTime(2023, 6, 1), ExchangeRateType.DevisenKurs, ExchangeRateGeldBriefType.Geld)).ExchangeRates.Single().ExchangeRate);
            GetExchangeRateResult none = service.GetExchangeRate(new GetExchangeRateParams("EUR", "GBP", new DateTime(2024, 6, 1), ExchangeRateType.DevisenKurs, ExchangeRateGeldBriefType.Geld));
            Assert.Empty(none.ExchangeRates);
            // A pair with no stored rate gives an empty list and a non-zero error code, not an
            // exception.
            Assert.NotEqual(0, none.ErrorCode);

            // the user's newest own rate
            GetExchangeRateResult user = service.GetExchangeRate(new GetExchangeRateParams("EUR", "USD", new DateTime(2024, 6, 1), "anna"));
            ExchangeRateRecord own = Assert.Single(user.ExchangeRates);
            // Of anna's two rates, the one entered in March (id 5, 1.30) is the newest; otto's
            // 1.40 was entered later still but belongs to another user.
            Assert.Equal(1.30, own.ExchangeRate);
            Assert.Equal(5, own.Id);
            Assert.Equal(ExchangeRateType.BenutzerKurs, own.RateType);
            // A user with no rates of their own gets an empty list.
            Assert.Empty(service.GetExchangeRate(new GetExchangeRateParams("EUR", "USD", new DateTime(2024, 6, 1), "nobody")).ExchangeRates);
        }
    }
}
