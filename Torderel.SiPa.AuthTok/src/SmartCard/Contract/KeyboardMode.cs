namespace Torderel.SiPa.AuthTok.SmartCard.Contract;

/// <summary>
/// Where the PIN is entered: on the computer's keyboard or on the reader's PIN pad.
/// </summary>
public enum KeyboardMode
{
    /// <summary>
    /// No card, or the host does not know the reader: no PIN pad to use.
    /// </summary>
    StateUnknown = 0,

    /// <summary>
    /// The same state under the name the adapter uses.
    /// </summary>
    NoKeyPad = StateUnknown,

    /// <summary>
    /// The PIN is typed on the computer and handed over with the sign-in.
    /// </summary>
    InternalPin,

    /// <summary>
    /// The reader's PIN pad is active; the PIN is entered there and the sign-in passes none.
    /// </summary>
    ExternalPin
}
