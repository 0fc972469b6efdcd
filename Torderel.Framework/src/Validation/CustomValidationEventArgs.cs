#region Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Extenders;

#endregion
namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Event arguments for validation events.
    /// </summary>
    [Serializable]
    public class CustomValidationEventArgs : EventArgs
    {
        /// <summary>
        /// Because the class is [Serializable], the objects behind these interface-typed fields
        /// must be serializable at run time, or serializing the event arguments throws.
        /// </summary>
        private readonly ICustomValidator customValidator;
        private readonly object targetObjectValue;
        private bool isValid;
        private IValidationResult validationResult;
        private readonly ICollection<IExtender> extenderCollection;
        private IExtenderContext extenderContext;

        ///<summary>
        /// Create a validation event arguments object.
        ///</summary>
        ///<param name="customValidator">The validator associated with the event.</param>
        ///<param name="targetValue">The value of the target object that has been validated.</param>
        ///<param name="validationResult">The validation result attached to the event.</param>
        ///<param name="extenderCollection">The validation extenders attached to the event.</param>
        ///<param name="extenderContext">The extender context attached to the event.</param>
        public CustomValidationEventArgs(ICustomValidator customValidator,
            object targetValue,
            IValidationResult validationResult,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext)
        {
            // References are stored as given, with no null checks. IsValid is not set here and
            // starts false until a handler assigns it.
            this.targetObjectValue = targetValue;
            this.customValidator = customValidator;
            this.validationResult = validationResult;
            this.extenderCollection = extenderCollection;
            this.extenderContext = extenderContext;
        }

        /// <summary>
        /// Gets the target object that was validated.
        /// </summary>
        public object TargetObjectValue
        {
            get { return targetObjectValue; }
        }


        /// <summary>
        /// Gets the validator for the event.
        /// </summary>
        public ICustomValidator CustomValidator
        {
            get { return customValidator; }
        }

        /// <summary>
        /// Get the validation result for the event.
        /// </summary>
        public IValidationResult ValidationResult
        {
            // ValidationResult, IsValid and ExtenderContext can be replaced after construction.
            // The validator, the target value and the extender collection cannot.
            get { return validationResult; }
            set { validationResult = value; }
        }

        /// <summary>
        /// Indicate whether the validation succeeded.
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }

        /// <summary>
        /// Gets the extenders collection.
        /// </summary>
        public ICollection<IExtender> ExtenderCollection
        {
            // Only the reference is read-only. The collection itself can still be changed by
            // whoever holds it.
            get { return extenderCollection; }
        }

        /// <summary>
        /// Gets the extender context.
        /// </summary>
        public IExtenderContext ExtenderContext
        {
            get { return extenderContext; }
            set { extenderContext = value; }
        }
    }
}
