namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Implements Filter Definiton for CurrencyFilter
    /// </summary>
    public enum CurrencyFilterProperties
    {
        /// <summary>
        /// Show all Currencies from the DB
        /// </summary>
        Alle,

        /// <summary>
        /// Show all Active Currencies from the DB
        /// </summary>
        Aktiv,

        /// <summary>
        /// Show all Active Foreign Currencies from the DB
        /// </summary>
        BW,

        /// <summary>
        /// Show all Active Currencies from the DB (the name the workflow uses)
        /// </summary>
        Activeflag = Aktiv,
    }
}
