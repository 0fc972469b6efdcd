using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3 {
	
	/// <summary>
	/// Defines the <see cref="CdbErrorNoSelDir" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoSelDir : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoSelDir"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="komponente">The Komponente<see cref="string"/></param>
		/// <param name="datenkategorie">The Datenkategorie<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoSelDir(object sender, string komponente, string datenkategorie)
			: base(sender, "3300", foreignUserException: false, komponente, datenkategorie)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoAvailDir" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoAvailDir : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoAvailDir"/> class.
		/// </summary>
		/// <param name="sender">The Absender</param>
		/// <param name="komponente">The Komponente<see cref="string"/></param>
		/// <param name="datenkategorie">The Datenkategorie<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoAvailDir(object sender, string komponente, string datenkategorie)
			: base(sender, "3301", foreignUserException: false, komponente, datenkategorie)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoAvailDirWithDataPathId" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoAvailDirWithDataPathId : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoAvailDirWithDataPathId"/> class.
		/// </summary>
        /// <param name="sender">The Absender</param>
        /// <param name="datenpfadId">The DatenpfadId<see cref="string"/></param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoAvailDirWithDataPathId(object sender, string datenpfadId) : base(sender, "3302", foreignUserException: false, datenpfadId)
		{
		}
	}

	/// <summary>
	/// Defines the <see cref="CdbErrorNoCentralConfigurationServer" />
	/// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	internal class CdbErrorNoCentralConfigurationServer : ConfigDBErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CdbErrorNoCentralConfigurationServer"/> class.
		/// </summary>
        /// <param name="sender">The Absender</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoCentralConfigurationServer(object sender) : base(sender, "3303", foreignUserException: true)
		{
		}
	}
}
