using System;

// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    public class GetExchangeRateParams
    {
        /// <summary>
        /// Gets or sets the Source Currency
        /// </summary>
        public string CurrencyIsoFrom { get; set; }

        /// <summary>
        /// Gets or sets the Target Currency
        /// </summary>
        public string CurrencyIsoTo { get; set; }

        /// <summary>
        /// Gets or sets 
        /// Specifies which Exchange Rate should be selected for exchanging
        /// </summary>
        public DateTime DateValid { get; set; }
        

        /// <summary>
        /// Gets or sets the Exchange Rate Type.
        /// </summary>
        public ExchangeRateType RateType { get; set; }

        /// <summary>
        /// Gets or sets the Exchange Rate Geld or Brief Type.
        /// </summary>
        public ExchangeRateGeldBriefType RateGeldBriefType { get; set; }

        /// <summary>
        /// Gets or sets the UserName from Windows
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetExchangeRateParams"/> class.
        /// </summary>
        /// <param name="currencyIsoFrom">The Source Currency Iso code.</param>
        /// <param name="currencyIsoTo">The Traget Currency Iso code.</param>
        /// <param name="date">Specifies which Exchange Rate should be selected for exchanging.</param>
        /// <param name="type">Specifies which Exchange Rate Type should be selected for exchanging.</param>
        /// <param name="geldBriefType">Specified if the Geld or Brief Type is beeing used</param>
        public GetExchangeRateParams(string currencyIsoFrom, string currencyIsoTo, DateTime date, ExchangeRateType type, ExchangeRateGeldBriefType geldBriefType)
        {
            this.CurrencyIsoFrom = currencyIsoFrom;
            this.CurrencyIsoTo = currencyIsoTo;
            this.DateValid = date;
            this.RateType = type;
            this.RateGeldBriefType = geldBriefType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetExchangeRateParams"/> class.
        /// </summary>
        /// <param name="currencyIsoFrom">The Source Currency Iso code.</param>
        /// <param name="currencyIsoTo">The Traget Currency Iso code.</param>
        /// <param name="date">Specifies which Exchange Rate should be selected for exchanging.</param>
        /// <param name="userName">Specifies the Windows User Name</param>
        public GetExchangeRateParams(string currencyIsoFrom, string currencyIsoTo, DateTime date, string userName)
        {
            // This overload always asks for a user-entered rate, BenutzerKurs, with no Geld or
            // Brief side. The other overload leaves UserName null.
            this.CurrencyIsoFrom = currencyIsoFrom;
            this.CurrencyIsoTo = currencyIsoTo;
            this.DateValid = date;
            this.RateType = ExchangeRateType.BenutzerKurs;
            this.RateGeldBriefType = ExchangeRateGeldBriefType.Undefined;
            this.UserName = userName;
        }
    }
}
