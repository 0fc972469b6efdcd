namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines type of class validation.
    /// </summary>
    public enum ClassValidationType
    {
        /// <summary>
        /// Complete (validation and subvalidation)
        /// </summary>
        Complete = 0,

        /// <summary>
        /// Execute validation but not subvalidation
        /// </summary>
        ValidationOnly,

        /// <summary>
        /// Execute subvalidation but not validation
        /// </summary>
        SubValidationOnly,

        /// <summary>
        /// Execute neither validation nor subvalidation
        /// </summary>
        None
    }
    
}
