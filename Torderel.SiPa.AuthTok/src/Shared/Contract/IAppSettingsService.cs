/*
 * Exposes the log file directory and the program's file version information.
 */
using System.Diagnostics;

namespace Torderel.SiPa.AuthTok.Shared.Contract;

public interface IAppSettingsService
{
    string LogFileDirectory { get; }

    FileVersionInfo FileVersionInfo { get; }
}
