/*
 * Checks the tray menu, the main form and the registry against one another. Menu items and form
 * controls are reached through private fields by name, clicks run on the UI thread, and stored
 * values are read straight from HKEY_CURRENT_USER. Each test that changes a setting puts it back
 * in a finally block, because the connector is shared with the other tests of the collection. The
 * proxy dialog is opened with PostUi, so the test thread is free to wait for it and fill it in.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Torderel;
using Xunit;

namespace TorderelCtiConnector.Tests
{
    /// <summary>
    /// Language from the tray menu, the log window, the proxy dialog, and the settings kept
    /// in the registry.
    /// </summary>
    [Collection("Connector")]
    public class SettingsTests
    {
        private readonly ConnectorFixture F;

        public SettingsTests(ConnectorFixture aFixture)
        {
            F = aFixture;
        }

        private ToolStripMenuItem MenuItem(string aName)
        {
            // The name must match a ToolStripMenuItem field of the connector.
            return (ToolStripMenuItem)ConnectorFixture.Field(F.Connector, aName);
        }

        private void Click(string aMenuItem)
        {
            F.OnUi(() => MenuItem(aMenuItem).PerformClick());
        }

        private static object Stored(string aPath, string aName)
        {
            // OpenSubKey returns null for a missing key, and the null-conditional then yields null
            // instead of throwing. Values come back with their registry type, so a stored DWORD
            // compares equal to an int.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(aPath))
                return key?.GetValue(aName);
        }

        [Fact]
        public void Language_SwitchedFromTheTrayMenu_TranslatesAndIsStored()
        {
            try
            {
                // One click retitles the form, relabels menu and form controls, and stores the
                // language as a number.
                Click("mNotifyIconMenuItemGerman");
                Assert.Equal("Contact Connect Torderel Telefonie Anschluss", F.OnUi(() => F.Form.Text));
                Assert.Equal("Abmelden", F.OnUi(() => MenuItem("mNotifyIconMenuItemSignOut").Text));
                Assert.Equal("Anmelden", F.OnUi(() => ((Button)ConnectorFixture.Field(F.Form, "buttonSignIn")).Text));
                Assert.Equal(7, Stored(ConnectorFixture.RegistryKey, "Language"));
                // The language items behave as a group: checking one unchecks the others.
                Assert.True(F.OnUi(() => MenuItem("mNotifyIconMenuItemGerman").Checked && !MenuItem("mNotifyIconMenuItemEnglish").Checked));

                Click("mNotifyIconMenuItemDutch");
                Assert.Equal("Afmelden", F.OnUi(() => MenuItem("mNotifyIconMenuItemSignOut").Text));
                Assert.Equal(19, Stored(ConnectorFixture.RegistryKey, "Language"));
            }
            finally
            {
                // English is restored whatever failed above, and the checks after the finally
                // confirm the restore.
                Click("mNotifyIconMenuItemEnglish");
            }
            Assert.Equal("Sign out", F.OnUi(() => MenuItem("mNotifyIconMenuItemSignOut").Text));
            // Choosing English writes -1.
            Assert.Equal(-1, Stored(ConnectorFixture.RegistryKey, "Language"));
        }

        [Fact]
        public void ShowLogs_OpensTheLogWindow_WhichHidesOnClose()
        {
            Click("mNotifyIconMenuItemShowLogs");
            LogForm logForm = (LogForm)ConnectorFixture.Field(F.Connector, "mLogForm");
            Assert.True(F.OnUi(() => logForm.Visible));
            // The shared log text already holds the pipe server's start-up message.
            Assert.Contains("Starting NamedPipeServer BravaLorTorderel2025", F.LogText);
            F.OnUi(() => logForm.Close());
            // Closing hides the window instead of disposing it, so the same LogForm instance can
            // be shown again.
            Assert.False(F.OnUi(() => logForm.Visible || logForm.IsDisposed));
        }

        private void EditProxy(bool aUseProxy, string aServer, string aPort)
        {
            // Queued rather than run with OnUi, so the test thread is not held while the click
            // handler shows the dialog.
            F.PostUi(() => ConnectorFixture.Call(F.Form, "labelProxy_Click", null, System.EventArgs.Empty));
            ConnectorFixture.WaitFor(() => F.OnUi(() => Application.OpenForms.OfType<ProxyForm>().Any(f => f.Visible)), "the proxy dialog");
            F.OnUi(() =>
            {
                ProxyForm dialog = Application.OpenForms.OfType<ProxyForm>().Single();
                dialog.UseProxy = aUseProxy;
                dialog.Server = aServer;
                dialog.Port = aPort;
                // Closing the dialog applies the values that were set on it.
                dialog.Close();
            });
            // Waiting for the dialog to leave OpenForms ensures the handler has finished before
            // the next step reads the form or the registry.
            ConnectorFixture.WaitFor(() => F.OnUi(() => !Application.OpenForms.OfType<ProxyForm>().Any()), "the proxy dialog to close");
        }

        [Fact]
        public void ProxyDialog_StoresTheProxyAndShowsIt()
        {
            try
            {
                EditProxy(true, "127.0.0.1", "3128");
                ConnectorFixture.WaitFor(() => F.OnUi(() => ((Label)ConnectorFixture.Field(F.Form, "labelProxy2")).Text) == "(http://127.0.0.1:3128)", "the proxy on the form");
                Assert.Equal(1, Stored(ConnectorFixture.RegistryKey, "UseProxy"));
                Assert.Equal("127.0.0.1", Stored(ConnectorFixture.RegistryKey, "ProxyServer"));
                Assert.Equal("3128", Stored(ConnectorFixture.RegistryKey, "ProxyPort"));
            }
            finally
            {
                // Clearing goes through the same dialog and leaves the label showing no proxy.
                EditProxy(false, "", "");
            }
            ConnectorFixture.WaitFor(() => F.OnUi(() => ((Label)ConnectorFixture.Field(F.Form, "labelProxy2")).Text) == "(no proxy has been configured)", "no proxy on the form");
        }

        [Fact]
        public void AutoRegisterAndWindowsStartup_FromTheTrayMenu_AreStoredAndShownOnTheForm()
        {
            // Read first, so the test can expect the opposite value after the click and restore
            // the original afterwards.
            bool autoRegister = F.Connector.GetAutoRegister();
            try
            {
                Click("mNotifyIconMenuItemAutoRegister");
                // Each click toggles the setting, which is stored as 1 or 0 and mirrored on the
                // form's checkbox.
                Assert.Equal(autoRegister ? 0 : 1, Stored(ConnectorFixture.RegistryKey, "AutoRegisterCalls"));
                Assert.Equal(!autoRegister, F.OnUi(() => ((CheckBox)ConnectorFixture.Field(F.Form, "checkBoxAutoRegister")).Checked));

                Click("mNotifyIconMenuItemWindowsStartup");
                // The Run value holds the executable path in quotes.
                Assert.Equal("\"" + Application.ExecutablePath + "\"", Stored("Software\\Microsoft\\Windows\\CurrentVersion\\Run", "TorderelCtiConnector"));
                Assert.True(F.OnUi(() => MenuItem("mNotifyIconMenuItemWindowsStartup").Checked && ((CheckBox)ConnectorFixture.Field(F.Form, "checkBoxWindowsStartup")).Checked));
                // A second click deletes the Run value rather than writing an empty one.
                Click("mNotifyIconMenuItemWindowsStartup");
                Assert.Null(Stored("Software\\Microsoft\\Windows\\CurrentVersion\\Run", "TorderelCtiConnector"));
                Assert.False(F.OnUi(() => ((CheckBox)ConnectorFixture.Field(F.Form, "checkBoxWindowsStartup")).Checked));
            }
            finally
            {
                F.OnUi(() => F.Connector.SetAutoRegister(autoRegister));
            }
        }
    }
}
