using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.Extenders;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Validates one value (a property of a parent object); see <see cref="Validator"/>.
    /// </summary>
    public interface IValidator
    {
        /// <summary>Whether null passes the validation.</summary>
        bool Nullable { get; set; }

        /// <summary>The message id used instead of <see cref="DefaultMessageId"/> when set.</summary>
        string CustomMessageId { get; set; }

        string DefaultMessageId { get; }

        bool Validate(object validationItemParent,
            object validationItem,
            PropertyDescriptor validationItemPropertyDescriptor,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext);

        bool Validate(object validationItemParent,
            object validationItem,
            PropertyDescriptor validationItemPropertyDescriptor,
            IValidationResultCollection result,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext);
    }

    /// <summary>
    /// One failed validation: the message and the item it is about.
    /// </summary>
    public interface IValidationResult
    {
        string MessageId { get; }

        object ParentItem { get; set; }

        object ValidationItem { get; set; }

        string ValidationItemName { get; set; }

        string ValidationItemDisplayName { get; set; }
    }

    /// <summary>
    /// The results of a validation run.
    /// </summary>
    public interface IValidationResultCollection : ICollection<IValidationResult>
    {
        /// <summary>True when the collection holds no result.</summary>
        bool IsValid { get; }
    }

    /// <summary>
    /// An extender that may change or replace a validation result before it is returned.
    /// </summary>
    public interface IValidationResultExtender : IExtender
    {
        IValidationResult Extend(IValidationResult result, IExtenderContext extenderContext);
    }

    /// <summary>
    /// The configuration of one validator of a member (type name and parameters).
    /// </summary>
    public interface IValidatorInformation
    {
        string ValidatorTypeName { get; set; }

        IDictionary<string, object> Parameters { get; }

        /// <summary>The validator's type name (the name the VVpro presentation sets it by; same as ValidatorTypeName).</summary>
        string TypeName { get; set; }

        /// <summary>Adds a parameter for the validator.</summary>
        void AddParameter(string name, object value);
    }

    /// <summary>
    /// Base of all attributes that describe validation on a type or member.
    /// </summary>
    public abstract class BaseValidationAttribute : Attribute
    {
        private string validationRuleset = string.Empty;
        private bool validationNullable = true;

        /// <summary>
        /// The message id the created validator reports instead of its default one.
        /// </summary>
        public string ValidationMessageId { get; set; }

        /// <summary>
        /// Whether null passes the validation; true by default.
        /// </summary>
        public bool ValidationNullable
        {
            get { return validationNullable; }
            set { validationNullable = value; }
        }

        /// <summary>
        /// The rule set the validation belongs to; empty for the default rule set.
        /// </summary>
        public string ValidationRuleset
        {
            get { return validationRuleset; }
            set { validationRuleset = value ?? string.Empty; }
        }
    }

    /// <summary>
    /// How a range validator treats one of its bounds.
    /// </summary>
    public enum RangeBoundaryType
    {
        /// <summary>The bound is not checked.</summary>
        Ignore = 0,

        /// <summary>The bound itself is allowed.</summary>
        Inclusive,

        /// <summary>The bound itself is not allowed.</summary>
        Exclusive,
    }

    /// <summary>
    /// Whether the validation descends into the sub objects of the validated object.
    /// </summary>
    public enum ValidateSubTypes
    {
        /// <summary>As the member's configuration (ValidateSubData) says.</summary>
        UseConfiguration = 0,

        Always,

        Never,
    }
}
