using System.Security;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public static class StringEnhancements
    {
        /// <summary>
        /// Null, empty or whitespace-only input yields an empty SecureString, never null. The
        /// result is not made read-only, and disposing it is up to the caller.
        /// </summary>
        public static SecureString ToSecureString(this string soruce)
        {
            SecureString securedPassword = new SecureString();
            if ( string.IsNullOrWhiteSpace(soruce))
                return securedPassword;

            foreach (char c in soruce)
                securedPassword.AppendChar(c);

            return securedPassword;
        }

    }
}
