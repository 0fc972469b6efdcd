using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects
{
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    public enum AccessMask : uint
    {
        /// <summary>
        /// These values are raw access masks compared against share permissions; Unknown is zero
        /// and matches no mask.
        /// </summary>
        FullControl = 2032127u,
        Change = 1245631u,
        ReadOnly = 1179817u,
        Unknown = 0
    }
}
