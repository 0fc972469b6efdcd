using System;

namespace Torderel.Framework.PresentationModel.ShellExtensions
{
    /// <summary>
    /// Key codes a shell maps to actions; the values are those of the Windows key codes, so a
    /// platform key converts by cast. Modifiers are combined with a key by bitwise or.
    /// </summary>
    [Flags]
    public enum KeyCodes
    {
        None = 0,
        F1 = 0x70,
        F2 = 0x71,
        F3 = 0x72,
        F4 = 0x73,
        F5 = 0x74,
        F6 = 0x75,
        F7 = 0x76,
        F8 = 0x77,
        F9 = 0x78,
        F10 = 0x79,
        F11 = 0x7A,
        F12 = 0x7B,
        Shift = 0x10000,
        Control = 0x20000,
        Alt = 0x40000,
    }
}
