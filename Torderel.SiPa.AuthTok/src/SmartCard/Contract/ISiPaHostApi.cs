using System;

namespace Torderel.SiPa.AuthTok.SmartCard.Contract;

/// <summary>
/// Card and PIN pad events of the SiPa host software, which posts them as window messages.
/// </summary>
public interface ISiPaHostApi : IDisposable
{
    event EventHandler<SmartCardState> SmartCardStateChanged;

    event EventHandler<KeyboardMode> KeyboardModeChanged;

    /// <summary>
    /// Names the window that receives the host's messages and starts tracking.
    /// </summary>
    void SetWndHandlePtr(IntPtr handle);

    /// <summary>
    /// Message hook of that window (an HwndSourceHook).
    /// </summary>
    IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);
}
