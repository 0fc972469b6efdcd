namespace Torderel.ConfigDB.ErrorHandling.CdbErrorCaS
{
    using System.Diagnostics.CodeAnalysis;

    using Torderel.ConfigDB.Error;

    /// <summary>
    /// The cdb error ca s hosting error.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCaSHostingError : ConfigDBErrorBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdbErrorCaSHostingError"/> class.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="server">
        /// The server.
        /// </param>
        /// <param name="grund">
        /// The grund.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCaSHostingError(object sender, string server, string grund) : base(sender, "4301", 0, server, grund)
        {
        }
    }

    /// <summary>
    /// The cdb error ca s config db serverside error.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCaSConfigDBServersideError : ConfigDBErrorBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdbErrorCaSConfigDBServersideError"/> class.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="server">
        /// The server.
        /// </param>
        /// <param name="grund">
        /// The grund.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCaSConfigDBServersideError(object sender, string server, string grund) : base(sender, "4302", 0, server, grund)
        {
        }
    }
}
