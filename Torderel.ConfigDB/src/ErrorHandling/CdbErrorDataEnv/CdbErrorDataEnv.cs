using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv {

	/// <summary>
	/// Defines the <see cref="CdbErrorNotAllowedInstallDataEnv" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNotAllowedInstallDataEnv : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNotAllowedInstallDataEnv"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="benutzer">The Benutzer<see cref="string"/></param>
		/// <param name="rechnername">The Rechnername<see cref="string"/></param>
		/// <param name="prozess">The Prozess<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNotAllowedInstallDataEnv(object sender, string benutzer, string rechnername, string prozess)
			: base(sender, "4202", foreignUserException: false, benutzer, rechnername, prozess)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoMappingForDataPathId" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoMappingForDataPathId : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoMappingForDataPathId"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="datenpfadId">The DatenpfadId<see cref="string"/></param>
		/// <param name="benutzer">The Benutzer<see cref="string"/></param>
		/// <param name="rechnername">The Rechnername<see cref="string"/></param>
		/// <param name="prozess">The Prozess<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoMappingForDataPathId(object sender, string datenpfadId, string benutzer, string rechnername, string prozess)
			: base(sender, "4204", foreignUserException: false, datenpfadId, benutzer, rechnername, prozess)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoDataPathDueToInvalidRegistration" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoDataPathDueToInvalidRegistration : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoDataPathDueToInvalidRegistration"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="datenpfadId">The DatenpfadId<see cref="string"/></param>
		/// <param name="komponetenId">The KomponetenId<see cref="string"/></param>
		/// <param name="datenkategorie">The Datenkategorie<see cref="string"/></param>
		/// <param name="index">The Index<see cref="string"/></param>
		/// <param name="maschine">The Maschine<see cref="string"/></param>
		/// <param name="benutzer">The Benutzer<see cref="string"/></param>
		/// <param name="rechnername">The Rechnername<see cref="string"/></param>
		/// <param name="prozess">The Prozess<see cref="string"/></param>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoDataPathDueToInvalidRegistration(object sender, string datenpfadId, string komponetenId, string datenkategorie, string index, string maschine, string benutzer, string rechnername, string prozess)
			: base(sender, "4206", foreignUserException: false, datenpfadId, komponetenId, datenkategorie, index, maschine, benutzer, rechnername, prozess)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoDataPathForComponentDataCategory" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoDataPathForComponentDataCategory : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoDataPathForComponentDataCategory"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="komponetenId">The KomponetenId<see cref="string"/></param>
		/// <param name="datenkategorie">The Datenkategorie<see cref="string"/></param>
		/// <param name="benutzer">The Benutzer<see cref="string"/></param>
		/// <param name="rechnername">The Rechnername<see cref="string"/></param>
		/// <param name="prozess">The Prozess<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoDataPathForComponentDataCategory(object sender, string komponetenId, string datenkategorie, string benutzer, string rechnername, string prozess)
			: base(sender, "4207", foreignUserException: false, komponetenId, datenkategorie, benutzer, rechnername, prozess)
		{
		}
	}
}
