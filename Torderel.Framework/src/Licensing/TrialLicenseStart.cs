namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Start of trial license    
    /// </summary>
    public enum TrialLicenseStart
    {
        /// <summary>
        /// Undefined    
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// When installing the program    
        /// </summary>
        Installation = 1,
        /// <summary>
        /// When starting the program for the first time    
        /// </summary>
        FirstProgramStart = 2,
        /// <summary>
        /// Triggered by app    
        /// </summary>
        TriggeredByApplication = 3,
    }
}
