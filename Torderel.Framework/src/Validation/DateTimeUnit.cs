namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the measurement units that are assigned to datetimes.
    /// </summary>
    public enum DateTimeUnit
    {
        /// <summary>
        /// No measurement unit assigned to datetime.
        /// </summary>
        None,

        /// <summary>
        /// Second measurement unit assigned to datetime.
        /// </summary>
        Second,

        /// <summary>
        /// Minute measurement unit assigned to datetime.
        /// </summary>
        Minute,

        /// <summary>
        /// Hour measurement unit assigned to datetime.
        /// </summary>
        Hour,

        /// <summary>
        /// Day measurement unit assigned to datetime.
        /// </summary>
        Day,

        /// <summary>
        /// Month measurement unit assigned to datetime.
        /// </summary>
        Month,

        /// <summary>
        /// Year measurement unit assigned to datetime.
        /// </summary>
        Year
    }
}
