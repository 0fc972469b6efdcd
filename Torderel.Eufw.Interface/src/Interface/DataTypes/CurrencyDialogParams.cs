using Torderel.Eufw.Interface.DataTypes.DvEuFWDialogeTypen;
using System;
using System.Linq;

namespace Torderel.Eufw.Interface.DataTypes
{
    using static Torderel.Eufw.Interface.EufwEnums;

    /// <summary>
    /// Implements the params for the CurrencyConverterDialog
    /// </summary>
    public class CurrencyDialogParams : ParamsBase
    {
        #region Member Variables


        /// <summary>
        /// Base currency
        /// </summary>
        private string basisW;

        /// <summary>
        /// x Position from Mainform
        /// </summary>
        private int xPos;

        /// <summary>
        /// Y Position from Mainform
        /// </summary>
        private int yPos;

        /// <summary>
        /// Number of Numbers Before Decimal Point
        /// </summary>
        private int vorkommaStellen = 6;

        /// <summary>
        /// Number of Numbers after decimal Point
        /// </summary>
        private int nachkommaStellen = 2;

        /// <summary>
        /// Define how to show the Prefix for the dialog
        /// </summary>
        private DialogEnums.PrefixMode vorzeichenModus = DialogEnums.PrefixMode.Left;

        /// <summary>
        /// One of the Currency Mask
        /// </summary>
        private Mask maske = Mask.CurrencyCalculator;

        /// <summary>
        /// Show a Thousand seperator
        /// </summary>
        private bool anzeigeTrennzeichen = true;

