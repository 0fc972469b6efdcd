using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorCaSServerError {

	/// <summary>
	/// Defines the <see cref="CdbErrorDataPartitionNotLoaded" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorDataPartitionNotLoaded : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorDataPartitionNotLoaded"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="clientBenutzer">The ClientBenutzer<see cref="string"/></param>
		/// <param name="servername">The Servername<see cref="string"/></param>
		/// <param name="configdbDatenpartitionen">The ConfigdbDatenpartitionen<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDataPartitionNotLoaded(object sender, string clientBenutzer, string servername, string configdbDatenpartitionen)
			: base(sender, "3601", foreignUserException: false, clientBenutzer, servername, configdbDatenpartitionen)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorUserToPartitionBindingAmbigious" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorUserToPartitionBindingAmbigious : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorUserToPartitionBindingAmbigious"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="clientBenutzer">The ClientBenutzer<see cref="string"/></param>
		/// <param name="servername">The Servername<see cref="string"/></param>
		/// <param name="mehrfacheZuordnungDesClientBenutzersZuFolgendenConfigDBDatenpartitionen">The MehrfacheZuordnungDesClientBenutzersZuFolgendenConfigDBDatenpartitionen<see cref="string"/></param>
		/// <param name="fürDiesenServerKonfigurierteConfigDBDatenpartitionen">The FürDiesenServerKonfigurierteConfigDBDatenpartitionen<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorUserToPartitionBindingAmbigious(object sender, string clientBenutzer, string servername, string mehrfacheZuordnungDesClientBenutzersZuFolgendenConfigDBDatenpartitionen, string fürDiesenServerKonfigurierteConfigDBDatenpartitionen)
			: base(sender, "3604", foreignUserException: false, clientBenutzer, servername, mehrfacheZuordnungDesClientBenutzersZuFolgendenConfigDBDatenpartitionen, fürDiesenServerKonfigurierteConfigDBDatenpartitionen)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoDataPartitionConfigured" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoDataPartitionConfigured : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoDataPartitionConfigured"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="servername">The Servername<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoDataPartitionConfigured(object sender, string servername) : base(sender, "3606", foreignUserException: false, servername)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorUserUnknownForCcAccess" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorUserUnknownForCcAccess : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorUserUnknownForCcAccess"/> class.
		/// </summary>
        /// <param name="sender">The Absender</param>
		/// <param name="clientBenutzer">The ClientBenutzer<see cref="string"/></param>
		/// <param name="servername">The Servername<see cref="string"/></param>
		/// <param name="centralconfigurationDatenbereich">The CentralconfigurationDatenbereich<see cref="string"/></param>
		/// <param name="zugriffstyp">The Zugriffstyp<see cref="string"/></param>
		/// <param name="log">The Log<see cref="string"/></param>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorUserUnknownForCcAccess(object sender, string clientBenutzer, string servername, string centralconfigurationDatenbereich, string zugriffstyp, string log)
			: base(sender, "3607", foreignUserException: true, clientBenutzer, servername, centralconfigurationDatenbereich, zugriffstyp, log)
		{
		}
	}
}
