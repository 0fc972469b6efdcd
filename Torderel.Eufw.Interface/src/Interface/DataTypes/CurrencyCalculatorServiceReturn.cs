using System;
using System.Globalization;

namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    ///  Implementiert den Rückgabewert der CurrencyCalculator-Methode
    /// </summary>
    public class CurrencyCalculatorServiceReturn
    {
        /// <summary>
        /// Zwischenergebnis 
        /// </summary>
        private decimal zwischen;

        /// <summary>
        /// Ergebnis  
        /// </summary>
        private decimal ergebnis;

        /// <summary>
        /// Gets or sets Zwischenergebnis
        /// </summary>
        public decimal IntermediateResult
        {
            get
            {
                return this.zwischen;
            }

            set
            {
                this.zwischen = value;
            }
        }

        /// <summary>
        /// Gets or sets Ergebnis 
        /// </summary>
        public decimal Result
        {
            get
            {
                return this.ergebnis;
            }

            set
            {
                this.ergebnis = value;
            }
        }
        /// <summary>
        /// Gets or sets Ergebnis int String
        /// </summary>
        public string ResultAsString
        {
            get
            {
                // Same contract as the dialog return: current culture, two decimals. Null or empty
                // on set keeps the old value, and an invalid string zeroes it and throws.
                return this.ergebnis.ToString("F", CultureInfo.CurrentCulture);
            }

            set
            {
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out this.ergebnis))
                {
                    throw new ArgumentException("ValueString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }
        /// <summary>
        /// Gets or sets Zwischenergebnis int String
        /// </summary>
        public string IntermediateResultAsString
        {
              get
            {
                return this.zwischen.ToString("F", CultureInfo.CurrentCulture);
            }

            set
            {
                if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out this.zwischen))
                {
                    throw new ArgumentException("ValueString is not valid. Cannot converted to Decimal-Type");
                }
            }
        }
    }
}
