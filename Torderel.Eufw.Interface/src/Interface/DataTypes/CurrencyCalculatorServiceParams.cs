namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Implements the Params for the Currency Calculator
    /// </summary>
    public class CurrencyCalculatorServiceParams : ParamsBase
    {
        /// <summary>
        /// Rounding.
        /// </summary>
        private short sDigits = 2;

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyCalculatorServiceParams"/> class.
        /// </summary>
        public CurrencyCalculatorServiceParams()
        {
            ////Needed for C# Contructors
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyCalculatorServiceParams"/> class.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="foreignCurrency">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="baseCurrency">
        /// The base curr.
        /// </param>
        /// <param name="exchangeRate">
        /// The exchange Rate.
        /// </param>
        public CurrencyCalculatorServiceParams(string value, string foreignCurrency, string baseCurrency, string exchangeRate)
            : base(value, baseCurrency, foreignCurrency, exchangeRate)
        {
            ////Needed for C# Contructors
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyCalculatorServiceParams"/> class.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="foreignCurrency">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="baseCurrency">
        /// The base curr.
        /// </param>
        /// <param name="exchangeRate">
        /// The exchange Rate.
        /// </param>
        public CurrencyCalculatorServiceParams(decimal value, string foreignCurrency, string baseCurrency, decimal exchangeRate)
            : base(value, baseCurrency, foreignCurrency, exchangeRate)
        {
            ////Needed for C# Contructors
        }

        /// <summary>
        /// Prepare CalcResult to a specific Nachkommastellen. Needed Define
        /// </summary>
        public short RoundingPos
        {
            get
            {
                return this.sDigits;
            }

            // No range check is done here; the value is passed on as set.
            set
            {
                this.sDigits = value;
            }
        }

    }
}
