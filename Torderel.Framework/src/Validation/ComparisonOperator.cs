namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines kinds of operators comparesed in a comparison rule.
    /// </summary>
    public enum ComparisonOperator
    {
        /// <summary>
        /// Operator: equal.
        /// </summary>
        Equal,

        /// <summary>
        /// Operator: not equal.
        /// </summary>
        NotEqual,

        /// <summary>
        /// Operator: greater than.
        /// </summary>
        GreaterThan,

        /// <summary>
        /// Operator: greater than or equal.
        /// </summary>
        GreaterThanEqual,

        /// <summary>
        /// Operator: less than.
        /// </summary>
        LessThan,

        /// <summary>
        /// Operator: less than or equal.
        /// </summary>
        LessThanEqual
    }
}
