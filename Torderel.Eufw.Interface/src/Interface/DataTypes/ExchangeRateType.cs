namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Implements specific missing Exchange Rate Type
    /// </summary>
    public enum ExchangeRateType
    {
        /// <summary>
        /// Not Selected
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Selects the rate for "Sortenkurs".
        /// </summary>
        SortenKurs = 1,

        /// <summary>
        /// Selects the rate for "Devisenkurs".
        /// </summary>
        DevisenKurs = 2,

        /// <summary>
        /// Selects current average VAT rate "USt-Durchschnitt-Kurs".
        /// </summary>
        UStDurchschnittKurs = 3,

        /// <summary>
        /// Selects current Euro reference rate "Euro-Referenz-Kurs".
        /// </summary>
        EuroReferenzKurs = 4,

        /// <summary>
        /// Selects "Individueller Kurs".
        /// </summary>
        IndividuellerKurs = 5,

        /// <summary>
        /// Manually added rate
        /// </summary>
        BenutzerKurs = 100,

        /// <summary>
        /// The user's own rate (the name the business services use for BenutzerKurs).
        /// </summary>
        A_user_rate = BenutzerKurs,
    }
}
