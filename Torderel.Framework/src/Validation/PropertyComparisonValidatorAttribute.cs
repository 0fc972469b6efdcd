#region Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Attribute encapsulating a property comparison validator.
    /// </summary>
    /// <remarks>
    /// Some usages assumes the requirement that two properties should be equal or two properties should not be equal, so
    /// this attribute is encapsulating a property comparison validator that takes into account a comparison
    /// operation
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property,
        AllowMultiple = true,
        Inherited = false)]
    public sealed class PropertyComparisonValidatorAttribute : ValueValidatorAttribute
    {
        #region Fields

        // The property name to carry out comparison with.
        private readonly string propertyToCompare;
        // Operation to carry out in comparison.
        private readonly ComparisonOperator comparisonOperator;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the property name to carry out comparison with.
        /// </summary>
        /// <value>
        /// The property name to carry out comparison with.
        /// </value>
        public string PropertyToCompare
        {
            get { return propertyToCompare; }
        }

        /// <summary>
        /// Gets the operation to carry out.
        /// </summary>
        /// <value>
        /// The operation to carry out.
        /// </value>
        public ComparisonOperator ComparisonOperator
        {
            get { return comparisonOperator; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Create an instance of <see cref="PropertyComparisonValidatorAttribute"/>.
        /// </summary>
        /// <param name="propertyToCompare">Property to carry out comparison with.</param>
        /// <param name="comparisonOperator">The type of comparison that is checked by the validator.</param>
        public PropertyComparisonValidatorAttribute([NotNull] string propertyToCompare,
            ComparisonOperator comparisonOperator)
        {
            // Null is rejected when the attribute is built, so the validator always gets a name.
            // An empty name, or one that is not a property of the owning type, is not caught here.
            if (propertyToCompare == null) throw new ArgumentNullException("propertyToCompare");

            this.propertyToCompare = propertyToCompare;
            this.comparisonOperator = comparisonOperator;
        }

        #endregion

        #region ValidationAttribute Implementation

        /// <summary>
        /// Creates the validator described by this attribute.
        /// </summary>
        /// <returns>The created validator object.</returns>
        protected override IValidator DoCreateValidator()
        {
            // The keys must match the names the validator reads. The base Validator reads
            // "customMessageId" and "nullable"; the other keys are left to the comparison
            // validator.
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            // get configuration parameters.
            parameters["comparisonOperator"] = comparisonOperator;
            // Only the property's name is passed, as a string, not its value.
            parameters["propertyToCompare"] = propertyToCompare;
            parameters["customMessageId"] = ValidationMessageId;
            parameters["negated"] = ValidationNegated;
            parameters["nullable"] = ValidationNullable;

            // The type is looked up by name in the type catalog captured by CreateValidator, so it
            // must be registered there with a (parameters, WorkItem) constructor. A created object
            // that is not an IValidator gives null.
            return Activator.CreateInstance(TypeCatalog.GetRegisteredType("Torderel.Framework.Validation.PropertyComparisonValidator"), new object[] { parameters, WorkItem }) as IValidator;
        }

        #endregion
    }
}
