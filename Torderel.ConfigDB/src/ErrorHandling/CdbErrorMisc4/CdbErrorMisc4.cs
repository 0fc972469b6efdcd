using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4 {

	/// <summary>
	/// Defines the <see cref="CdbErrorWrongEnumConfigKeySection" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWrongEnumConfigKeySection : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorWrongEnumConfigKeySection"/> class.
		/// </summary>
        /// <param name="sender">The Absender</param>
        /// <param name="configkeysection">The ConfigkeySection<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWrongEnumConfigKeySection(object sender, string configkeysection) : base(sender, "3400", foreignUserException: false, configkeysection)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorWrongEnumTCDBSubRegion" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWrongEnumTCDBSubRegion : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorWrongEnumTCDBSubRegion"/> class.
		/// </summary>
        /// <param name="sender">The Absender</param>
        /// <param name="subregion">The Subregion<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWrongEnumTCDBSubRegion(object sender, string subregion) : base(sender, "3401", foreignUserException: false, subregion)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorWrongEnumWellKnownResourceId" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWrongEnumWellKnownResourceId : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorWrongEnumWellKnownResourceId"/> class.
		/// </summary>
        /// <param name="sender">The Absender</param>
        /// <param name="wellknownresourceid">The Wellknownresourceid<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWrongEnumWellKnownResourceId(object sender, string wellknownresourceid) : base(sender, "3404", foreignUserException: false, wellknownresourceid)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorWrongEnumConfigKeySectionForPackages" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWrongEnumConfigKeySectionForPackages : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorWrongEnumConfigKeySectionForPackages"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="configkeysection">The ConfigkeySection<see cref="string"/></param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWrongEnumConfigKeySectionForPackages(object sender, string configkeysection) : base(sender, "3406", foreignUserException: false, configkeysection)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorWrongEnumConfigKeySectionForComponents" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWrongEnumConfigKeySectionForComponents : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorWrongEnumConfigKeySectionForComponents"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="configkeysection">The ConfigkeySection<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWrongEnumConfigKeySectionForComponents(object sender, string configkeysection) : base(sender, "3407", foreignUserException: false, configkeysection)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorWrongEnumRegistrySection" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorWrongEnumRegistrySection : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorWrongEnumRegistrySection"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="registrysection">The Registrysection<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWrongEnumRegistrySection(object sender, string registrysection) : base(sender, "3408", foreignUserException: false, registrysection)
		{
		}
	}
}
