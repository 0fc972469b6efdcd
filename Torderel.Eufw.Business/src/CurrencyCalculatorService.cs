using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Torderel.Eufw.Interface.Business;
using Torderel.Eufw.Interface.DataTypes;
using DvEuFWKurseTypen = Torderel.Eufw.Interface.DataTypes.DvEuFWKurseTypen;

namespace Torderel.Eufw.Business
{
    /// <summary>
    /// Service wrapping the native rates library; every call passes the date as separate day, month
    /// and year shorts, and the library's error outputs are ignored by every method here.
    /// </summary>
    [Framework.PlugInModel.Service(typeof(ICurrencyCalculatorService))]
    public class CurrencyCalculatorService : ICurrencyCalculatorService
    {
        /// <summary>
        /// Conversion entry point; the amount is marshalled as an OLE currency value, so it carries
        /// four decimal places and a narrower range than decimal.
        /// </summary>
        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern double curFwChange(string zWKZZiel, string zWKZQuelle, [MarshalAs(UnmanagedType.Currency)] decimal UebergabeBetrag, double Kurs, short sNotierung, short sDay, short sMonth, short sYear, short sDigits, short sRType, ref DvEuFWKurseTypen.tRDT_CUR info);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool FwIsEWUWaehrung(string zWKZ, short sDay, short sMonth, short sYear, ref short error);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern string FwszGetEuroKurs(string zWKZ, short sDay, short sMonth, short sYear, short sAufbereitung, ref short error);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short FastFwInitAllInstances();

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short FastFwInit(string zWKZZiel, string zWKZQuelle, double Kurs, short sNotierung, short sDay, short sMonth, short sYear, short sDigits, short sRType, ref short sInstanz);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short GetNewFwInstance(ref short sInstanz);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short ReleaseFwInstance(ref short sInstanz);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool FwUmrMoeglich(string zWKZZiel, string zWKZQuelle, short sDay, short sMonth, short sYear, ref short error);

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool FwKursNoetig(string zWKZZiel, string zWKZQuelle, short sDay, short sMonth, short sYear, ref short error);

        /// <summary>
        /// Public, unlike the other imports; the amount is passed by reference and the converted
        /// value is written back into it.
        /// </summary>
        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern short curFastFwChange([MarshalAs(UnmanagedType.Currency)]ref decimal betrag, ref short instance);

        /// <summary>
        /// Converts the value from the base currency into the foreign currency.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculation params.</param>
        public CurrencyCalculatorServiceReturn CurrencyCalculate(CurrencyCalculatorServiceParams currencyCalcParams)
        {
            // Receives both the final and the intermediate amount from the native call; the call's
            // own return value is not used.
            var ergebnis = new DvEuFWKurseTypen.tRDT_CUR();

            curFwChange(currencyCalcParams.BaseCurrency, currencyCalcParams.ForeignCurrency,
                       currencyCalcParams.Value, Convert.ToDouble(currencyCalcParams.ExchangeRate),
                       (short)currencyCalcParams.Quotation, (short)currencyCalcParams.Date.Day, (short)currencyCalcParams.Date.Month,
                       (short)currencyCalcParams.Date.Year, currencyCalcParams.RoundingPos,
                       (short)currencyCalcParams.RoundingMode, ref ergebnis);

            // The native result is converted to decimal here, so its double precision carries into
            // Result.
            return new CurrencyCalculatorServiceReturn
            {
                Result = Convert.ToDecimal(ergebnis.ergebnis),
                IntermediateResult = ergebnis.zwischen
            };
        }

        /// <summary>
        /// Gets the ability to convert from Base to foreign currency.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculation params.</param>
        /// <returns>bool</returns>
        public bool CurrencyCanCalculate(CurrencyCalculatorServiceParams currencyCalcParams)
        {
            // The library reports failures through this flag, but only the boolean is returned, so
            // a failed lookup reads as false.
            var error = (short)0;
            return FwUmrMoeglich(currencyCalcParams.BaseCurrency, currencyCalcParams.ForeignCurrency,
                                    (short)currencyCalcParams.Date.Day, (short)currencyCalcParams.Date.Month,
                                    (short)currencyCalcParams.Date.Year, ref error);
        }

