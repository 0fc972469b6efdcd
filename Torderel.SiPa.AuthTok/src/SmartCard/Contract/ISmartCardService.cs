using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Torderel.SiPa.AuthTok.SmartCard.Contract;

/// <summary>
/// Sign-in with the smart card's authentication certificate.
/// </summary>
public interface ISmartCardService
{
    /// <summary>
    /// True when the SiPa host software is there.
    /// </summary>
    bool IsSiPaAvailable { get; }

    event EventHandler<SmartCardState> SmartCardStateChanged;

    event EventHandler<KeyboardMode> KeyboardModeChanged;

    /// <summary>
    /// Common name of the authentication certificate.
    /// </summary>
    UserNameResponse GetUserName();

    /// <summary>
    /// Signs with the card's key and verifies the signature; with no certificate given, the card's
    /// authentication certificate is selected. A null PIN means it is entered on the PIN pad.
    /// </summary>
    AuthenticateResponse Authenticate(SecureString pin, X509Certificate2 certificate);
}
