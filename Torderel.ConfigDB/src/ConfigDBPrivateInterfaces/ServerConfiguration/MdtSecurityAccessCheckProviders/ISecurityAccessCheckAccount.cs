using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;

namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    public interface ISecurityAccessCheckAccount
    {
        string Sid { get; }
        string Name { get; }
        string Domain { get; }

        /// <summary>
        /// AccessRight is what is granted and AccessType is whether it is allowed, denied or
        /// audited.
        /// </summary>
        AccessRight AccessRight { get; }
        AccessType AccessType { get; }
    }
}
