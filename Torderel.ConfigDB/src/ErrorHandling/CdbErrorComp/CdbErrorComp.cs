using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorComp
{
	/// <summary>
	/// Each class in this file names one component-level failure by a fixed message code passed to
	/// ConfigDBErrorBase; the object array supplies the message details in the order given, so
	/// reordering arguments changes which value lands in which placeholder.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorServerWSListNotEmpty : ConfigDBErrorBase
    {
        /// <summary>
        /// Server comes first, then component and version; the message code is "104" and the second
        /// base argument is always 0 here, as in every error of this file.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorServerWSListNotEmpty(object sender, string server, string komponente, string version)
			: base(sender, "104", 0, new object[] { server, komponente, version }) { }
    }

    /// <summary>
    /// Raised with code "105"; the install type value leads the detail array, ahead of component
    /// and version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorInvalidInstallType : ConfigDBErrorBase
    {
        /// <summary>
        /// The install type is passed as a string, so any value, including one the store does not
        /// know, can be reported unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidInstallType(object sender, string installationstyp, string komponente, string version)
            : base(sender, "105", 0, new object[] { installationstyp, komponente, version }) { }
    }

    /// <summary>
    /// Code "108" carries component then data category; CdbErrorNoSuchDataCategory uses the same
    /// two details in the same order but code "109".
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDataDirectoriesConfigured : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDataDirectoriesConfigured(object sender, string komponente, string datenkategorie)
            : base(sender, "108", 0, new object[] { komponente, datenkategorie }) { }
    }

    /// <summary>
    /// Same detail layout as CdbErrorDataDirectoriesConfigured; only the code "109" tells the two
    /// apart.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoSuchDataCategory : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoSuchDataCategory(object sender, string komponente, string datenkategorie)
            : base(sender, "109", 0, new object[] { komponente, datenkategorie }) { }
    }

    /// <summary>
    /// Code "110" with the component as its only detail.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorIsCompulsorySubcomponent : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorIsCompulsorySubcomponent(object sender, string komponente)
            : base(sender, "110", 0, new object[] { komponente }) { }
    }

    /// <summary>
    /// Codes "111", "112" and "113" each take only the component, so the message text for each must
    /// expect exactly one detail.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoDataName : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoDataName(object sender, string komponente)
            : base(sender, "111", 0, new object[] { komponente }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoDataDir : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoDataDir(object sender, string komponente)
            : base(sender, "112", 0, new object[] { komponente }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoDataCategory : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoDataCategory(object sender, string komponente)
            : base(sender, "113", 0, new object[] { komponente }) { }
    }

    /// <summary>
    /// Code "114" passes an empty detail array, so its message must need no placeholders.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCannotRemoveConfigDB : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotRemoveConfigDB(object sender)
            : base(sender, "114", 0, new object[] { }) { }
    }

    /// <summary>
    /// Codes "115", "116" and "117" report the method name rather than a component, letting one
    /// message serve every method that rejects an install type.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorServerInstallTypeNotSupported : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorServerInstallTypeNotSupported(object sender, string methodenname)
            : base(sender, "115", 0, new object[] { methodenname }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorStandaloneInstallTypeNotSupported : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorStandaloneInstallTypeNotSupported(object sender, string methodenname)
            : base(sender, "116", 0, new object[] { methodenname }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorOnlyStandaloneInstallTypeSupported : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorOnlyStandaloneInstallTypeSupported(object sender, string methodenname)
            : base(sender, "117", 0, new object[] { methodenname }) { }
    }

    /// <summary>
    /// Code "118" puts the component before the machine name.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCompNotSuccessfullyInstalled : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCompNotSuccessfullyInstalled(object sender, string komponente, string maschine)
            : base(sender, "118", 0, new object[] { komponente, maschine }) { }
    }
}
