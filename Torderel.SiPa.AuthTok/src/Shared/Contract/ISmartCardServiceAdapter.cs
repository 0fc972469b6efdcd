/*
 * Adapts the smart card service for the user interface. It exposes availability, reader and card
 * flags, plus the user name, serial number and certificate of the current card, with change events
 * that carry the new value. It also provides PIN-based sign-in and sign-out.
 */
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
/// Card, reader and sign-in state for the user interface.
/// </summary>
public interface ISmartCardServiceAdapter : IDisposable
{
    bool IsAvailable { get; }

    bool IsAuthenticated { get; }

    bool IsKeyPadReader { get; }

    bool IsSmartCardInserted { get; }

    string UserName { get; }

    string SerialNumber { get; }

    X509Certificate2 Certificate { get; }

    event EventHandler<bool> IsAuthenticatedChanged;

    event EventHandler<bool> IsSmartCardInsertedChanged;

    event EventHandler<bool> IsKeyPadReaderChanged;

    Task<AuthenticateResult> AuthenticateAsync(SecureString pin, X509Certificate2 certificate);

    void DeAuthenticate();
}
