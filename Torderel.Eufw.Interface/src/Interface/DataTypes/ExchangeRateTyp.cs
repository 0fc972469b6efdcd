namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Internal, like the quote-side list. Undef is zero and is what an unset value holds, so code
    /// should not read it as a real rate kind.
    /// </summary>
    enum ExchangeRateTyp : int
    {
        /// <summary>
        /// Der Kurs ist undefined
        /// </summary>
        Undef = 0,

        /// <summary>
        /// Der Kurs ist der Sortenkurs
        /// </summary>
        Sorten = 1,
        /// <summary>
        /// Der Kurs ist der Devisenkurs
        /// </summary>
        Devisen = 2,
        /// <summary>
        /// Der Kurs ist ein "USt-Durchschnittskurs" 
        /// </summary>
        UstDurch = 3,
        /// <summary>
        /// Der Kurs ist ein "Referenzkurs"
        /// </summary>
        Referenz = 4,
        /// <summary>
        /// Der Kurs ist ein "Freier Kurs"
        /// </summary>
        Frei = 5
    }
}
