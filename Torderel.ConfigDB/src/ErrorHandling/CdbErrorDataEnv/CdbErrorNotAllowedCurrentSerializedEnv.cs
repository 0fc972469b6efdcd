namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv
{
    using System.Diagnostics.CodeAnalysis;

    using Torderel.ConfigDB.Error;

    /// <summary>
    /// The cdb error not allowed current serialized env.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNotAllowedCurrentSerializedEnv : ConfigDBErrorBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdbErrorNotAllowedCurrentSerializedEnv"/> class.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="benutzer">
        /// The benutzer.
        /// </param>
        /// <param name="rechnername">
        /// The rechnername.
        /// </param>
        /// <param name="prozess">
        /// The prozess.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNotAllowedCurrentSerializedEnv(object sender, string benutzer, string rechnername, string prozess)
            : base(sender, "4201", 0, benutzer, rechnername, prozess)
        {
        }
    }
}
