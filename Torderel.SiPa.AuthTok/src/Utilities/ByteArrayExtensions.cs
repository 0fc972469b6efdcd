namespace Torderel.SiPa.AuthTok.Utilities;

using System;
using System.Security;
using System.Text;
using SmartCard;

public static class ByteArrayExtensions
{
    /// <summary>
    ///     Converts the bytes to a hex string of octets.
    /// </summary>
    /// <param name="bytes">The bytes.</param>
    /// <returns>A hex string of ahe bytes.</returns>
    public static string ToHexString( this byte[] bytes )
    {
        if ( bytes == null )
        {
            throw new ArgumentNullException( nameof( bytes ) );
        }

        // Each byte adds two upper-case characters, high nibble first, so { 0x0A, 0xFF } gives
        // "0AFF"; an empty array gives "".
        StringBuilder hexStringBuilder = new StringBuilder();

        foreach ( byte b in bytes )
        {
            _ = hexStringBuilder.AppendHex( b );
        }

        return hexStringBuilder.ToString();
    }

    /// <summary>
    ///     Convert the bytes to a secure string considering UTF-8 encoding.
    /// </summary>
    /// <param name="bytes">The bytes.</param>
    /// <returns>A secure string of the given bytes.</returns>
    public static SecureString ToSecureStringUtf8Encoded( this byte[] bytes )
    {
        SecureString secureString = new SecureString();

        try
        {
            UTF8Encoding utf8Encoding = new UTF8Encoding();

            // The decoded characters go into a TracelessArray so they are zeroed when the using
            // block ends, including when an exception is thrown.
            using ( TracelessArray<char> charArray =
                   new TracelessArray<char>( utf8Encoding.GetMaxCharCount( bytes.Length ) ) )
            {
                // GetChars returns how many characters were decoded, which can be fewer than the
                // buffer's max-count length; only that prefix is copied below.
                int charArrayLength = utf8Encoding.GetChars( bytes, 0, bytes.Length, charArray.Values, 0 );

                for ( int i = 0; i < charArrayLength; i++ )
                {
                    secureString.AppendChar( charArray[i] );
                }
            }
        }
        catch ( Exception )
        {
            // The half-filled SecureString is disposed before rethrowing so a failed conversion
            // leaves no partly filled secret with the caller.
            secureString.Dispose();
            throw;
        }

        return secureString;
    }

    /// <summary>
    ///     Creates a SHA-512 hash.
    /// </summary>
    /// <param name="bytes">The bytes.</param>
    /// <returns>The SHA-512 hash value of the given bytes.</returns>
    public static byte[] ComputeSha512Hash( this byte[] bytes )
    {
        // A null array is not checked here and goes straight to ComputeHash; the result is always
        // 64 bytes.
        using ( System.Security.Cryptography.SHA512 sha512 = System.Security.Cryptography.SHA512.Create() )
        {
            return sha512.ComputeHash( bytes );
        }
    }
}
