/*
 * Checks that reader and card events reach the authentication adapter. Inserting the card,
 * entering the PIN, authenticating and removing the card must set the adapter's flags and raise
 * their change events in a fixed order. A changed card or a host shutdown must reset a signed-in
 * adapter. The SmartCard collection keeps these tests from running in parallel with each other.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    [Collection("SmartCard")]
    public class CardEventTests
    {
        [Fact]
        public async Task CardAndPinPadEvents_ReachTheAdapterState()
        {
            using (CardSignIn signIn = new CardSignIn(hasPinPad: true))
            {
                List<string> changes = new List<string>();
                signIn.Adapter.IsSmartCardInsertedChanged += (s, inserted) => changes.Add("inserted " + inserted);
                signIn.Adapter.IsKeyPadReaderChanged += (s, keyPad) => changes.Add("keypad " + keyPad);
                signIn.Adapter.IsAuthenticatedChanged += (s, authenticated) => changes.Add("authenticated " + authenticated);

                // The keypad change is raised before the insert change.
                signIn.Reader.Insert(CardSignIn.Card);
                Assert.True(signIn.Adapter.IsSmartCardInserted);
                Assert.True(signIn.Adapter.IsKeyPadReader);

                signIn.Reader.EnterPin(CardSignIn.Pin);
                await signIn.Adapter.AuthenticateAsync(null, CardSignIn.Card.Certificate);
                Assert.True(signIn.Adapter.IsAuthenticated);

                // Removal resets everything in order: authentication first, then keypad, then
                // inserted, and the certificate is cleared.
                signIn.Reader.Remove();

                Assert.False(signIn.Adapter.IsAuthenticated);
                Assert.False(signIn.Adapter.IsSmartCardInserted);
                Assert.False(signIn.Adapter.IsKeyPadReader);
                Assert.Null(signIn.Adapter.Certificate);
                Assert.Equal(
                    new[] { "keypad True", "inserted True", "authenticated True", "authenticated False", "keypad False", "inserted False" },
                    changes);
            }
        }

        [Fact]
        public async Task ChangedCard_ReaderWithoutPinPad_AndHostGoodbye_ResetTheSignIn()
        {
            using (CardSignIn signIn = new CardSignIn(hasPinPad: false))
            {
                await signIn.SignInAsync();
                Assert.False(signIn.Adapter.IsKeyPadReader);

                // another card in the same reader: the host reports a change
                signIn.Reader.Insert(CardSignIn.Card);
                // Reinserting ends the sign-in, even though a card is present again.
                Assert.False(signIn.Adapter.IsAuthenticated);
                Assert.True(signIn.Adapter.IsSmartCardInserted);

                // Shutdown clears the inserted state, as removal does.
                signIn.Reader.Shutdown();
                Assert.False(signIn.Adapter.IsSmartCardInserted);
            }
        }
    }
}
