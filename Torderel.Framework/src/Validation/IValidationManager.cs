namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Service that validates single values with a configured validator.
    /// </summary>
    public interface IValidationManager
    {
        /// <summary>
        /// A new, empty validator configuration to fill in and pass to <see cref="Validate"/>.
        /// </summary>
        IValidatorInformation CreateValidatorInformation();

        /// <summary>
        /// Validates the value with the configured validator; an empty collection means valid.
        /// </summary>
        IValidationResultCollection Validate(object value, IValidatorInformation validatorInformation);
    }
}
