/*
 * Exercises the sign-in cycle against the fake cloud. It signs out, signs in through the form's
 * text boxes and button, signs in through the connector's SignIn method, and refreshes the token.
 * Form controls are reached by field name and changed on the UI thread. Results are checked on the
 * form, in the registry, and in the cloud's record of tokens, subscriptions and event hub
 * connections. Tests that sign out sign in again before they end, because the next test shares the
 * same connector.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TorderelCtiConnector.Tests
{
    /// <summary>
    /// Sign-in with user and password through the form, silent sign-in from stored
    /// credentials at start, the error text for a wrong password, token refresh before expiry, sign-out.
    /// </summary>
    [Collection("Connector")]
    public class SignInTests
    {
        private readonly ConnectorFixture F;

        public SignInTests(ConnectorFixture aFixture)
        {
            F = aFixture;
        }

        private T Control<T>(string aName) where T : Control
        {
            return (T)ConnectorFixture.Field(F.Form, aName);
        }

        private static object Stored(string aName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ConnectorFixture.RegistryKey))
                return key?.GetValue(aName);
        }

        private void SignOut()
        {
            F.OnUi(() => F.Connector.SignOut());
            // The form counts as shown only once it is both visible and fully opaque.
            ConnectorFixture.WaitFor(() => F.OnUi(() => F.Form.Visible && F.Form.Opacity == 1.0), "the sign-in form after sign-out");
            // The hub connection closes on its own, so the user's connection count is polled until
            // it reaches zero.
            ConnectorFixture.WaitFor(() => F.Cloud.Hub.SignedInConnections(ConnectorFixture.User) == 0, "the event hub connection to close");
        }

        private void ClickSignIn(string aUser, string aPassword)
        {
            F.OnUi(() =>
            {
                Control<TextBox>("textBoxUser").Text = aUser;
                Control<TextBox>("textBoxPassword").Text = aPassword;
                // Ticking "keep me signed in" makes a successful sign-in store the password.
                Control<CheckBox>("checkBoxAutoSignin").Checked = true;
                Control<Button>("buttonSignIn").PerformClick();
            });
        }

        [Fact]
        public void StoredCredentials_SignInSilentlyAtStart()
        {
            // MainForm's constructor signed in with the stored user and password and kept the form hidden.
            Assert.False(F.FormVisibleAfterStart);
            // It still loaded the stored "Automatically register all calls" for when it shows (sign-out).
            Assert.True(F.AutoRegisterTickedAfterStart);
            // Makes sure the silent sign-in has finished before the token is checked.
            F.EnsureSignedIn();
            // The current token must belong to the stored user.
            Assert.Equal(ConnectorFixture.User, F.Cloud.UserForToken(F.SecurityToken).User);
        }

        [Fact]
        public void SignOut_WrongPassword_ThenSignIn_KeepsCredentialsProtected()
        {
            F.EnsureSignedIn();
            SignOut();
            // Sign-out keeps the user and blanks the stored password.
            Assert.Equal(ConnectorFixture.User, Stored("User"));
            Assert.Equal("", Stored("Password"));
            // While signed out, the tray's sign-out item is disabled.
            Assert.False(F.OnUi(() => ((ToolStripMenuItem)ConnectorFixture.Field(F.Connector, "mNotifyIconMenuItemSignOut")).Enabled));

            ClickSignIn(ConnectorFixture.User, "wrong-password");
            // A wrong password keeps the form shown with a red message and leaves no token.
            Assert.Equal("Invalid user credentials", F.OnUi(() => Control<Label>("labelMessage").Text));
            Assert.Equal(Color.Red, F.OnUi(() => Control<Label>("labelMessage").ForeColor));
            Assert.True(F.OnUi(() => F.Form.Visible));
            Assert.Null(F.SecurityToken);

            ClickSignIn(ConnectorFixture.User, ConnectorFixture.Password);
            Assert.False(F.OnUi(() => F.Form.Visible));
            Assert.True(F.Cloud.IsSubscribed(ConnectorFixture.User));
            // The hub connection follows the sign-in, so the count is polled until it reaches
            // exactly one.
            ConnectorFixture.WaitFor(() => F.Cloud.Hub.SignedInConnections(ConnectorFixture.User) == 1, "the event hub sign-in");
            Assert.True(F.OnUi(() => ((ToolStripMenuItem)ConnectorFixture.Field(F.Connector, "mNotifyIconMenuItemSignOut")).Enabled));
            // "Keep me signed in": the password is stored protected, and reads back.
            string stored = (string)Stored("Password");
            Assert.False(string.IsNullOrEmpty(stored));
            // The stored value must not contain the plain password, yet GetSigninInfo turns it
            // back into that password.
            Assert.DoesNotContain(ConnectorFixture.Password, stored);
            Assert.Equal(ConnectorFixture.Password, F.Connector.GetSigninInfo().Password);
        }

        [Fact]
        public void UserWithoutPhone_IsSignedInButGetsTheSubscriptionError()
        {
            F.EnsureSignedIn();
            SignOut();
            try
            {
                string error = "";
                // SignIn returns true even though the user has no phone device. The problem shows
                // only in the error string, and there is no hub connection and no enabled sign-out
                // item.
                Assert.True(F.OnUi(() => F.Connector.SignIn("ben@example.test", "ben-secret", "", ref error)));
                Assert.Equal("No phone device is assigned to ben@example.test", error);
                Assert.Equal(0, F.Cloud.Hub.SignedInConnections("ben@example.test"));
                Assert.False(F.OnUi(() => ((ToolStripMenuItem)ConnectorFixture.Field(F.Connector, "mNotifyIconMenuItemSignOut")).Enabled));
            }
            finally
            {
                // Signs the fixture user in again, so the next test does not start signed out.
                F.OnUi(() => { string error = ""; F.Connector.SignIn(ConnectorFixture.User, ConnectorFixture.Password, "", ref error); });
                F.EnsureSignedIn();
            }
        }

        [Fact]
        public void TokenCloseToExpiry_IsRefreshedByTheMinuteLoop()
        {
            F.EnsureSignedIn();
            // With a five-minute lifetime, the new token starts out with less than ten minutes
            // left.
            F.CloudData.TokenLifetimeMinutes = 5;
            string shortLived;
            try
            {
                // The private refresh method is invoked by name through the fixture and gets the
                // short-lived token.
                Assert.True((bool)ConnectorFixture.Call(F.Connector, "SigninVaRefreshToken"));
                shortLived = F.SecurityToken;
            }
            finally
            {
                // Back to 60 minutes, so the loop's refresh yields a token that is not refreshed
                // again on the following tick.
                F.CloudData.TokenLifetimeMinutes = 60;
            }
            // Less than 10 minutes left: the next tick (once a minute) refreshes it.
            ConnectorFixture.WaitFor(() => F.SecurityToken != shortLived, "the token refresh", 75);
            // Once replaced, the short-lived token is no longer known to the cloud.
            Assert.Null(F.Cloud.UserForToken(shortLived));
            Assert.Equal(ConnectorFixture.User, F.Cloud.UserForToken(F.SecurityToken).User);
        }
    }
}
