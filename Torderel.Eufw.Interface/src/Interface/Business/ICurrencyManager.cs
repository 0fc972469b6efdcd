using Torderel.Eufw.Interface.DataTypes;

// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.Business
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Service that supplies currency metadata and EWU factors, as opposed to calculating
    /// conversions.
    /// </summary>
    public interface ICurrencyManager
    {
        
        /// <summary>
        /// Gets all currency keys.
        /// </summary>
        IList<string> GetAllCurrencyKeys(CurrencyFilter filter);

        /// <summary>
        /// Gets the currency info.
        /// </summary>
        /// <param name="isoCode">The iso code.</param>
        CurrencyInfo GetCurrencyInfo(string isoCode);

        /// <summary>
        /// Gets the currency info.
        /// </summary>
        /// <param name="isoCode">The iso code.</param>
        /// <param name="currencyInfoProperties">The currency info properties.</param>
        CurrencyInfo GetCurrencyInfo(string isoCode, CurrencyInfoProperties currencyInfoProperties);

        /// <summary>
        /// Gets all currency infos.
        /// </summary>
        /// <param name="filter">The filter.</param>
        IList<CurrencyInfo> GetAllCurrencyInfos(CurrencyFilter filter);

        /// <summary>
        /// Gets all currency infos.
        /// </summary>
        IList<CurrencyInfo> GetAllCurrencyInfos();

        /// <summary>
        /// 2007/02/02: Holt EWU-Faktor
        /// Gets the currency EWU exchange.
        /// </summary>
        /// <param name="currencyIsoKey">The currency iso key.</param>
        /// <param name="exchangeDate">The exchange date.</param>
        Decimal GetCurrencyEwuExchange(string currencyIsoKey, DateTime exchangeDate);
    }
}
