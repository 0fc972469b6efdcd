namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Provides information about trial licenses.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class TrialLicenseInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrialLicenseInfo"/> class.
        /// </summary>
        protected TrialLicenseInfo()
        {
        }

        /// <summary>
        /// Gets the start of a trial license.
        /// </summary>
		public TrialLicenseStart StartOfTrialLicense { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the trial license period  has already started.
        /// </summary>
        /// <value><c>true</c> if the trial license period has already started; otherwise, <c>false</c>.</value>
		public bool IsTrialLicensePeriodStarted { get; protected set; }

        /// <summary>
        /// Gets the remaining days for the trial license.
        /// </summary>
        /// <value>
        /// The remaining days for the trial license.
        /// </value>
        public uint? RemainingDaysForTrialLicense { get; protected set; }

	    /// <summary>
        /// Gets the maximum days allowed for a trial license.
	    /// </summary>
		public uint MaxDaysForTrialLicense { get; protected set; }
    }
}
