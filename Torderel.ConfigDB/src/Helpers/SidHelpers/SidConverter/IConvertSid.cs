/*
 * Declares conversions among SID strings, SID byte arrays, SecurityIdentifier objects, NT account
 * names and UPNs, plus checks for well-known SIDs and the LocalSystem or NetworkService accounts.
 */
using System.Security.Principal;

namespace Torderel.ConfigDB.Helpers.SidHelpers.SidConverter
{
    /// <summary>
    /// Internal, so only code within this assembly can use or implement this contract.
    /// </summary>
    internal interface IConvertSid
    {
        string GetSidByNtAccountText(
            string ntAccountText);

        string GetNtAccountTextBySid(
            string sid);

        string GetUpnBySid(string sid);

        SecurityIdentifier GetSecurityIdentifierBySid(
            string sid);

        SecurityIdentifier GetSecurityIdentifierByByteArray(
            byte[] sidBytes);

        bool IsLocalSystemOrNetworkService(
            string sid);

        string FormatSid(
            string sid);

        string GetSecurityIdentifier(object sender, 
            WellKnownSidType sidType, 
            SecurityIdentifier domainSid = null);

        bool IsWellknown(string sid);
    }
}
