namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the type of Validator
    /// </summary>
    public enum CustomValidationCreationType
    {
        /// <summary>
        /// Static and Singelton with empty constructor
        /// </summary>
        UseAsStatic, 
        
        /// <summary>
        /// Use new and empty constructor
        /// </summary>
        UseNew,

        /// <summary>
        /// Use with object builder (allows initializing for the singleton)
        /// </summary>
        UseObjectBuilder,

        /// <summary>
        /// Use as the workitem service
        /// </summary>
        UseAsService
    }
}
