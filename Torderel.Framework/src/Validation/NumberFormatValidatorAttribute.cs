#region Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Attribute encapsulating a number format validator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
        AllowMultiple = true,
        Inherited = false)]
    public sealed class NumberFormatValidatorAttribute : ValueValidatorAttribute
    {
        #region Fields

        // The maximum number of digits before the decimal point.
        private readonly int maxDigitsBeforeDecimalPoint;
        // The maximum number of digits after the decimal point.
        private readonly int maxDigitsAfterDecimalPoint;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the maximum number of digits before the decimal point.
        /// </summary>
        /// <value>
        /// The maximum number of digits before the decimal point.
        /// </value>
        public int MaxDigitsBeforeDecimalPoint
        {
            // The value is handed to the validator unchanged; nothing here rejects a negative
            // count.
            get { return maxDigitsBeforeDecimalPoint; }
        }

        /// <summary>
        /// Gets the maximum number of digits after the decimal point.
        /// </summary>
        /// <value>
        /// The maximum number of digits after the decimal point.
        /// </value>
        public int MaxDigitsAfterDecimalPoint
        {
            get { return maxDigitsAfterDecimalPoint; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Create an instance of <see cref="NumberFormatValidatorAttribute"/>.
        /// </summary>
        public NumberFormatValidatorAttribute(int maxDigitsBeforeDecimalPoint, int maxDigitsAfterDecimalPoint)
        {
            this.maxDigitsBeforeDecimalPoint = maxDigitsBeforeDecimalPoint;
            this.maxDigitsAfterDecimalPoint = maxDigitsAfterDecimalPoint;
        }

        #endregion

        #region ValidationAttribute Implementation

        /// <summary>
        /// Creates the validator described by this attribute.
        /// </summary>
        /// <returns>The created validator object.</returns>
        protected override IValidator DoCreateValidator()
        {
            // Each key must match the name the validator reads. A misspelled key is simply absent,
            // so the validator falls back to its own default without any error.
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            // get configuration parameters.
            parameters["maxDigitsBeforeDecimalPoint"] = maxDigitsBeforeDecimalPoint;
            parameters["maxDigitsAfterDecimalPoint"] = maxDigitsAfterDecimalPoint;
            parameters["negated"] = ValidationNegated;
            parameters["customMessageId"] = ValidationMessageId;
            parameters["nullable"] = ValidationNullable;

            // The validator type is resolved by name through the WorkItem's type catalog, so it
            // must be registered there and accept (IDictionary<string, object>, WorkItem). If the
            // created object is not an IValidator, "as" yields null. TypeCatalog is only set by
            // CreateValidator, so this must be reached through that method.
            return Activator.CreateInstance(TypeCatalog.GetRegisteredType("Torderel.Framework.Validation.NumberFormatValidator"), new object[] { parameters, WorkItem }) as IValidator;
        }

        #endregion
    }
}
