using System;
using System.Collections.ObjectModel;

// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    public class GetExchangeRateResult
    {
        private Collection<ExchangeRateRecord> exchangeRates;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetExchangeRateResult"/> class.
        /// </summary>
        public GetExchangeRateResult()
        {
            // The collection is created once and is read-only as a property, so callers fill it in
            // place and never get null.
            this.exchangeRates = new Collection<ExchangeRateRecord>();
        }

        /// <summary>
        /// Gets ExchangeRates.
        /// </summary>
        public Collection<ExchangeRateRecord> ExchangeRates
        {
            get
            {
                return this.exchangeRates;  
            }
        }

        /// <summary>
        /// Gets or sets ErrorCode
        /// </summary>
        public Int64 ErrorCode { get; set; }   
    }
}
