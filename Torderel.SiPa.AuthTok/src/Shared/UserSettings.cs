using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Utilities;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torderel.SiPa.AuthTok.Shared;

/// <summary>
///     UserSettings
/// </summary>
public class UserSettingsService : IUserSettingsService, IDisposable
{
    private readonly ILogger<UserSettingsService> logger;

    private readonly JsonSerializerOptions jsonSerializerOptions;

    private UserSettings userSettings;

    private readonly string fileName;

    /// <summary>
    ///     Constructor
    /// </summary>
    /// <param name="logger">Logger</param>
    /// <param name="options">Options.</param>
    public UserSettingsService(ILogger<UserSettingsService> logger, IOptions<UserSettingsServiceOptions> options)
    {
        this.logger = logger;
        this.logger.LogInformation("Constructor");

        // Environment variables such as %APPDATA% in the configured name are expanded once, here;
        // later changes to the environment are not picked up.
        fileName = Environment.ExpandEnvironmentVariables(options.Value.FileName);

        // Camel-case names with null properties omitted, so a file written by hand must use
        // camel-case keys for its values to be read back.
        jsonSerializerOptions = new JsonSerializerOptions
        {
            WriteIndented = true,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        };

        // Defaults are used until LoadAsync succeeds; Version is written to the file but never
        // checked when loading.
        this.userSettings = new UserSettings
        {
            Version = 1,
        };

        ProxySettings = new SecureProxySettings();
    }

    /// <summary>
    /// Get or sets the Proxy settings.
    /// </summary>
    public SecureProxySettings ProxySettings { get; set; }

    /// <inheritdoc cref="IUserSettingsService.LoadAsync" />
    public async Task LoadAsync()
    {
        this.logger.LogInformation("LoadAsync");

        try
        {
            this.logger.LogInformation("Load User settings file: {0}", this.fileName);

            using var fs = File.OpenRead(this.fileName);
            // ConfigureAwait(true) resumes on the caller's context, so the fields set below are
            // updated on the same context that started the load.
            var userSettings = await JsonSerializer.DeserializeAsync<UserSettings>(fs, this.jsonSerializerOptions).ConfigureAwait(true);

            // If the file holds the JSON literal null, this becomes null and the following
            // LoadProxySettings call throws outside the try block.
            this.userSettings = userSettings;

            this.logger.LogInformation("User settings loaded successfully");
        }
        catch (JsonException eg)
        {
            this.logger.LogError("Error (Exception) - " + eg.Message + " - Error on deserializing {0}", this.fileName);
        }
        catch (FileNotFoundException ef)
        {
            this.logger.LogWarning("Warning (Exception) - " + ef.Message + " - on loading user settings from: {0}", this.fileName);
        }
        catch (DirectoryNotFoundException ef)
        {
            this.logger.LogWarning("Warning (Exception) - " + ef.Message + " - on loading user settings from: {0}", this.fileName);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error (Exception) - " + e.Message + " - on loading user settings from: {0}", this.fileName);
        }

        // Runs even when loading failed, so the defaults from the constructor, or the last
        // successfully loaded settings, are copied into ProxySettings.
        LoadProxySettings();

        this.logger.LogInformation("End: {0}", nameof(LoadAsync));
    }

    /// <inheritdoc cref="IUserSettingsService.SaveAsync" />
    public async Task SaveAsync()
    {
        this.logger.LogInformation("SaveAsync");

        // Must run before serializing, because userSettings holds the file's shape and
        // ProxySettings only becomes part of it through this copy.
        SaveProxySettings();

        try
        {
            this.logger.LogInformation("Save User settings file: {0}", this.fileName);

            // For a bare file name with no directory part, this returns an empty string and the
            // DirectoryInfo constructor throws; the catch below then logs the error and nothing is
            // saved.
            var directoryPath = Path.GetDirectoryName(this.fileName);
            var directoryInfo = new DirectoryInfo(directoryPath);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
                this.logger.LogInformation("Created directory: {0}", directoryPath);
            }

            // File.Create truncates an existing file, so a failed serialization can leave a
            // partially written file behind.
            using var fs = File.Create(this.fileName);
            await JsonSerializer.SerializeAsync(fs, this.userSettings, this.jsonSerializerOptions).ConfigureAwait(true);

            this.logger.LogInformation("User settings saved successfully");
        }
        catch (Exception e)
        {
            this.logger.LogError("Error (Exception) - " + e.Message + " - Exception on saving user settings to: {0}", this.fileName);
        }

