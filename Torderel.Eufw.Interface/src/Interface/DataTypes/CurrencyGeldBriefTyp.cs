namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. Undef is zero, which
    /// is also the value of a default or unset field.
    /// </summary>
    enum CurrencyGeldBriefTyp : int
    {
        /// <summary>
        /// the value is undefined
        /// </summary>
        Undef = 0,

        /// <summary>
        /// Der Kurs bezieht sich auf das Geld, also auf die erste angegeben Währung
        /// </summary>
        Geld = 1,

        /// <summary>
        /// Der Kurs bezieht sich auf den Brief, also auf die zweite angegeben Währung
        /// </summary>
        Brief = 2
    }
}
