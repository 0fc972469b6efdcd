namespace Torderel.SiPa.AuthTok.Utilities;

using System.Runtime.InteropServices;

public static class TracelessArrayExtensions
{
    /// <summary>
    /// Copies from unmanaged memory, capped at the array's length, so a longer source is truncated.
    /// </summary>
    public static void CopyCharactersFrom( this TracelessArray<char> tracelessArray, nint characters, int length )
    {
        Marshal.Copy( characters, tracelessArray.Values, 0,
            length <= tracelessArray.Values.Length ? length : tracelessArray.Values.Length );
    }
}
