namespace Torderel.Eufw.Interface.Business
{
    using DataTypes;

    /// <summary>
    /// Implements the currency interface.
    /// </summary>
    public interface ICurrencyCalculatorService
    {
        /// <summary>
        /// Currencies the calculate.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculate params.</param>
        CurrencyCalculatorServiceReturn CurrencyCalculate(CurrencyCalculatorServiceParams currencyCalcParams);

        /// <summary>
        /// Currencies the can calculate.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculate params.</param>
        bool CurrencyCanCalculate(CurrencyCalculatorServiceParams currencyCalcParams);

        /// <summary>
        /// Currencies the exchange rate needed.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculate params.</param>
        bool CurrencyExchangeRateNeeded(CurrencyCalculatorServiceParams currencyCalcParams);

        /// <summary>
        /// 2007/02/07: Z17_19625: neue Logik: Unterscheidung zwischen Quell und ZielWaehrung wichtig
        /// Currencies the is EWU.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculate params.</param>
        /// <param name="useSourceCurrency">if set to <c>true</c> [use source currency].</param>
        bool CurrencyIsEwu(CurrencyCalculatorServiceParams currencyCalcParams, bool useSourceCurrency);

        /// <summary>
        /// 2007/02/07: Bug: EWUFaktoren müssen auch für Zielwährung, wie es von einem Callback erwartet wird, zurückgegeben werden
        /// Currencies the get EWU exchange.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculate params.</param>
        /// <param name="useSourceCurrency">if set to <c>true</c> [use source currency].</param>
        decimal CurrencyGetEwuExchange(CurrencyCalculatorServiceParams currencyCalcParams, bool useSourceCurrency);

        /// <summary>
        /// Fasts the currency calculate init.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculate params.</param>
        int FastCurrencyCalculateInit(CurrencyCalculatorServiceParams currencyCalcParams);

        /// <summary>
        /// Fasts the currency calculate.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="instance">The instance.</param>
        decimal FastCurrencyCalculate(decimal value, int instance);

        /// <summary>
        /// Fasts the currency calculate uninit.
        /// </summary>
        /// <param name="instance">The instance.</param>
        void FastCurrencyCalculateUninit(int instance);
    }
}
