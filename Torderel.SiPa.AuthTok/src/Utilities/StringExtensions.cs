namespace Torderel.SiPa.AuthTok.Utilities;

using System.Security;
using System.Text;

public static class StringExtensions
{
    /// <summary>
    ///     Converts the string to a SecureString.
    /// </summary>
    /// <param name="str">The string.</param>
    /// <returns>The SecureString.</returns>
    public static SecureString ToSecureString( this string str )
    {
        SecureString secureString = new SecureString();

        // A null string is not checked and throws when enumerated; the characters of the source
        // string itself remain in managed memory.
        foreach ( char c in str )
        {
            secureString.AppendChar( c );
        }

        return secureString;
    }

    /// <summary>
    ///     Converts the string to UTF-8 encoded bytes.
    /// </summary>
    /// <param name="str">The string.</param>
    /// <returns>The UTF-8 encoded bytes.</returns>
    public static byte[] ToBytesUtf8Decoded( this string str )
    {
        // An empty string gives an empty array; non-ASCII characters take two to four bytes each.
        return new UTF8Encoding().GetBytes( str );
    }
}
