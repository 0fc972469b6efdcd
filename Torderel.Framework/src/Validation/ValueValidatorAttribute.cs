#region Using Directives

using System;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Base class for attributes that specify or create validators.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
        AllowMultiple = true,
        Inherited = false)]
    public abstract class ValueValidatorAttribute : ValidationAttribute
    {
        /// <summary>
        /// Gets or sets a flag to indicate that the validation is negated.
        /// </summary>
        /// <value>
        /// Flag that indicates that the validation is negated.
        /// </value>
        public bool ValidationNegated
        {
            // An auto-property that defaults to false. Derived attributes pass it to their
            // validator under the "negated" key.
            get;
            set;
        }
    }
}
