using System;
using System.Globalization;

namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    ///  Implementiert den Rückgabewert des CurrencyConverter-Dialoges bzw.
    /// der CurrencyCalculatorService-Methode
    /// </summary>
    public class CurrencyDialogReturn
    {
        /// <summary>
        /// Betrag
        /// </summary>
        private decimal betrag;

        /// <summary>
        /// Umgerechneter Betrag
        /// </summary>
        private decimal umgr;

        /// <summary>
        /// Währung des umeganerechneten Betrages
        /// </summary>
        private string umgrWKZ;

        /// <summary>
        /// Wechselkurs
        /// </summary>
        private decimal kurs;

        /// <summary>
        /// Wechselkurs nicht bestimbar?
        /// </summary>
        private string erfassungsflag;

        /// <summary>
        /// Währung des Betrages
        /// </summary>
        private string betragWKZ;

        /// <summary>
        ///  Gets or sets BaseCurrency
        /// </summary>
        public string BaseCurrency
        {
            get
            {
                return this.betragWKZ;
            }

            set
            {
                this.betragWKZ = value;
            }
        }

        /// <summary>
        /// Gets or sets the Value (Betrag)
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
        /// Gets or sets the Value(Betrag) as a String (Betrag)
        /// </summary>
        public string ValueAsString
        {
           get
            {
                // These getters use the current culture, while ParamsBase.ValueAsString always
                // uses de-DE, so the same amount can look different on each side.
                return this.betrag.ToString("F", CultureInfo.CurrentCulture);
            }

            set
            {
                // Null or empty leaves the amount alone. An invalid string sets it to 0 and then
                // throws.
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out this.betrag))
                {
                    throw new ArgumentException("ValueString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }

        /// <summary>
        ///  Gets or sets Result
        /// </summary>
        public decimal Result
        {
            get
            {
                return this.umgr;
            }

            set
            {
                this.umgr = value;
            }
        }

        /// <summary>
        ///  Gets or sets ResultAsString
        /// </summary>
        public string ResultAsString
        {
            get
            {
                return this.umgr.ToString("F", CultureInfo.CurrentCulture);
            }

            set
            {   
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out this.umgr))
                {
                    throw new ArgumentException("ResultString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }

        /// <summary>
        ///  Gets or sets ForeignCurrency
        /// </summary>
        public string ForeignCurrency
        {
            get
            {
                return this.umgrWKZ;
            }

            set
            {
                this.umgrWKZ = value;
            }
        }

        /// <summary>
        /// Gets or sets the Exchange Rate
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
        /// Gets or sets the Exchange Rate as a string 
        /// </summary>
        public string ExchangeRateAsString
        {
            get
            {
                return this.kurs.ToString(CultureInfo.CurrentCulture);
            }

            set
            {
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out this.kurs))
                {
                    throw new ArgumentException("ExchangeString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the it is Possible to Calculate
        /// </summary>
        public string UnableToCalculate
        {
            get
            {
                return this.erfassungsflag;
            }

            set
            {
                // This is a string flag rather than a bool, and it is passed through without
                // interpretation.
                this.erfassungsflag = value;
            }
        }
    }
}
