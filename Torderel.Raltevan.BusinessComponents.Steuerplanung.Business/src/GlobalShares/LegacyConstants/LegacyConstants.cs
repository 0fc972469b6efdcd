using System;
using System.Text;

namespace Torderel.Raltevan.GlobalShares.LegacyConstants
{
    /// <summary>
    /// Zusammenfassung für LegacyConstants.
    /// </summary>
    internal static class LegacyConstants
    {		                                //BITFELD					WERTEBEREICH (legt die Inbetriebn. fest)
        public const short SLeereNull = unchecked((short)0x8888);         		//1000  1000  1000  1000                                            
        public const int   LLeereNull = unchecked((int)0x88888888);                          //1000  1000  1000  1000  1000  1000  1000  1000                (-8.217301  E-34 bis  1.778721  E-34)
	    public const float FLeereNull = -8.217301e-34f;
        public static readonly double DLeereNull;
        static LegacyConstants()
        {
            // DLeereNull is still zero here, so this call only yields an 8-byte buffer to
            // overwrite.
            var values = BitConverter.GetBytes(DLeereNull);
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (byte)0x88;
            }
            // Every byte is 0x88, which repeats the bit pattern that the short and int markers
            // use.
            DLeereNull = BitConverter.ToDouble(values, 0);
        }
    }
}
