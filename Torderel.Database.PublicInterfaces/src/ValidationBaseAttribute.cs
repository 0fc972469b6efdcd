using System;
using System.Reflection;

namespace Torderel.Database.PublicInterfaces
{
    /// <summary>
    /// Base class for validation attributes
    /// </summary>
    public abstract class ValidationBaseAttribute : Attribute
    {
        /// <summary>
        /// Checks PropertyInfo for valid based on attribute
        /// </summary>
        public virtual void IsValid(PropertyInfo pi, Object toValidate)
        {
            // Subclasses must override this method; calling the base version always throws.
            throw new NotSupportedException();
        }
    }
}
