using System.Collections.Generic;

namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    public interface IAccessCheckProvider
    {
        bool HasRightForUserReadAccess(string sid);
        bool HasRightForUserWriteAccess(string sid);
        IConfigPartitionTrustee[] GetTrustees();
    }

    /// <summary>
    /// IsUserInRole checks whether the user sid belongs to the group sid.
    /// </summary>
    public interface IAcl
    {
        bool HasDenyAccount { get; }
        bool AllHavePermission { get; }
        IEnumerable<ISecurityAccessCheckAccount> GetAccounts();
        TrusteeType GetTrusteeType(ISecurityAccessCheckAccount securityAccessCheckAccount);
        IConfigPartitionTrustee GetConfigPartitionTrustee(ISecurityAccessCheckAccount securityAccessCheckAccount, string configDBPathNetworkView, TrusteeType trusteeType);
        bool IsUserInRole(string userSid, string groupSid);
    }
}
