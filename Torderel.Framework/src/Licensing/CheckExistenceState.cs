using System;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Returns the State of the request for Existence check.
    /// Licensing API v1.2
    /// 
    /// </summary>
	public class CheckExistenceState
    {
		/// <summary>
		/// New instance of the <see cref="CheckExistenceState"/> class.
		/// </summary>
		/// <param name="featureKey">FeatureKey of the checked Feature.</param>
		/// <param name="licenseExists">License exists?.</param>
		/// <param name="errorInfo">ErrorInfo.</param>
		public CheckExistenceState(FeatureKey featureKey, bool? licenseExists, ErrorInfo errorInfo)
		{
			FeatureKey = featureKey;
			// A null argument leaves LicenseExists unset, which is also null, meaning unknown
			// rather than no.
			if (licenseExists.HasValue)
			{
				LicenseExists = licenseExists;
			}
			// An ErrorInfo may be present whether or not existence could be decided.
			ErrorInfo = errorInfo;
		}

		/// <summary>
		/// New instance of the <see cref="CheckExistenceState"/> class with an unknown existence state.
		/// </summary>
		/// <param name="featureKey">FeatureKey of the checked Feature.</param>
		protected CheckExistenceState(FeatureKey featureKey)
		{
			// ErrorInfo stays null with this constructor.
			FeatureKey = featureKey;
			// Null states that existence is unknown, which differs from false.
			LicenseExists = null;
		}

		/// <summary>
		/// New instance of the <see cref="CheckExistenceState"/> class.
		/// </summary>
		protected CheckExistenceState()
		{
		}

		/// <summary>
		/// Gets the FeatureKey of the checked Feature.
		/// </summary>
		/// <value>Contains the Id and the Version of the FeatureKey.</value>
		public FeatureKey FeatureKey { get; protected set; }

		/// <summary>
		/// Gets whether a License for the feature exists.
		/// </summary>
		public bool? LicenseExists { get; protected set; }

		/// <summary>
		/// Gets ErrorInfo.
		/// </summary>
		public ErrorInfo ErrorInfo { get; protected set; }
    }
}
