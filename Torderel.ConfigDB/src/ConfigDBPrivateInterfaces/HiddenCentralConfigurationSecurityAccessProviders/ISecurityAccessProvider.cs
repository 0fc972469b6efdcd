namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.HiddenCentralConfigurationSecurityAccessProviders
{
    internal interface ISecurityAccessProvider
    {
        /// <summary>
        /// Checks by sid whether the user may read or write.
        /// </summary>
        bool HasReadableRightForUser(string userSid);
        bool HasWrittableRightForUser(string userSid);
    }
}
