namespace Torderel.SiPa.AuthTok.Utilities;

using System;
using System.Security;
using System.Text;

public static partial class SecureStringExtensions
{
    /// <summary>
    ///     Check if secure string is null or empty.
    /// </summary>
    /// <param name="secureString">The secure string.</param>
    /// <returns>True if the secure string is null or throughoutly empty.</returns>
    public static bool IsNullOrEmpty( this SecureString secureString )
    {
        // A null reference counts as empty, so callers may pass null here.
        if ( secureString == null || secureString.Length == 0 )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    ///     Checks if a secure string is only whitespace or empty.
    /// </summary>
    /// <param name="secureString">The secure string.</param>
    /// <returns>True if the secure string is only whitespace or empty.</returns>
    public static bool IsNullOrWhiteSpace( this SecureString secureString )
    {
        if ( IsNullOrEmpty( secureString ) )
        {
            return true;
        }

        // The characters have to be exposed to inspect them; the using block zeroes that copy on
        // every return path.
        using ( TracelessArray<char> chars = secureString.ToUnprotectedCharacters() )
        {
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach ( char c in chars )
            {
                if ( !char.IsWhiteSpace( c ) )
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    ///     Converts the secure string into an unprotected array of UTF-8 encoded bytes.
    /// </summary>
    /// <param name="secureString">The secure string.</param>
    /// <returns>An array of UTF-8 encoded bytes; or an empty array if the pin is null or empty.</returns>
    public static TracelessArray<byte> ToUnprotectedBytesUtf8Decoded( this SecureString secureString )
    {
        // Unlike IsNullOrEmpty, this reads Length directly, so a null SecureString throws instead
        // of giving an empty array.
        if ( secureString.Length == 0 )
        {
            return new TracelessArray<byte>( 0 );
        }

        using ( TracelessArray<char> charArray = secureString.ToUnprotectedCharacters() )
        {
            UTF8Encoding utf8Encoding = new UTF8Encoding();

            // The buffer is sized for the worst case, so the exact-length result is copied into a
            // second array and the oversized one is zeroed on exit.
            using ( TracelessArray<byte> byteArray =
                   new TracelessArray<byte>( utf8Encoding.GetMaxByteCount( charArray.Length ) ) )
            {
                int byteArrayLength = utf8Encoding.GetBytes( charArray.Values, 0, charArray.Length, byteArray.Values,
                    0 );
                TracelessArray<byte> pinBytes = new TracelessArray<byte>( byteArrayLength );

                try
                {
                    pinBytes.CopyFrom( byteArray, byteArrayLength );
                }
                catch ( Exception )
                {
                    // If the copy fails, the new array is zeroed and released before rethrowing,
                    // so nothing is left unwiped.
                    pinBytes.Dispose();
                    throw;
                }

                return pinBytes;
            }
        }
    }

    public static SecureString Copy( this SecureString secureString, SecureString otherSecureString )
    {
        if ( otherSecureString == null )
        {
            throw new ArgumentNullException( nameof( otherSecureString ) );
        }

        // The target is cleared first so afterwards it holds only the other string's characters.
        secureString.Clear();
        Append( secureString, otherSecureString );

        return secureString;
    }
}
