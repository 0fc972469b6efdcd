namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Container Class for the DatatypesService constants
    /// </summary>
    public enum BusinessDatatypes
    {
        /// <summary>
        /// Bits, allowing the the values Set and NotSet
        /// </summary>
        [StringEnumValue("BIT")]
        BitBinary = 0,

        /// <summary>
        /// BIIN, allowing the values true and false
        /// </summary>
        [StringEnumValue("BOOL")]
        Boolean = 1,

        ///<summary>
        /// SSContain of CHAR alnum, e. g. 'GGGG...'
        /// </summary>
        [StringEnumValue("CHAR")]
        Character = 2,

        ///<summary>
        /// date, e. g. '2007-02-03' or month, e. g. '20070213'
        /// </summary>
        [StringEnumValue("DATE")]
        Date = 3,

        ///<summary>
        /// datetime, e. g. '2007-02-03'
        /// </summary>
        [StringEnumValue("TIST")]
        DateTime = 4,

        ///<summary>
        /// decimal, e. g. 12%
        /// </summary>
        [StringEnumValue("DEC")]
        Decimal = 5,

        ///<summary>
        /// integer, e. g. '11'
        /// </summary>
        [StringEnumValue("INT")]
        Integer = 6,

        ///<summary>
        /// money, e. g. '118 /'
        /// </summary>
        [StringEnumValue("MON")]
        Money = 7,

        ///<summary>
        /// time
        /// </summary>
        [StringEnumValue("TIME")]
        Time = 8,
    }
}
