using System;

// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    ///  Implementiert einen Wechselkurs-Datensatz
    /// </summary>
    public class ExchangeRateRecord
    {
        public Int64 Id { get; set; }
        public String CurrencyIsoFrom { get; set; }
        public String CurrencyIsoTo { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        /// <summary>
        /// The rate here is a double, unlike the decimal used in ExchangeRate and the params, so
        /// converting between them can lose precision.
        /// </summary>
        public Double ExchangeRate { get; set; }
        public String Notice { get; set; }
        /// <summary>
        /// These two values mirror the rate selectors in GetExchangeRateParams.
        /// </summary>
        public ExchangeRateType RateType { get; set; }
        public ExchangeRateGeldBriefType GeldBriefType { get; set; }
        public String UserId { get; set; }
        public DateTime CreationTime { get; set; }
    }
}
