namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    /// <summary>An access check that decides by an access control list (share or NTFS ACL).</summary>
    public interface IAclAccessCheckProvider : IAccessCheckProvider
    {
    }
}
