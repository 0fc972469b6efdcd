using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torderel.SiPa.AuthTok.Shared.Services;

/// <summary>
/// Application settings service class.
/// </summary>
public class AppSettingsService : IAppSettingsService, IDisposable
{
    private readonly ILogger<AppSettingsService> logger;

    private Lazy<string> logFileDirectoryLazy;

    private Lazy<FileVersionInfo> fileVersionInfoLazy;


    /// <summary>
    ///     Constructor
    /// </summary>
    /// <param name="logger">Logger</param>
    /// <param name="loggingOptions">Logging options.</param>
    public AppSettingsService(ILogger<AppSettingsService> logger, IOptions<LoggingOptions> loggingOptions)
    {
        this.logger = logger;
        this.logger.LogInformation("Constructor");

        InitLogFileDirectory(loggingOptions);
        InitFileVersionInfo();
    }

    public string LogFileDirectory => logFileDirectoryLazy.Value;

    public FileVersionInfo FileVersionInfo => fileVersionInfoLazy.Value;

    #region IDisposable Support

    private bool isDisposed;

    /// <inheritdoc cref="IDisposable.Dispose" />
    public void Dispose()
    {
        this.logger.LogInformation("Dispose");

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !isDisposed)
        {
            isDisposed = true;
        }
    }

    #endregion

    private void InitLogFileDirectory(IOptions<LoggingOptions> loggingOptions)
    {
        try
        {
            // Deferred: the options are read and environment variables expanded on the first
            // LogFileDirectory access, so exceptions surface there, not in this catch.
            logFileDirectoryLazy = new(() =>
            {
                var logFileDirectory = string.Empty;
                var logFilePath = loggingOptions.Value.File.Path;
                // An empty configured path gives an empty directory; a path with no directory part
                // gives whatever GetDirectoryName returns for it.
                if (!string.IsNullOrWhiteSpace(logFilePath))
                    logFileDirectory = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(logFilePath));
                return logFileDirectory;
            });
        }
        catch (Exception e)
        {
            this.logger.LogError("Error (Exception) - " + e.Message + "in InitLogFileDirectory");
        }
    }

    private void InitFileVersionInfo()
    {
        try
        {
            // Only the Lazy is created here; in a single-file publish, Location is empty, and
            // GetVersionInfo then throws on first access to FileVersionInfo.
            fileVersionInfoLazy = new(() => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location));
        }
        catch (Exception e)
        {
            this.logger.LogError("Error (Exception) - " + e.Message + "in InitFileVersionInfo");
        }
    }
}

/// <summary>
///     Logging Options.
/// </summary>
public class LoggingOptions
{
    public File File { get; set; } = new();
}

public class File
{
    public string Path { get; set; } = string.Empty;
}
