#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Abstract base class for validators.
    /// </summary>
    /// <remarks>
    /// Validator encapsulates validation of a specified validation aspect. 
    /// </remarks>
    public abstract class Validator : IValidator
    {
        #region Fields
        // The specified custom validation message identifier to be used instead of the default configured one.
        private string customMessageId;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Gets a new <see cref="IValidationResult"/> implementation.
        /// </summary>
        /// <param name="messageId">The message identifier for the validation result object.</param>
        /// <returns>
        /// A new <see cref="IValidationResult"/> implementation.
        /// </returns>
        protected abstract IValidationResult GetNewValidationResult(string messageId);

        /// <summary>
        /// Gets a new <see cref="IValidationResultCollection"/> implementation.
        /// </summary>
        /// <returns>
        /// A new <see cref="IValidationResultCollection"/> implementation.
        /// </returns>
        protected abstract IValidationResultCollection GetNewValidationResultCollection();

        /// <summary>
        /// Validates the specified object.
        /// </summary>
        /// <param name="validationItemParent">The object owning the validated item.</param>
        /// <param name="validationItem">The item that is to be validated.</param>
        /// <param name="validationItemPropertyDescriptor">The descriptor of the validated property.</param>
        /// <param name="result">The validation result object.</param>
        /// <param name="extenderCollection">The extenders applied to validation results.</param>
        /// <param name="extenderContext">The extender context.</param>
        /// <returns>
        /// <c>true</c> if the validation succeeded; otherwise <c>false</c>.
        /// </returns>
        protected abstract bool DoValidation(object validationItemParent,
            object validationItem,
            PropertyDescriptor validationItemPropertyDescriptor,
            IValidationResultCollection result,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext);
        #endregion

        #region IValidator Implementation

        /// <summary>
        /// Defaults to true. The dictionary constructor changes it only when a "nullable" key is
        /// present. The attributes in this namespace always supply that key, so validators they
        /// create take ValidationNullable rather than this default.
        /// </summary>
        private bool nullable = true;
        /// <summary>
        /// Flag indicating the validator can take empty values.
        /// </summary>
        /// <value>The value to be nullable.</value>
        public bool Nullable
        {
            get { return nullable; }
            set { nullable = value; }
        }

        ///<summary>
        /// Gets the custom message id.
        ///</summary>
        public string CustomMessageId
        {
            get { return customMessageId; }
            set { customMessageId = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize an instance of the <see cref="Validator"/> class.
        /// </summary>
        protected Validator()
        {
        }


        /// <summary>
        /// Initialize an instance of the <see cref="Validator"/> class.
        /// </summary>
        /// <param name="customMessageId">The custom message.</param>
        protected Validator(string customMessageId)
        {
            this.customMessageId = customMessageId;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Validator"/> class.
        /// </summary>
        /// <param name="parameters">Dictionary containing all required parameters for this validator.</param>
        protected Validator(IDictionary<string, object> parameters)
        {
            // With null parameters the defaults stay: no custom message and nullable true. This
            // constructor reads only these two keys and ignores the rest; bounds, negation and
            // similar keys are left to derived constructors.
            if (parameters != null)
            {
                if (parameters.ContainsKey("customMessageId"))
                {
                    // "as string" turns a non-string value into null, and a null value stays null.
                    // ActualMessageId then falls back to DefaultMessageId.
                    this.customMessageId = parameters["customMessageId"] as string;
                }

                if (parameters.ContainsKey("nullable"))
                {
                    // Convert.ToBoolean maps null to false and any nonzero number to true. It
                    // parses "True" or "false" in any case, and throws FormatException for other
                    // strings such as "yes".
                    this.nullable = Convert.ToBoolean(parameters["nullable"], CultureInfo.CurrentCulture);
                }
            }
        }
        #endregion

        #region IValidator Implementation
        /// <summary>
        /// Validates the specified object and returns the result.
        /// </summary>
        /// <param name="validationItemParent">The object owning the validated item.</param>
        /// <param name="validationItem">The item that is to be validated.</param>
        /// <param name="validationItemPropertyDescriptor">The descriptor of the validated property.</param>
        /// <param name="extenderCollection">The extenders applied to validation results.</param>
        /// <param name="extenderContext">The extender context.</param>
        /// <returns>
        /// The results of the validation.
        /// </returns>
        public bool Validate(object validationItemParent,
            object validationItem,
            PropertyDescriptor validationItemPropertyDescriptor,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext)
        {
            // This overload gives DoValidation a fresh collection that is never returned, so
            // callers get only the success flag. Use the overload that takes a collection to keep
            // the results.
            IValidationResultCollection result = GetNewValidationResultCollection();
            return DoValidation(validationItemParent,
                validationItem,
                validationItemPropertyDescriptor,
                result,
                extenderCollection,
                extenderContext);
        }

        /// <summary>
        /// Validate the specified object and save the validation result in the result collection. 
        /// </summary>
        /// <param name="validationItemParent">The object owning the validated item.</param>
        /// <param name="validationItem">The element to be validated.</param>
        /// <param name="validationItemPropertyDescriptor">The descriptor of the validated property.</param>
        /// <param name="result">The collection of validator results.</param>
        /// <param name="extenderCollection">The extenders applied to validation results.</param>
        /// <param name="extenderContext">The extender context.</param>
        /// <returns><c>true</c> if the validation succeeded; otherwise <c>false</c>.</returns>
        public bool Validate(object validationItemParent,
            object validationItem,
            PropertyDescriptor validationItemPropertyDescriptor,
            IValidationResultCollection result,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext)
        {
            // The caller owns this collection, and results are added to whatever it already holds.
            return DoValidation(validationItemParent,
                validationItem,
                validationItemPropertyDescriptor,
                result,
                extenderCollection,
                extenderContext);
        }

        ///<summary>
        /// Gets a description of the default message id.
        ///</summary>
        public abstract string DefaultMessageId { get; }

        /// <summary>
        /// Gets the message identifier.
        /// In case a <see cref="CustomMessageId"/> was specified, it is taken instead of the default one.
        /// </summary>
        protected string ActualMessageId => string.IsNullOrEmpty(customMessageId) ? DefaultMessageId : customMessageId;

        #endregion

        #region Utility Methods
        /// <summary>
        /// Generates the result of the validation.
        /// </summary>
        /// <param name="validationItemParent">The object owning the validated item.</param>
        /// <param name="validationItem">The item that has been validated.</param>
        /// <param name="validationItemPropertyDescriptor">The descriptor of the validated property.</param>
        /// <param name="extenderCollection">The extenders applied to the validation result.</param>
        /// <param name="extenderContext">The extender context.</param>
        /// <returns>The results of the validation.</returns>
        protected virtual IValidationResult GenerateResult(object validationItemParent,
            object validationItem,
            PropertyDescriptor validationItemPropertyDescriptor,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext)
        {
            // ActualMessageId uses CustomMessageId unless it is null or empty, so an empty custom
            // id falls back to DefaultMessageId. The result is only returned, not added to any
            // collection; the caller must add it.
            IValidationResult result = GetNewValidationResult(ActualMessageId);

            result.ParentItem = validationItemParent;
            result.ValidationItem = validationItem;

            // With no descriptor, for example when validating a standalone value,
            // ValidationItemName and ValidationItemDisplayName stay unset.
            if (validationItemPropertyDescriptor != null)
            {
                result.ValidationItemName = validationItemPropertyDescriptor.Name;
                result.ValidationItemDisplayName = validationItemPropertyDescriptor.DisplayName;
            }

            if (extenderCollection != null)
            {
                // Extenders run in collection order. Each one sees the result returned by the
                // previous one, so an extender that replaces the result affects every later one.
                // Entries that are not IValidationResultExtender are skipped.
                foreach (IExtender extender in extenderCollection)
                {
                    IValidationResultExtender resultExtender = extender as IValidationResultExtender;

                    if (resultExtender != null && resultExtender.CanExtend(result, extenderContext))
                    {
                        // Extend may return a different object, and only the returned one is kept.
                        result = resultExtender.Extend(result, extenderContext);
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
