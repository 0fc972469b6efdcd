namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Parameters for choosing a foreign currency and exchange rate.
    /// </summary>
    public class SelectForeignCurrencyParams
    {
        /// <summary>
        /// Currency ISO code.
        /// </summary>
        private string isoCode;

        /// <summary>
        /// Currency exchange rate.
        /// </summary>
        private decimal kurs;

        /// <summary>
        /// Gets or sets the ISO code of the selected currency. E.g. "USD" for US Dollar.
        /// </summary>
        public string IsoCode
        {
            get
            {
                return this.isoCode;
            }

            set
            {
                this.isoCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the currency exchange rate. An implicit rate of 0 designates an undefined exchange rate.
        /// </summary>
        public decimal Kurs
        {
            get
            {
                return this.kurs;
            }

            set
            {
                // There is no validation, so 0 passes through as the marker for an undefined rate.
                this.kurs = value;
            }
        }

    }
}
