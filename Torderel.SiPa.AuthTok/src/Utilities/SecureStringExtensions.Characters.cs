namespace Torderel.SiPa.AuthTok.Utilities;

using System;
using System.Security;
using Microsoft.Extensions.Logging.Abstractions;
using SmartCard;

public static partial class SecureStringExtensions
{
    /// <summary>
    ///     Copies the characters of the secure string into an array that is zeroed on Dispose.
    /// </summary>
    /// <param name="secureString">The secure string.</param>
    /// <returns>The characters; an empty array for an empty secure string.</returns>
    public static TracelessArray<char> ToUnprotectedCharacters( this SecureString secureString )
    {
        if ( secureString == null )
        {
            throw new ArgumentNullException( nameof( secureString ) );
        }

        TracelessArray<char> characters = new TracelessArray<char>( secureString.Length );
        if ( secureString.Length == 0 )
        {
            return characters;
        }

        // The unmanaged copy is zeroed and freed when the handle is disposed.
        using ( SafeZeroFreeGlobalAllocHandle unmanagedCharacters =
               new SafeZeroFreeGlobalAllocHandle( NullLogger<SmartCardService>.Instance, secureString ) )
        {
            characters.CopyCharactersFrom( unmanagedCharacters.DangerousGetHandle(), characters.Length );
        }

        return characters;
    }

    /// <summary>
    ///     Appends the characters of another secure string.
    /// </summary>
    /// <param name="secureString">The secure string to append to.</param>
    /// <param name="otherSecureString">The secure string whose characters are appended.</param>
    /// <returns>The secure string appended to.</returns>
    public static SecureString Append( this SecureString secureString, SecureString otherSecureString )
    {
        if ( otherSecureString == null )
        {
            throw new ArgumentNullException( nameof( otherSecureString ) );
        }

        using ( TracelessArray<char> chars = otherSecureString.ToUnprotectedCharacters() )
        {
            foreach ( char c in chars )
            {
                secureString.AppendChar( c );
            }
        }

        return secureString;
    }
}
