using Torderel.Eufw.Interface;


namespace Torderel.Eufw.Interface.DataTypes
{
    using System;
    using System.Globalization;

    

    /// <summary>
    /// Implements the Base Params of the Currency Params
    /// These Parameters are the same in EUFSWK32 for the CurrencyCalculatorReturn, CurrencyDialogReturn
    /// and CurrencyDialofParams
    /// </summary>
    public class ParamsBase
    {
        
        #region Member Variables

        /// <summary>
        /// Amount to convert
        /// </summary>
        private decimal betrag;

        /// <summary>
        /// Going to Need Define from EUFSW32
        /// </summary>
        private string wKZ;

        /// <summary>
        /// Going to Need Define from EUFSW32
        /// </summary>
        private string altW;
         
        
        /// <summary>
        /// Exchange Rate of the Alt 
        /// </summary>
        private decimal kurs;

        /// <summary>
        /// Direct or Indirect Qutation
        /// </summary>
        private EufwEnums.Quotation sNotierung = EufwEnums.Quotation.Unknown;

        /// <summary>
        /// Date for Get Exchange Rate. Default ist Today
        /// </summary>
        private DateTime date = DateTime.Today;

        /// <summary>
        /// Rounding.
        /// </summary>
        private EufwEnums.RoundingMode rundungsArt = EufwEnums.RoundingMode.TraderRounding;

        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParamsBase"/> class using C#-Constructors
        /// </summary>
        protected ParamsBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamsBase"/> class with Strings
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurr">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurr">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchange">
        /// The exchange.
        /// </param>
        protected ParamsBase(string value, string baseCurr, string foreignCurr, string exchange)
        {
            // Each string goes through the same parse as the setters, so a non-empty value that is
            // not a decimal throws ArgumentException before the currencies are assigned.
            this.ValueAsString = value;
            // Base and foreign currency go in parameter order here;
            // CurrencyCalculatorServiceParams takes them reversed and swaps them back when it
            // calls this constructor.
            this.BaseCurrency = baseCurr;
            this.ForeignCurrency = foreignCurr;
            this.ExchangeRateAsString = exchange;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamsBase"/> class with decimals
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurr">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurr">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchange">
        /// The exchange.
        /// </param>
        protected ParamsBase(decimal value, string baseCurr, string foreignCurr, decimal exchange)
        {
            // The decimal overloads skip parsing entirely, so they cannot throw on the value or
            // the rate.
            this.Value = value;
            this.BaseCurrency = baseCurr;
            this.ForeignCurrency = foreignCurr;
            this.ExchangeRate = exchange;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamsBase"/> class with decimals,: date,: roundingMode
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurr">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurr">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchange">
        /// The exchange.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <param name="roundingMode">
        /// The rounding mode.
        /// </param>
        protected ParamsBase(decimal value, string baseCurr, string foreignCurr, decimal exchange, DateTime date, EufwEnums.RoundingMode roundingMode)
            : this(value, baseCurr, foreignCurr, exchange)
        {
            // Date and rounding are assigned after the chained constructor, so they replace the
            // field defaults of today and TraderRounding.
            this.Date = date;
            this.RoundingMode = roundingMode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamsBase"/> class with Strings,: date,: roundingMode
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurr">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurr">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchange">
        /// The exchange.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <param name="roundingMode">
        /// The rounding mode.
        /// </param>
        protected ParamsBase(string value, string baseCurr, string foreignCurr, string exchange, DateTime date, EufwEnums.RoundingMode roundingMode)
            : this(value, baseCurr, foreignCurr, exchange)
        {
            // Any parse failure in the chained constructor throws first, so the date and rounding
            // mode are never set on a failed call.
            this.Date = date;
            this.RoundingMode = roundingMode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Value as a String. Needed for C++ Code
        /// </summary>
        public string ValueAsString
        {
            get
            {
                // Output is always German-formatted, whatever the current culture: 1234.5 becomes
                // "1234,50". The "F" format gives two decimals and no group separator.
                return this.betrag.ToString("F", new CultureInfo("de-DE"));
            }

            set
            {
                // Null or empty leaves the stored amount unchanged. Parsing uses de-DE like the
                // getter, so a value read back parses again under any culture.
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, NumberStyles.Number, new CultureInfo("de-DE"), out this.betrag))
                {
                    // TryParse writes the field directly, so a failed parse has already reset the
                    // amount to 0 when this throws.
                    throw new ArgumentException("ValueString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets Value 
        /// </summary>
        public decimal Value
        {
            get
            {
                return this.betrag;
            }

            set
            {
                this.betrag = value;
            }
        }

        /// <summary>
        /// Gets or sets the Base Currency of the Params
        /// </summary>
        public string BaseCurrency
        {
            get
            {
                return this.wKZ;
            }

            set
            {
                this.wKZ = value;
            }
        }

        /// <summary>
        /// Gets or sets the Foreign Currency of the Params
        /// </summary>
        public string ForeignCurrency
        {
            get
            {
                return this.altW;
            }

            set
            {
                this.altW = value;
            }
        }

        /// <summary>
        /// Gets or sets ExchangeRate as a String. Needed for C++ Code
        /// </summary>
        public string ExchangeRateAsString
        {
            get
            {
                // Unlike ValueAsString, this uses the current culture and no fixed format, so the
                // rate keeps every digit of its decimal scale.
                return this.kurs.ToString();
            }

            set
            {
                // Null or empty keeps the current rate. A failed parse sets the rate to 0 before
                // the exception is thrown.
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out this.kurs))
                {
                    throw new ArgumentException("ValueString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets ExchangeRate 
        /// </summary>
        public decimal ExchangeRate
        {
            get
            {
                return this.kurs;
            }

            set
            {
                this.kurs = value;
            }
        }

        /// <summary>
        /// Gets or sets Direct or Indirect Qutation
        /// </summary>
        public EufwEnums.Quotation Quotation
        {
            get
            {
                return this.sNotierung;
            }

            set
            {
                this.sNotierung = value;
            }
        }

        /// <summary>
        /// Gets or sets Date for Get Exchange Rate. Default ist Today
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.date;
            }

            set
            {
                this.date = value;
            } 
        }
        
        /// <summary>
        /// Gets or sets Rounding.
        /// </summary>
        public EufwEnums.RoundingMode RoundingMode
        {
            get
            {
                return this.rundungsArt;
            }

            set
            {
                this.rundungsArt = value;
            }
        }

        #endregion
    }
}
