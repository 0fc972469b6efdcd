#region Using Directives

using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Attribute encapsulating the composition of a composite validator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class
        | AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Field
        | AttributeTargets.Parameter,
        AllowMultiple = true,
        Inherited = false)]
    public sealed class ValidatorCompositionAttribute : BaseValidationAttribute
    {
        #region Constant Fields
        ///<summary>
        /// Default value for <see cref="ResultStyle"/>.
        ///</summary>
        public const CompositionResultStyle CompositionResultStyleDefault = CompositionResultStyle.Relevant;
        #endregion

        #region Fields

        // The composition type of the composite validator that is described by this attribute.
        private readonly CompositionType compositionType;

        // The composition result produced by the composite validator that is described by this attribute.
        private readonly CompositionResultStyle resultStyle = CompositionResultStyleDefault;

        #endregion

        #region Constructors

        ///<summary>
        /// Create a <see cref="ValidatorCompositionAttribute"/>.
        ///</summary>
        ///<param name="compositionType">The composition type.</param>
        public ValidatorCompositionAttribute(CompositionType compositionType)
        {
            // This attribute derives from BaseValidationAttribute rather than ValidationAttribute
            // and creates no validator. It only carries a composition type and a result style.
            // With this constructor the result style keeps its initializer value, Relevant.
            this.compositionType = compositionType;
        }

        ///<summary>
        /// Create a <see cref="ValidatorCompositionAttribute"/>.
        ///</summary>
        public ValidatorCompositionAttribute(CompositionType compositionType, CompositionResultStyle resultStyle)
        {
            // The field initializer has already set Relevant by this point. The assignment below
            // overrides it with the caller's value.
            this.compositionType = compositionType;
            this.resultStyle = resultStyle;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the composition type used by the validator composition.
        /// </summary>
        public CompositionType CompositionType
        {
            get { return compositionType; }
        }

        /// <summary>
        /// Gets the result style used by the validator composition.
        /// </summary>
        public CompositionResultStyle ResultStyle
        {
            get { return resultStyle; }
        }
        #endregion
    }
}