        this.logger.LogInformation("End: {0}", nameof(SaveAsync));
    }

    #region IDisposable Support

    private bool isDisposed;

    /// <inheritdoc cref="IDisposable.Dispose" />
    public void Dispose()
    {
        this.logger.LogInformation("Dispose");

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// No resources are held; this only records disposal, and a second call does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !this.isDisposed)
        {
            this.isDisposed = true;
        }
    }

    #endregion

    private void LoadProxySettings()
    {
        ProxySettings.UserName = userSettings.ProxySettings.UserName;
        ProxySettings.BypassOnLocal = userSettings.ProxySettings.BypassOnLocal;
        ProxySettings.Hostname = userSettings.ProxySettings.Hostname;
        ProxySettings.Port = userSettings.ProxySettings.Port;
        // Decrypts with the current Windows user's DPAPI key, so a file written by another user or
        // on another machine yields an empty password (logged) rather than an exception.
        ProxySettings.UserPassword = Unprotect(userSettings.ProxySettings.UserPassword);
        ProxySettings.ProxyMode = userSettings.ProxySettings.ProxyMode;
    }

    private void SaveProxySettings()
    {
        userSettings.ProxySettings.UserName = ProxySettings.UserName;
        userSettings.ProxySettings.BypassOnLocal = ProxySettings.BypassOnLocal;
        userSettings.ProxySettings.Hostname = ProxySettings.Hostname;
        userSettings.ProxySettings.Port = ProxySettings.Port;
        // The password is stored only as Base64 of the DPAPI-protected bytes for the current user;
        // an empty or whitespace password, or a failed encryption, is saved as an empty string.
        userSettings.ProxySettings.UserPassword = Protect(ProxySettings.UserPassword);
        userSettings.ProxySettings.ProxyMode = ProxySettings.ProxyMode;
    }

    private string Protect(SecureString unprotectedPassword)
    {
        var protectedPasswordBase64 = string.Empty;

        // The extension checks for null, empty or whitespace, so a password made only of spaces is
        // treated as no password.
        if (!unprotectedPassword.IsNullOrWhiteSpace())
        {
            try
            {
                // The disposable wrapper lets the plain UTF-8 bytes be cleared when the using
                // scope ends, not only once the GC collects them.
                using var unprotectedPasswordBytes = unprotectedPassword.ToUnprotectedBytesUtf8Decoded();
                protectedPasswordBase64 = System.Convert.ToBase64String(ProtectedData.Protect(unprotectedPasswordBytes.Values, null, DataProtectionScope.CurrentUser));
            }
            catch (ArgumentNullException ane)
            {
                this.logger.LogError("Error (Exception) - " + ane.Message + " - Protect password was not possible. Empty password ist used.");
            }
            catch (FormatException fe)
            {
                this.logger.LogError("Error (Exception) - " + fe.Message + " - Protect password was not possible. Empty password ist used.");
            }
            catch (CryptographicException ce)
            {
                this.logger.LogError("Error (Exception) - " + ce.Message + " - Protect password was not possible. Empty password ist used.");
            }
            catch (NotSupportedException nse)
            {
                this.logger.LogError("Error (Exception) - " + nse.Message + " - Protect password was not possible. Empty password ist used.");
            }
            catch (OutOfMemoryException oome)
            {
                this.logger.LogError("Error (Exception) - " + oome.Message + " - Protect password was not possible. Empty password ist used.");
            }
            catch (EncoderFallbackException efe)
            {
                this.logger.LogError("Error (Exception) - " + efe.Message + " - Protect password was not possible. Empty password ist used.");
            }
        }

        return protectedPasswordBase64;
    }

    private SecureString Unprotect(string protectedPasswordBase64)
    {
        // A new empty SecureString is returned on every failure path, so callers never receive
        // null.
        var unprotectedPassword = new SecureString();
        if (!string.IsNullOrWhiteSpace(protectedPasswordBase64))
        {
            try
            {
                // No optional entropy is passed, so the same user can decrypt this value from any
                // process.
                using var unprotectedPasswordBytes = new TracelessArray<byte>(ProtectedData.Unprotect(Convert.FromBase64String(protectedPasswordBase64), null, DataProtectionScope.CurrentUser));
                unprotectedPassword = unprotectedPasswordBytes.Values.ToSecureStringUtf8Encoded();
            }
            catch (ArgumentNullException ane)
            {
                this.logger.LogError("Error (Exception) - " + ane.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
            catch (FormatException fe)
            {
                this.logger.LogError("Error (Exception) - " + fe.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
            catch (CryptographicException ce)
            {
                this.logger.LogError("Error (Exception) - " + ce.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
            catch (NotSupportedException nse)
            {
                this.logger.LogError("Error (Exception) - " + nse.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
            catch (OutOfMemoryException oome)
            {
                this.logger.LogError("Error (Exception) - " + oome.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
            catch (DecoderFallbackException dfe)
            {
                this.logger.LogError("Error (Exception) - " + dfe.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
            catch (ArgumentException ae)
            {
                this.logger.LogError("Error (Exception) - " + ae.Message + " - Unprotect password was not possible. Empty password ist used.");
            }
        }
        else
        {
            this.logger.LogInformation("Proxy Password empty.");
        }

        return unprotectedPassword;
    }
}

/// <summary>
///     User Settings
/// </summary>
public class UserSettings
{
    public int Version { get; set; }

    public ProxySettings ProxySettings { get; set; } = new();
}

public class UserSettingsServiceOptions
{
    public string FileName { get; set; } = string.Empty;
}

public class ProxySettings
{
    public bool BypassOnLocal { get; set; }

    /// <summary>
    /// Default when no file exists: the system proxy is used.
    /// </summary>
    public ProxyMode ProxyMode { get; set; } = ProxyMode.SystemProxy;

    public string Hostname { get; set; } = string.Empty;

    /// <summary>
    /// 8080 is the port used when the file omits it.
    /// </summary>
    public int Port { get; set; } = 8080;

    public string UserName { get; set; } = string.Empty;

    public string UserPassword { get; set; } = string.Empty;
}

public class SecureProxySettings
{
    public bool BypassOnLocal { get; set; }

    public ProxyMode ProxyMode { get; set; } = ProxyMode.SystemProxy;

    public string Hostname { get; set; } = string.Empty;

    public int Port { get; set; } = 8080;

    public string UserName { get; set; } = string.Empty;

    public SecureString UserPassword { get; set; } = new();
}
