namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines how circular references should be detected.
    /// </summary>
    public enum CircularReferencesDetectionType
    {
        /// <summary>
        /// Detect circular-references by complete validation.
        /// </summary>
        CompleteValidation,

        /// <summary>
        /// Detect circular-references only by subvalidation ignoring a request for complete validation.
        /// </summary>
        SubValidation
    }
}
