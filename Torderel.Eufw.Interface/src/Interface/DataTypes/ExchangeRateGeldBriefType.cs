namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Implements specific missing Exchange Rate (Brief or Geld)
    /// </summary>
    public enum ExchangeRateGeldBriefType
    {
        /// <summary>
        /// Not Defined
        /// </summary>
        Undefined,

        /// <summary>
        /// Geld
        /// </summary>
        Geld,

        /// <summary>
        /// Brief
        /// </summary>
        Brief
    }
}
