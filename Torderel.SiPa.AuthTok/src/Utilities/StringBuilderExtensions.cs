namespace Torderel.SiPa.AuthTok.Utilities;

using System.Text;

public static class StringBuilderExtensions
{
    public static StringBuilder AppendHex( this StringBuilder sb, byte b )
    {
        // Appends exactly two characters per byte, high nibble first.
        return sb.Append( b.GetHexCharacterHigh() ).Append( b.GetHexCharacterLow() );
    }
}