        /// <summary>
        /// Show all ISO Codes
        /// </summary>
        private string anzeigeISOCodes = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyDialogParams"/> class.
        /// </summary>
        public CurrencyDialogParams()
        {
            ////Needed for C# Contructors
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyDialogParams"/> class.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurrency">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurrency">
        /// The foreign currency.
        /// </param>
        /// <param name="valueCurrency">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchangeRate">
        /// The exchange rate.
        /// </param>
        /// <param name="quotation">
        /// Direct or Indirect Qutation  
        /// </param>
        /// <param name="mask">
        /// The mask.
        /// </param>
        public CurrencyDialogParams(string value, string baseCurrency, string foreignCurrency, string valueCurrency, string exchangeRate, Quotation quotation, Mask mask)
            : base(value, baseCurrency, foreignCurrency, exchangeRate)
        {
            this.ValueCurrency = valueCurrency;
            this.Quotation = quotation;
            // Writing the field directly bypasses the Mask setter, though both do the same thing
            // today.
            this.maske = mask;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyDialogParams"/> class.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurrency">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurrency">
        /// The foreign currency.
        /// </param>
        /// <param name="valueCurrency">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchangeRate">
        /// The exchange rate.
        /// </param>
        /// <param name="quotation">
        /// Direct or Indirect Qutation  
        /// </param>
        /// <param name="mask">
        /// The mask.
        /// </param>
        public CurrencyDialogParams(decimal value, string baseCurrency, string foreignCurrency, string valueCurrency, decimal exchangeRate, Quotation quotation, Mask mask)
            : base(value, baseCurrency, foreignCurrency, exchangeRate)
        {
            this.ValueCurrency = valueCurrency;
            this.Quotation = quotation;
            this.maske = mask;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyDialogParams"/> class.
        /// Max Mode
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurrency">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurrency">
        /// The foreign currency.
        /// </param>
        /// <param name="valueCurrency">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchangeRate">
        /// The exchange rate.
        /// </param>
        /// <param name="quotation">
        /// Direct or Indirect Qutation  
        /// </param>
        /// <param name="mask">
        /// The mask.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <param name="roundingMode">
        /// The rounding mode.
        /// </param>
        /// <param name="prefixMode">
        /// The prefix mode.
        /// </param>
        /// <param name="posBeforeDecPoint">
        /// The pos before dec point.
        /// </param>
        /// <param name="posAfterDecPoint">
        /// The pos after dec point.
        /// </param>
        /// <param name="xPos">
        /// The x position.
        /// </param>
        /// <param name="yPos">
        /// The y position.
        /// </param>
        /// <param name="showDelimiters">
        /// The show delimiters.
        /// </param>
        /// <param name="isoCodes">
        /// The isoCodes.
        /// </param>
        public CurrencyDialogParams(string value, string baseCurrency, string foreignCurrency, string valueCurrency, string exchangeRate, Quotation quotation, Mask mask, DateTime date, RoundingMode roundingMode, DialogEnums.PrefixMode prefixMode, int posBeforeDecPoint, int posAfterDecPoint, int xPos, int yPos, bool showDelimiters, string isoCodes)
            : base(value, baseCurrency, foreignCurrency, exchangeRate, date, roundingMode)
        {
            // Date and rounding reach the base, and the remaining layout settings replace the
            // defaults: 6 digits before the point, 2 after, Left prefix, separators shown, empty
            // ISO filter.
            this.ValueCurrency = valueCurrency;
            this.Quotation = quotation;
            this.maske = mask;
            this.PrefixMode = prefixMode;
            this.NumbersBeforeDecimalPoint = posBeforeDecPoint;
            this.NumbersAfterDecimalPoint = posAfterDecPoint;
            this.XPos = xPos;
            this.YPos = yPos;
            this.ShowDelimiters = showDelimiters;
            this.IsoCodes = isoCodes;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyDialogParams"/> class.
        /// Max Mode
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="baseCurrency">
        /// The base currency.
        /// </param>
        /// <param name="foreignCurrency">
        /// The foreign currency.
        /// </param>
        /// <param name="valueCurrency">
        /// Going to Need Define Name from EUFSW32
        /// </param>
        /// <param name="exchangeRate">
        /// The exchange rate.
        /// </param>
        /// <param name="quotation">
        /// Direct or Indirect Qutation  
        /// </param>
        /// <param name="mask">
        /// The mask.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <param name="roundingMode">
        /// The rounding mode.
        /// </param>
        /// <param name="prefixMode">
        /// The prefix mode.
        /// </param>
        /// <param name="posBeforeDecPoint">
        /// The pos before dec point.
        /// </param>
        /// <param name="posAfterDecPoint">
        /// The pos after dec point.
        /// </param>
        /// <param name="xPos">
        /// The x position.
        /// </param>
        /// <param name="yPos">
        /// The y position.
        /// </param>
        /// <param name="showDelimiters">
        /// The show delimiters.
        /// </param>
        /// <param name="isoCodes">
        /// The isoCodes.
        /// </param>
        public CurrencyDialogParams(decimal value, string baseCurrency, string foreignCurrency, string valueCurrency, decimal exchangeRate, Quotation quotation, Mask mask, DateTime date, RoundingMode roundingMode, DialogEnums.PrefixMode prefixMode, int posBeforeDecPoint, int posAfterDecPoint, int xPos, int yPos, bool showDelimiters, string isoCodes)
            : base(value, baseCurrency, foreignCurrency, exchangeRate, date, roundingMode)
        {
            // This mirrors the string overload, except that no parsing happens, so it cannot throw
            // on the value or the rate.
            this.ValueCurrency = valueCurrency;
            this.Quotation = quotation;
            this.maske = mask;
            this.PrefixMode = prefixMode;
            this.NumbersBeforeDecimalPoint = posBeforeDecPoint;
            this.NumbersAfterDecimalPoint = posAfterDecPoint;
            this.XPos = xPos;
            this.YPos = yPos;
            this.ShowDelimiters = showDelimiters;
            this.IsoCodes = isoCodes;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets IsoCodes.
        /// </summary>
        public string IsoCodes
        {
            get
            {
                // Empty means all active currencies, as ISOCodes.AllActiveCurrencies defines.
                // "FW", "EU" and "EWU" narrow the list.
                return this.anzeigeISOCodes;
            }

            set
            {
                this.anzeigeISOCodes = value;
            }
        }
        
        /// <summary>
        ///     Gets or sets a value indicating whether ShowDelimiters.
        ///     false...for example
        ///     1000.00
        ///     true....for example
        ///     1.000,00
        /// </summary>
        public bool ShowDelimiters
        {
            get
            {
                return this.anzeigeTrennzeichen;
            }

            set
            {
                this.anzeigeTrennzeichen = value;
            }
        }

        /// <summary>
        /// Gets or sets the mask.
        /// </summary>
        public Mask Mask
        {
            get
            {
                return this.maske;
            }

            set
            {
                this.maske = value;
            }
        }

        /// <summary>
        /// Gets or sets YPos.
        /// </summary>
        public int YPos
        {
            get
            {
                return this.yPos;
            }

            set
            {
                this.yPos = value;
            }
        }

        /// <summary>
        /// Gets or sets XPos.
        /// </summary>
        public int XPos
        {
            get
            {
                return this.xPos;
            }

            set
            {
                this.xPos = value;
            }
        }

        /// <summary>
        /// Gets or sets the prefix mode.
        /// </summary>
        public DialogEnums.PrefixMode PrefixMode
        {
            get
            {
                return this.vorzeichenModus;
            }

            set
            {
                this.vorzeichenModus = value;
            }
        }

        /// <summary>
        ///     Gets or sets NumbersAfterDecimalPoint.
        /// </summary>
        public int NumbersAfterDecimalPoint
        {
            get
            {
                return this.nachkommaStellen;
            }

            set
            {
                // No check ties these digit counts to RoundingPos or to the currency's own number
                // of decimal places.
                this.nachkommaStellen = value;
            }
        }

        /// <summary>
        /// Gets or sets Value Currency
        /// </summary>
        public string ValueCurrency
        {
            get
            {
                return this.basisW;
            }

            set
            {
                this.basisW = value;
            }
        }

        /// <summary>
        ///     Gets or sets NumbersBeforeDecimalPoint.
        /// </summary>
        public int NumbersBeforeDecimalPoint
        {
            get
            {
                return this.vorkommaStellen;
            }

            set
            {
                this.vorkommaStellen = value;
            }
        }
        #endregion

    }
}
