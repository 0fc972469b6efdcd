/*
 * Converts between SIDs, account names and user principal names through the .NET Windows identity
 * types and, for UPNs, the domain directory. ConvertSidFactory hands out one shared IConvertSid,
 * creating a ConvertSid on first use unless a test has set another one.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Security.Principal;

namespace Torderel.ConfigDB.Helpers.SidHelpers.SidConverter
{
    /// <summary>Hands out the SID converter (replaceable in tests).</summary>
    internal static class ConvertSidFactory
    {
        private static IConvertSid instance;

        public static IConvertSid GetInstance()
        {
            // Created on the first call; later calls return the same object.
            return instance ?? (instance = new ConvertSid());
        }

        internal static void SetInstanceForTest(IConvertSid converter)
        {
            // Setting null makes the next GetInstance create a new ConvertSid.
            instance = converter;
        }
    }

    /// <summary>Converts between SIDs and account names through the Windows account lookup.</summary>
    internal class ConvertSid : IConvertSid
    {
        public string GetSidByNtAccountText(string ntAccountText)
        {
            // Throws when the account cannot be translated; unlike GetNtAccountTextBySid, there is
            // no fallback here.
            return ((SecurityIdentifier)new NTAccount(ntAccountText).Translate(typeof(SecurityIdentifier))).Value;
        }

        /// <summary>The account name of a SID; the SID itself when it cannot be resolved.</summary>
        public string GetNtAccountTextBySid(string sid)
        {
            try
            {
                return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).Value;
            }
            catch (Exception)
            {
                // Any failure, including a malformed SID string, returns the input unchanged.
                return sid;
            }
        }

        public string GetUpnBySid(string sid)
        {
            try
            {
                // The lookup runs against the domain. A user that is not found answers null, and
                // any failure, such as no reachable domain, also answers null.
                using (var context = new PrincipalContext(ContextType.Domain))
                using (var user = UserPrincipal.FindByIdentity(context, IdentityType.Sid, sid))
                {
                    return user == null ? null : user.UserPrincipalName;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public SecurityIdentifier GetSecurityIdentifierBySid(string sid)
        {
            return new SecurityIdentifier(sid);
        }

        public SecurityIdentifier GetSecurityIdentifierByByteArray(byte[] sidBytes)
        {
            return new SecurityIdentifier(sidBytes, 0);
        }

        public bool IsLocalSystemOrNetworkService(string sid)
        {
            var identifier = new SecurityIdentifier(sid);
            return identifier.IsWellKnown(WellKnownSidType.LocalSystemSid) || identifier.IsWellKnown(WellKnownSidType.NetworkServiceSid);
        }

        /// <summary>"Account (SID)" for logs.</summary>
        public string FormatSid(string sid)
        {
            string account = GetNtAccountTextBySid(sid);
            // When the lookup fails, GetNtAccountTextBySid returns the SID itself, so only the SID
            // is returned instead of repeating it in brackets.
            return account == sid ? sid : account + " (" + sid + ")";
        }

        public string GetSecurityIdentifier(object sender, WellKnownSidType sidType, SecurityIdentifier domainSid = null)
        {
            // domainSid may stay null only for SID types that need no domain; for the others the
            // constructor throws.
            return new SecurityIdentifier(sidType, domainSid).Value;
        }

        public bool IsWellknown(string sid)
        {
            var identifier = new SecurityIdentifier(sid);
            // Every WellKnownSidType is tried in turn, and the first match answers true. A type
            // that throws ArgumentException is skipped so the remaining types are still tried.
            foreach (WellKnownSidType type in Enum.GetValues(typeof(WellKnownSidType)))
            {
                try
                {
                    if (identifier.IsWellKnown(type))
                    {
                        return true;
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            return false;
        }
    }
}
