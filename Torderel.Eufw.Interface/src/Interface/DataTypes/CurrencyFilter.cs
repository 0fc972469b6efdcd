// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    // ReSharper disable once CheckNamespace
    public class CurrencyFilter
    {
        public CurrencyFilterProperties currencyFilterProperties { get; set; }
        public bool isEWU { get; set; }
        public CurrencyInfoProperties currencyInfoProperties { get; set; }

        /// <summary>
        /// The filter selects which currencies are returned, the info property gives the sort key,
        /// and isEwu narrows the result to EWU currencies.
        /// </summary>
        public CurrencyFilter(CurrencyFilterProperties getByFilterProperty, CurrencyInfoProperties sortByInfoProperty, bool isEwu)
        {
            currencyFilterProperties = getByFilterProperty;
            currencyInfoProperties = sortByInfoProperty;
            isEWU = isEwu;
        }
    }
}
