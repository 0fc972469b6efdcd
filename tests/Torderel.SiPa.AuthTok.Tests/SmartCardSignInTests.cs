/*
 * Authenticates through the card adapter with a card in the reader, checking that the PIN decides
 * whether authentication succeeds and what the adapter reports afterwards. Each test owns its own
 * CardSignIn. The tests sit in the SmartCard collection, which xUnit runs one test at a time, so
 * no two tests use the reader together.
 */
using System.Threading.Tasks;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.Stubs.SmartCard;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    [Collection("SmartCard")]
    public class SmartCardSignInTests
    {
        [Fact]
        public async Task AuthenticateAsync_SignsWithTheCardAfterTheRightPin_AndRefusesAWrongOne()
        {
            using (CardSignIn signIn = new CardSignIn())
            {
                signIn.Reader.Insert(CardSignIn.Card);

                // The reader refuses a wrong PIN; authenticating after that fails with Exception
                // and leaves the adapter unauthenticated.
                Assert.False(signIn.Reader.EnterPin("000000"));
                AuthenticateResult refused = await signIn.Adapter.AuthenticateAsync(null, CardSignIn.Card.Certificate);
                Assert.Equal(AuthenticateResult.ErrorStateEnum.Exception, refused.ErrorState);
                Assert.False(signIn.Adapter.IsAuthenticated);

                // Once the right PIN is entered, the same adapter authenticates and exposes the
                // card holder's name and the certificate's serial number.
                Assert.True(signIn.Reader.EnterPin(CardSignIn.Pin));
                AuthenticateResult result = await signIn.Adapter.AuthenticateAsync(null, CardSignIn.Card.Certificate);

                Assert.Equal(AuthenticateResult.ErrorStateEnum.Successful, result.ErrorState);
                Assert.True(signIn.Adapter.IsAuthenticated);
                Assert.Equal("Erika Mustermann", signIn.Adapter.UserName);
                Assert.Equal(CardSignIn.Card.Certificate.SerialNumber, signIn.Adapter.SerialNumber);
            }
        }

        [Fact]
        public async Task AuthenticateAsync_TakesAnyTwentyDigitUserId()
        {
            using (CardSignIn signIn = new CardSignIn())
            {
                // A user id made only of nines shows that any twenty digits are accepted, not just
                // the id of the default card.
                await signIn.SignInAsync(SmartCardStandIn.Create("Max Mustermann", "99999999999999999999", CardSignIn.Pin));

                Assert.Equal("Max Mustermann", signIn.Adapter.UserName);
            }
        }

        /// <summary>A card whose key container the user-name look-up refuses signs in to no one, with UserNameFailure.</summary>
        [Fact]
        public async Task AuthenticateAsync_ReportsARefusedKeyContainerAsUserNameFailure()
        {
            using (CardSignIn signIn = new CardSignIn())
            {
                // The extra argument gives the card a key container that the user-name look-up
                // refuses. The card still accepts the PIN, so the failure can only come from that
                // look-up.
                SmartCardStandIn card = SmartCardStandIn.Create("Erika Mustermann", CardSignIn.UserId, CardSignIn.Pin, "x;" + CardSignIn.UserId);
                signIn.Reader.Insert(card);
                Assert.True(signIn.Reader.EnterPin(CardSignIn.Pin));

                AuthenticateResult result = await signIn.Adapter.AuthenticateAsync(null, card.Certificate);

                Assert.Equal(AuthenticateResult.ErrorStateEnum.UserNameFailure, result.ErrorState);
                Assert.False(signIn.Adapter.IsAuthenticated);
            }
        }
    }
}
