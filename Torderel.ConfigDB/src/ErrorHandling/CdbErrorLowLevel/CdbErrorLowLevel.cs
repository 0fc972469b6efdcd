using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
	/// <summary>
	/// Low-level key and entry errors use small codes ("2" to "20") that do not overlap the
	/// component codes starting at "104" in the other file; keep new codes apart from both ranges.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDestKeyPathNotValid : ConfigDBErrorBase
    {
        /// <summary>
        /// No details are passed, so the message for code "2" cannot name the rejected key path.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDestKeyPathNotValid(object sender)
			: base(sender, "2", 0, new object[] { }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorWriteFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "4" reports key, entry name and value in that order; the value is passed as a
        /// string, so non-string values must be converted by the caller.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWriteFailure(object sender, string schlüssel, string eintragsname, string wert)
			: base(sender, "4", 0, new object[] { schlüssel, eintragsname, wert }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDeleteFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "5" leads with the server name, unlike CdbErrorWriteFailure, which has no server
        /// detail.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDeleteFailure(object sender, string servername, string schlüssel, string eintragsname)
			: base(sender, "5", 0, new object[] { servername, schlüssel, eintragsname }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoInfo : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "7" carries only the key.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoInfo(object sender, string schlüssel)
			: base(sender, "7", 0, new object[] { schlüssel }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorSrcEntryNameInvalid : ConfigDBErrorBase
    {
        /// <summary>
        /// The source entry name is reported with code "8", while the destination counterpart with
        /// code "9" passes no details.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorSrcEntryNameInvalid(object sender, string eintrag)
			: base(sender, "8", 0, new object[] { eintrag }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDestEntryNameInvalid : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDestEntryNameInvalid(object sender)
			: base(sender, "9", 0, new object[] { }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorResourceFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "11" passes an empty detail array.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorResourceFailure(object sender)
			: base(sender, "11", 0, new object[] { }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorPrefixInvalid : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "14" reports the key whose prefix was rejected, not the prefix alone.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorPrefixInvalid(object sender, string schlüssel)
			: base(sender, "14", 0, new object[] { schlüssel }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoSuchEntry : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "17" uses the same server, key and entry order as CdbErrorDeleteFailure, so both
        /// messages can share placeholder positions.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoSuchEntry(object sender, string servername, string schlüssel, string eintragsname)
			: base(sender, "17", 0, new object[] { servername, schlüssel, eintragsname }) { }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorTypeMismatchDword : ConfigDBErrorBase
    {
        /// <summary>
        /// Code "20" gives no details, so the message cannot name the entry or the type actually
        /// found.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTypeMismatchDword(object sender)
			: base(sender, "20", 0, new object[] { }) { }
    }
}
