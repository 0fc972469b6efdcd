#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Attribute encapsulating a string length validator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
        AllowMultiple = true,
        Inherited = false)]
    public sealed class StringLengthValidatorAttribute : ValueValidatorAttribute
    {
        #region Fields

        // The lower bound of the validator.
        private readonly int lowerBound;
        // Type of the lower bound of the validator.
        private readonly RangeBoundaryType lowerBoundType;
        // The maximum allowed string length of the validator.
        private readonly int upperBound;
        // Type of the upper bound of the validator.
        private readonly RangeBoundaryType upperBoundType;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the lower bound of the validator.
        /// </summary>
        /// <value>
        /// The lower bound of the validator.
        /// </value>
        public int LowerBound
        {
            get { return lowerBound; }
        }

        /// <summary>
        /// Gets the type of the lower bound of the validator.
        /// </summary>
        /// <value>
        /// Type of the lower bound of the validator.
        /// </value>
        public RangeBoundaryType LowerBoundType
        {
            get { return lowerBoundType; }
        }

        /// <summary>
        /// Gets the maximum allowed string length of the validator.
        /// </summary>
        /// <value>
        /// The maximum allowed string length of the validator.
        /// </value>
        public int UpperBound
        {
            get { return upperBound; }
        }

        /// <summary>
        /// Gets the type of the upper bound of the validator.
        /// </summary>
        /// <value>
        /// Type of the upper bound of the validator.
        /// </value>
        public RangeBoundaryType UpperBoundType
        {
            get { return upperBoundType; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Create an instance of <see cref="StringLengthValidatorAttribute"/>.
        /// </summary>
        /// <param name="upperBound">The maximum allowed string length of the validator.</param>
        public StringLengthValidatorAttribute(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>
        /// Create an instance of <see cref="StringLengthValidatorAttribute"/>.
        /// </summary>
        /// <param name="lowerBound">The lower bound of the validator.</param>
        /// <param name="upperBound">The maximum allowed string length of the validator.</param>
        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>
        /// Create an instance of <see cref="StringLengthValidatorAttribute"/>.
        /// </summary>
        /// <param name="lowerBound">The lower bound of the validator.</param>
        /// <param name="lowerBoundType">Type of the lower bound.</param>
        /// <param name="upperBound">The maximum allowed string length of the validator.</param>
        /// <param name="upperBoundType">Type of the upper bound.</param>
        public StringLengthValidatorAttribute(int lowerBound,
            RangeBoundaryType lowerBoundType,
            int upperBound,
            RangeBoundaryType upperBoundType)
        {
            // The shorter constructors fill in boundary types. (10) sets the lower bound to 0 with
            // type Ignore and the upper bound to Inclusive, so only lengths up to 10 are meant to
            // pass. (2, 5) makes both bounds Inclusive, so lengths 2 through 5 are meant to pass.
            // Values are stored as given: a lower bound above the upper bound, or a negative
            // bound, is not rejected here.
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
        }
        #endregion

        #region ValidationAttribute Implementation

        /// <summary>
        /// Creates the validator described by this attribute.
        /// </summary>
        /// <returns>The created validator object.</returns>
        protected override IValidator DoCreateValidator()
        {
            // Both bounds and both boundary types are always sent, even when a side is Ignore. The
            // validator decides whether to read a bound.
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            // get configuration parameters.
            parameters["lowerBound"] = lowerBound;
            parameters["upperBound"] = upperBound;
            parameters["lowerBoundType"] = lowerBoundType;
            parameters["upperBoundType"] = upperBoundType;
            parameters["negated"] = ValidationNegated;
            parameters["customMessageId"] = ValidationMessageId;
            parameters["nullable"] = ValidationNullable;

            // The validator is resolved by name through the type catalog captured in
            // CreateValidator, so CreateValidator must run first. It needs a constructor taking
            // (parameters, WorkItem). If the result is not an IValidator, null is returned.
            return Activator.CreateInstance(TypeCatalog.GetRegisteredType("Torderel.Framework.Validation.StringLengthValidator"), new object[] { parameters, WorkItem }) as IValidator;
        }

        #endregion
    }
}
