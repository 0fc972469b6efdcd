using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv
{
    /// <summary>
    /// The mapping of a data path id could not be read (code "4203"); same details as
    /// CdbErrorNoMappingForDataPathId ("4204"), which reports a mapping that does not exist.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorErrorMappingForDataPathId : ConfigDBErrorBase
    {
        public CdbErrorErrorMappingForDataPathId(object sender, string datenpfadId, string benutzer, string rechnername, string prozess)
            : base(sender, "4203", foreignUserException: false, datenpfadId, benutzer, rechnername, prozess)
        {
        }
    }
}