        /// <summary>
        /// Determines whether [is exchange rate needed].
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculation params.</param>
        /// <returns>bool</returns>
        public bool CurrencyExchangeRateNeeded(CurrencyCalculatorServiceParams currencyCalcParams)
        {
            var error = (short)0;
            // Same pattern as CurrencyCanCalculate: the error output is not checked.
            return FwKursNoetig(currencyCalcParams.BaseCurrency, currencyCalcParams.ForeignCurrency,
                               (short)currencyCalcParams.Date.Day, (short)currencyCalcParams.Date.Month,
                               (short)currencyCalcParams.Date.Year, ref error);
        }

        /// <summary>
        /// Determines whether the currency is an EWU currency.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calculation params.</param>
        /// <param name="UseBaseCurrency">if set to <c>true</c> [use base currency].</param>
        /// <returns>bool</returns>
        [Obsolete("Please use ICurrencyManager Service")]
        public bool CurrencyIsEwu(CurrencyCalculatorServiceParams currencyCalcParams, bool UseBaseCurrency)
        {
            var error = (short)0;
            // UseBaseCurrency picks which of the two currency codes is tested; the date is the
            // same for both.
            if (UseBaseCurrency)
            {
                return FwIsEWUWaehrung(currencyCalcParams.BaseCurrency, (short)currencyCalcParams.Date.Day,
                                       (short)currencyCalcParams.Date.Month, (short)currencyCalcParams.Date.Year,
                                       ref error);
            }
            return FwIsEWUWaehrung(currencyCalcParams.ForeignCurrency, (short)currencyCalcParams.Date.Day,
                                   (short)currencyCalcParams.Date.Month, (short)currencyCalcParams.Date.Year, ref error);
        }

        /// <summary>
        /// Calls the currency base exchange rate calculation.
        /// </summary>
        /// <param name="currencyCalcParams">The currency calc params.</param>
        /// <param name="UseBaseCurrency">if set to <c>true</c> [use base currency].</param>
        [Obsolete("Please use ICurrencyManager Service instead")]
        public decimal CurrencyGetEwuExchange(CurrencyCalculatorServiceParams currencyCalcParams, bool UseBaseCurrency)
        {
            var error = (short)0;
            string kurs;

            if (UseBaseCurrency)
            {
                kurs = FwszGetEuroKurs(currencyCalcParams.BaseCurrency, (short)currencyCalcParams.Date.Day,
                                       (short)currencyCalcParams.Date.Month, (short)currencyCalcParams.Date.Year, 0,
                                       ref error);
            }
            else
            {
                kurs = FwszGetEuroKurs(currencyCalcParams.ForeignCurrency, (short)currencyCalcParams.Date.Day,
                                       (short)currencyCalcParams.Date.Month, (short)currencyCalcParams.Date.Year, 0,
                                       ref error);
            }

            // Parsed with the current culture, so the library's string must use the same decimal
            // separator as the running user's settings, or the parse throws or misreads the rate.
            return decimal.Parse(kurs, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Opens a native instance for repeated conversions with fixed currencies, rate, date and
        /// rounding; pass the returned number to FastCurrencyCalculate and release it with
        /// FastCurrencyCalculateUninit.
        /// </summary>
        public int FastCurrencyCalculateInit(CurrencyCalculatorServiceParams currencyCalcParams)
        {
            var instance = (short)0;
            // The instance must be obtained before FastFwInit, which configures that slot; return
            // codes of both calls are discarded.
            GetNewFwInstance(ref instance);

            FastFwInit(currencyCalcParams.BaseCurrency, currencyCalcParams.ForeignCurrency,
                       Convert.ToDouble(currencyCalcParams.ExchangeRate),
                       (short)currencyCalcParams.Quotation, (short)currencyCalcParams.Date.Day,
                       (short)currencyCalcParams.Date.Month, (short)currencyCalcParams.Date.Year,
                       currencyCalcParams.RoundingPos,
                       (short)currencyCalcParams.RoundingMode, ref instance);

            return instance;
        }

        /// <summary>
        /// The instance is narrowed to short, matching the value handed out by
        /// FastCurrencyCalculateInit.
        /// </summary>
        public decimal FastCurrencyCalculate(decimal value, int instance)
        {
            var inst = (short)instance;
            // Copy so the caller's value is not altered; the native call overwrites amount with the
            // converted amount.
            var amount = value;
            curFastFwChange(ref amount, ref inst);

            return amount;
        }

        /// <summary>
        /// Frees the native slot; each instance from FastCurrencyCalculateInit should be released
        /// once.
        /// </summary>
        public void FastCurrencyCalculateUninit(int instance)
        {
            var inst = (short)instance;
            ReleaseFwInstance(ref inst);
        }
    }
}
