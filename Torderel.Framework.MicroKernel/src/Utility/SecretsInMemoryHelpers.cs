using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Helper class to work with secrets in memory.
    /// </summary>
    public static class SecretsInMemoryHelpers
    {
        /// <summary>
        /// Clears all items of the given array by zeroing all values.
        /// </summary>
        /// <param name="value">Array containing the values to zero.</param>
        /// <typeparam name="T">Type of the given value (array entries).</typeparam>
        public static void ZeroValues<T>(this T[] value)
            where T : struct
        {
            // Null is accepted so this can serve as a cleanup step even when no array was
            // produced.
            if (value == null)
            {
                return;
            }

            // Writes default(T) in place, so every reference to this array sees zeros. The array
            // itself stays allocated until it is collected.
            for (int i = 0, length = value.Length; i < length; i++)
            {
                value[i] = default(T);
            }
        }

        /// <summary>
        /// Applies the given function to the passed secure string while representing the secure string as an array of characters.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will resolve given <see cref="SecureString"/> to an array of characters (a <c>char[]</c>)
        /// and pass it to the <paramref name="func"/>'s return value. On result, the call to <paramref name="func"/>
        /// is wrapped with <see cref="ZeroValues{T}"/> call to clear the input array.
        /// </para>
        /// <para>
        /// Passing a <see langword="null"/> <paramref name="secure"/> will result in a <see langword="null"/>
        /// being passed as input to the function.
        /// </para>
        /// </remarks>
        /// <param name="secure">The secure string to pass to function as plain text.</param>
        /// <param name="func">The function doing something with the plain text secure string.</param>
        /// <typeparam name="TResult">Type of the return type of the function.</typeparam>
        /// <returns>The value returned by the function.</returns>
        public static TResult ApplyAsCharArray<TResult>(this SecureString secure, Func<char[], TResult> func)
        {
            // The BSTR is copied into a char array, then zeroed and freed before func runs. func
            // sees only the managed array, which is zeroed after func returns or throws.
            return TransformApplyAndCleanup(secure,
                                     s => ApplyAsBSTR(s, PtrToCharArrayBSTR),
                                     func,
                                     ZeroValues);
        }

        /// <summary>
        /// Converts given plain text characters into a secure string.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will create a <see cref="SecureString"/> based on given <c>char[]</c> (passed as an array of
        /// characters and passed to all internal string structure operations) and will zero the values in the
        /// passed <paramref name="value"/> argument (thus the method name with "AndClear" dictating how the
        /// passed <paramref name="value"/> is processed).
        /// </para>
        /// <para>
        /// The <paramref name="value"/> cannot be accessed once this method returns. To protect the array
        /// of characters used for string construction, they are all zeroed at the end of the string creation.
        /// </para>
        /// <para>
        /// Passing a <see langword="null"/> <paramref name="value"/> will result in a function returning
        /// a <see langword="null"/>.
        /// </para>
        /// </remarks>
        /// <param name="value">The array of characters to convert to secure string.</param>
        /// <returns>The <see cref="SecureString"/> with the plain string as converted from the <see cref="SecureString"/>.</returns>
        public static SecureString ToSecureStringAndClear(this char[] value)
        {
            // Null yields null. The array is zeroed even when building the secure string throws.
            return ApplyAndCleanup(value, SecureStringFromEnumerable, ZeroValues);
        }

        /// <summary>
        /// This is a very dangerous method. Use only when the unencrypted string should not leak to other out-of-process components (e.g. when passing password to Active Directory or Azure AD API calls).
        /// </summary>
        /// <param name="secure">Secure string to convert.</param>
        /// <returns>Unencrypted string.</returns>
        public static string DangerousSecureStringToString(SecureString secure)
        {
            // The BSTR is zeroed and freed, but the returned managed string cannot be cleared and
            // stays in memory until collected.
            return ApplyAsBSTR(secure, Marshal.PtrToStringBSTR);
        }

        /// <summary>
        /// This is a very dangerous method. Use only when the unencrypted string should not leak to other out-of-process components (e.g. when passing password to Active Directory or Azure AD API calls).
        /// </summary>
        /// <param name="value">Unencrypted string to convert.</param>
        /// <returns>Secure string with encrypted data.</returns>
        public static SecureString DangerousStringToSecureString(string value)
        {
            // The source string is only read, and its characters remain in managed memory. A null
            // value yields null.
            return SecureStringFromEnumerable(value);
        }

        /// <summary>
        /// Applies the given function to the passed secure string while representing the secure string as an array of bytes.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will resolve given <see cref="SecureString"/> to an array of bytes (a <c>byte[]</c>)
        /// and pass it to the <paramref name="func"/>'s return value. On result, the call to <paramref name="func"/>
        /// is wrapped with <see cref="ZeroValues{T}"/> call to clear the input array.
        /// </para>
        /// <para>
        /// Passing a <see langword="null"/> <paramref name="secure"/> will result in a <see langword="null"/>
        /// being passed as input to the function.
        /// </para>
        /// <para>
        /// Due to the use of fixed form of <see cref="SecureString"/>, the resolved array of bytes is represented
        /// in UTF-16 encoding.
        /// </para>
        /// </remarks>
        /// <param name="secure">The secure string to pass to function as plain text.</param>
        /// <param name="func">The function doing something with the plain text secure string.</param>
        /// <typeparam name="TResult">Type of the return type of the function.</typeparam>
        /// <returns>The value returned by the function.</returns>
        public static TResult ApplyAsByteArray<TResult>(this SecureString secure, Func<byte[], TResult> func)
        {
            return TransformApplyAndCleanup(secure,
                                     s => ApplyAsBSTR(s, PtrToByteArrayBSTR),
                                     func,
                                     ZeroValues);
        }

        /// <summary>
        /// Converts given plain text data (in UTF-16 encoding) into a secure string.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will create a <see cref="SecureString"/> based on given <c>byte[]</c> (passed as an array of
        /// bytes and passed to all internal string structure operations) and will zero the values in the
        /// passed <paramref name="value"/> argument (thus the method name with "AndClear" dictating how the
        /// passed <paramref name="value"/> is processed).
        /// </para>
        /// <para>
        /// The reason for this specific method was to make it easier to work with COM methods when they are marshaled
        /// from C++ (<c>wchar_t*</c>) to .NET (<c>byte[]</c>).
        /// </para>
        /// <para>
        /// The <paramref name="value"/> cannot be accessed once this method returns. To protect the array
        /// of bytes used for string construction, they are all zeroed at the end of the string creation.
        /// </para>
        /// <para>
        /// Passing a <see langword="null"/> <paramref name="value"/> will result in a function returning
        /// a <see langword="null"/>.
        /// </para>
        /// </remarks>
        /// <param name="value">The array of bytes to convert to secure string.</param>
        /// <returns>The <see cref="SecureString"/> with the plain string as converted from the <see cref="SecureString"/>.</returns>
        public static SecureString ToSecureStringAndClear(this byte[] value)
        {
            // Two stages: the bytes become chars and are zeroed, then the chars become the secure
            // string and are zeroed. A null array passes through as null.
            return ToSecureStringAndClear(ApplyAndCleanup(value, CharsFromBytes, ZeroValues));
        }

        private static byte[] PtrToByteArrayBSTR(IntPtr bstr)
        {
            // A BSTR stores its byte length, without the terminator, in the four bytes before the
            // pointer; "abc" stores 6.
            var length = Marshal.ReadInt32(bstr, -sizeof(int));

            var bytes = new byte[length];

            Marshal.Copy(bstr, bytes, 0, length);

            return bytes;
        }

        private static char[] PtrToCharArrayBSTR(IntPtr bstr)
        {
            // The byte length is halved, so 6 bytes give 3 UTF-16 chars.
            var length = Marshal.ReadInt32(bstr, -sizeof(int)) / sizeof(char);

            var characters = new char[length];

            Marshal.Copy(bstr, characters, 0, length);

            return characters;
        }

        private static char[] CharsFromBytes(byte[] bytes)
        {
            var characters = new char[bytes.Length / 2];

            for (var i = 0; i < characters.Length; i++)
            {
                // Little-endian UTF-16 puts the low byte first, so bytes 65 and 1 give 65 + 256 =
                // 321. An odd trailing byte is dropped; 5 bytes give 2 chars.
                characters[i] = (char)(bytes[2 * i] + 256 * bytes[2 * i + 1]);
            }

            return characters;
        }

        private static SecureString SecureStringFromEnumerable(IEnumerable<char> chars)
        {
            if (chars == null)
            {
                return null;
            }

            SecureString secureString = null;

            try
            {
                secureString = new SecureString();

                foreach (var letter in chars)
                {
                    secureString.AppendChar(letter);
                }

                // Making it read-only stops later appends or edits to the stored secret.
                secureString.MakeReadOnly();
            }
            catch
            {
                if (secureString != null)
                {
                    // Disposing frees the partly filled protected buffer before the exception
                    // propagates.
                    secureString.Dispose();
                }

                throw;
            }

            return secureString;
        }

        private static TResult TransformApplyAndCleanup<TSrc, TArg, TResult>(TSrc src, Func<TSrc, TArg> transform, Func<TArg, TResult> func, Action<TArg> cleanup)
            where TSrc : class
        {
            if (src == null)
            {
                // A null source skips transform, func and cleanup, and default(TResult) is
                // returned.
                return default(TResult);
            }

            try
            {
                var transformed = default(TArg);

                try
                {
                    transformed = transform(src);

                    return func(transformed);
                }
                finally
                {
                    // Runs even if transform or func throws. If transform fails, cleanup receives
                    // default(TArg), so every cleanup must accept that.
                    cleanup(transformed);
                }
            }
            catch
            {
                throw;
            }
        }

        private static TResult ApplyAndCleanup<TArg, TResult>(TArg arg, Func<TArg, TResult> func, Action<TArg> cleanup)
            where TArg : class
        {
            // The identity transform means cleanup acts on the caller's own object.
            return TransformApplyAndCleanup(arg, x => x, func, cleanup);
        }

        private static TResult ApplyAsBSTR<TResult>(SecureString secure, Func<IntPtr, TResult> func)
        {
            // SecureStringToBSTR decrypts into unmanaged memory, and ZeroFreeBSTR clears and frees
            // it once func returns, so func must not keep the pointer.
            return TransformApplyAndCleanup(secure,
                                     Marshal.SecureStringToBSTR,
                                     func,
                                     Marshal.ZeroFreeBSTR);
        }
    }
}
