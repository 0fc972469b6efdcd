using System;

namespace Torderel.Database.PublicInterfaces
{
    /// <summary>
    /// Validator for Attributes
    /// </summary>
    public static class ValidationAttributeValidator
    {
        /// <summary>
        /// Validates Attributes
        /// </summary>
        /// <param name="toValidate">Object whose properties are validated</param>
        public static void Validate(object toValidate)
        {
            // A null object counts as valid and no exception is raised.
            if (toValidate == null)
                return;

            foreach (var pi in toValidate.GetType().GetProperties())
            {
                // Inherited attributes are included, so a property that overrides one still gets
                // the base property's validation attributes.
                foreach (var prop in Attribute.GetCustomAttributes(pi, typeof(ValidationBaseAttribute), true))
                {
                    ((ValidationBaseAttribute)prop).IsValid(pi, toValidate);
                }
            }
        }
    }
}
