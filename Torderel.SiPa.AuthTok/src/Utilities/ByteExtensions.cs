namespace Torderel.SiPa.AuthTok.Utilities;

public static class ByteExtensions
{
    /// <summary>
    /// The index is a nibble from 0 to 15, so this table covers every possible value.
    /// </summary>
    private static readonly char[] HexabetUpperCase =
    [
        '0',
        '1',
        '2',
        '3',
        '4',
        '5',
        '6',
        '7',
        '8',
        '9',
        'A',
        'B',
        'C',
        'D',
        'E',
        'F'
    ];

    /// <summary>
    ///     Gets the high hex character.
    /// </summary>
    /// <param name="b">The byte.</param>
    /// <returns>The high hex character.</returns>
    public static char GetHexCharacterHigh( this byte b )
    {
        // The mask and shift keep only the top four bits, e.g. 0xA7 gives index 10, 'A'.
        return HexabetUpperCase[( b & 0xf0 ) >> 4];
    }

    /// <summary>
    ///     Gets the low hex character.
    /// </summary>
    /// <param name="b">The byte.</param>
    /// <returns>The low hex character.</returns>
    public static char GetHexCharacterLow( this byte b )
    {
        // Only the bottom four bits are used, e.g. 0xA7 gives index 7, '7'.
        return HexabetUpperCase[b & 0x0f];
    }
}
