#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Requires a value on the property: null (and an empty value, as the validator judges it)
    /// fails, or passes when <see cref="ValueValidatorAttribute.ValidationNegated"/> is set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
        AllowMultiple = true,
        Inherited = false)]
    public sealed class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        #region ValidationAttribute Implementation

        protected override IValidator DoCreateValidator()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters["negated"] = ValidationNegated;
            parameters["customMessageId"] = ValidationMessageId;
            // A null value is exactly what this validator rejects.
            parameters["nullable"] = false;

            // Resolved by name through the type catalog captured in CreateValidator, like the
            // other value validators.
            return Activator.CreateInstance(TypeCatalog.GetRegisteredType("Torderel.Framework.Validation.NotNullValidator"), new object[] { parameters, WorkItem }) as IValidator;
        }

        #endregion
    }
}
