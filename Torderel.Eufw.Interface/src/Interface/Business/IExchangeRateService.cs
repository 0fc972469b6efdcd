// ReSharper disable once CheckNamespace
using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Interface.Business
{
    /// <summary>
    /// Implements the currency exchange rate interface.
    /// </summary>
    public interface IExchangeRateService
    {
        /// <summary>
        /// Gets the specific exchange rate based on the params.
        /// </summary>
        /// <param name="param">
        /// Params containing the target currency and the exchange rate type.
        /// </param>
        /// <returns>
        /// returns the specific exchange rate.
        /// </returns>
        GetExchangeRateResult GetExchangeRate(GetExchangeRateParams param);
    }
}
