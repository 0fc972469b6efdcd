/*
 * Saves and loads the user settings JSON file in a temporary folder of its own. One test writes
 * full proxy settings, then reads them back through a second service, and checks that the password
 * is stored protected, never as text. The other gives a missing, truncated or unreadable file and
 * checks that loading keeps the defaults. xUnit creates and disposes one instance per test, so
 * every test gets a fresh folder that is removed afterwards.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Torderel.SiPa.AuthTok.Shared;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Utilities;
using Xunit;

namespace Torderel.SiPa.AuthTok.Tests
{
    public class UserSettingsServiceTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps tests from sharing a settings file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "authtok-" + Guid.NewGuid().ToString("N"));

        private UserSettingsService Service(string fileName) =>
            new UserSettingsService(NullLogger<UserSettingsService>.Instance,
                Options.Create(new UserSettingsServiceOptions { FileName = Path.Combine(this.folder, fileName) }));

        /// <summary>
        /// The folder exists only if a test wrote into it, so it is checked before the recursive
        /// delete.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        [Fact]
        public async Task SaveAsync_WritesTheJsonFile_WithTheProxyPasswordProtected_AndLoadAsyncReadsItBack()
        {
            UserSettingsService saving = this.Service("settings.json");
            saving.ProxySettings = new SecureProxySettings
            {
                ProxyMode = ProxyMode.CustomProxy,
                BypassOnLocal = true,
                Hostname = "proxy.example",
                Port = 3128,
                UserName = "proxyuser",
                UserPassword = "Geh€im".ToSecureString()
            };

            await saving.SaveAsync();

            string json = File.ReadAllText(Path.Combine(this.folder, "settings.json"));
            Assert.Contains("\"userPassword\"", json);
            Assert.DoesNotContain("Geh€im", json);
            // The password may appear neither as text nor as a JSON escape of its euro sign,
            // whatever the case of the hex digits.
            Assert.DoesNotContain("Geh\\u20ACim", json, StringComparison.OrdinalIgnoreCase);

            UserSettingsService loading = this.Service("settings.json");
            await loading.LoadAsync();

            Assert.Equal(ProxyMode.CustomProxy, loading.ProxySettings.ProxyMode);
            Assert.True(loading.ProxySettings.BypassOnLocal);
            Assert.Equal("proxy.example", loading.ProxySettings.Hostname);
            Assert.Equal(3128, loading.ProxySettings.Port);
            Assert.Equal("proxyuser", loading.ProxySettings.UserName);
            using (TracelessArray<char> password = loading.ProxySettings.UserPassword.ToUnprotectedCharacters())
            {
                Assert.Equal("Geh€im", new string(password.Values));
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("{ \"proxySettings\": ")]
        [InlineData("{ \"proxySettings\": { \"userName\": \"u\", \"userPassword\": \"bm8gZHBhcGk=\" } }")]
        public async Task LoadAsync_KeepsTheDefaults_ForAMissingOrBrokenFile_AndAnUnreadablePasswordIsEmpty(string content)
        {
            // Null content leaves the file missing. The other cases write a truncated document,
            // and one whose password value can't be read back.
            if (content != null)
            {
                Directory.CreateDirectory(this.folder);
                File.WriteAllText(Path.Combine(this.folder, "settings.json"), content);
            }

            UserSettingsService service = this.Service("settings.json");
            await service.LoadAsync();

            // The defaults are the system proxy on port 8080 with an empty password. An unreadable
            // password ends as an empty SecureString, not as null.
            Assert.Equal(ProxyMode.SystemProxy, service.ProxySettings.ProxyMode);
            Assert.Equal(8080, service.ProxySettings.Port);
            Assert.Equal(0, service.ProxySettings.UserPassword.Length);
        }
    }
}
