/*
 * Checks the SecureString helpers: round trips through characters and UTF-8 bytes, copying and
 * appending, and the null, empty and whitespace checks. Unprotected copies come back as
 * TracelessArray values, which are disposed after use so their contents are wiped.
 */
using System.Security;
using System.Text;
using Torderel.SiPa.AuthTok.Utilities;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    public class SecureStringExtensionsTests
    {
        [Fact]
        public void SecureStringUtilities_CarryTheCharacters_AndTheCopiesAreZeroedOnDispose()
        {
            SecureString secret = "Pässwört€".ToSecureString();

            TracelessArray<char> characters = secret.ToUnprotectedCharacters();
            Assert.Equal("Pässwört€", new string(characters.Values));
            characters.Dispose();
            // After Dispose, the same array is still reachable through Values, so the test can see
            // that every character was overwritten with zero.
            Assert.All(characters.Values, c => Assert.Equal('\0', c));

            using (TracelessArray<byte> bytes = secret.ToUnprotectedBytesUtf8Decoded())
            {
                Assert.Equal(Encoding.UTF8.GetBytes("Pässwört€"), bytes.Values);
                using (TracelessArray<char> roundTrip = bytes.Values.ToSecureStringUtf8Encoded().ToUnprotectedCharacters())
                {
                    Assert.Equal("Pässwört€", new string(roundTrip.Values));
                }
            }

            // Copy replaces the target's old content rather than adding to it, so the three
            // earlier characters are gone and only the appended one follows the secret.
            SecureString target = "alt".ToSecureString().Copy(secret).Append("!".ToSecureString());
            using (TracelessArray<char> copied = target.ToUnprotectedCharacters())
            {
                Assert.Equal("Pässwört€!", new string(copied.Values));
            }
        }

        [Theory]
        [InlineData(null, true, true)]
        [InlineData("", true, true)]
        [InlineData(" \t ", false, true)]
        [InlineData(" a ", false, false)]
        public void IsNullOrEmpty_AndIsNullOrWhiteSpace(string text, bool nullOrEmpty, bool nullOrWhiteSpace)
        {
            // A null text gives a null SecureString, so both extension methods are called on null
            // and must answer true.
            SecureString secret = text?.ToSecureString();

            Assert.Equal(nullOrEmpty, secret.IsNullOrEmpty());
            Assert.Equal(nullOrWhiteSpace, secret.IsNullOrWhiteSpace());
        }
    }
}
