namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Members are declared out of numeric order (3, 1, 0, 2), so declaration order carries no
    /// meaning. Each member has both a number and a StringEnumValue code, and either can identify
    /// it, so neither may be reused or changed alone.
    /// </summary>
    public enum DataelementTypes
    {
        /// <summary>
        /// Dataelement Type for dataelements with an bounding regular expression
        /// </summary>
        [StringEnumValue("REGEL")]
        RegularExpressionDataelement = 3,

        /// <summary>
        /// Dataelement Type for dataelements with an single value enumeration, which should be displayed as three letter text in combobox.
        /// </summary>
        [StringEnumValue("SSMEI")]
        SingleValueEnumerationDataelement = 1,

        /// <summary>
        /// Dataelement Type for dataelements with range enumeration, which should be displayed as three letter text for the single values in combobox.
        /// </summary>
        [StringEnumValue("SSMBE")]
        RangeEnumerationDataelement = 0,

        /// <summary>
        /// Dataelement Type for dataelements with exemplar range.
        /// </summary>
        [StringEnumValue("SSOWE")]
        ExemplarsDataelement = 2,
    }
}
