namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System.Collections.Generic;
    using System.Text;

    internal static class TraceState
    {
        /// <summary>
        /// One character per user bit, chosen by index: bit 0 is '0' and bit 10 is 'a'. maxUserBits
        /// must not exceed these 24 characters.
        /// </summary>
        private const string BITS = "0123456789abcdefghijklmn";

        private static readonly ITraceStateLayout current = CurrentVersion.TraceStateLayout;
        private static readonly int maxUserBits = current.MaxUserBits;

        public static IDictionary<uint, string> GetBuiltInStates()
        {
            return new Dictionary<uint, string>();
        }

        public static string GetStateText(this ITraceState state)
        {
            StringBuilder text = new StringBuilder(7);

            if (state.IsSynthetic)
            {
                text.Append('s');
            }

            if (state.IsError)
            {
                text.Append('E');
            }

            if (state.ValuesAreGuid)
            {
                text.Append('G');
            }

            if (state.IsSimple)
            {
                text.Append('(');
            }

            // 'o' marks a scope end whose state is not done.
            if (!state.IsDone && state.IsScopeEnd)
            {
                text.Append('o');
            }

            // Exactly one trailing marker: '[' or '(' for a begin, ']' or ')' for an end, '•' or
            // '·' for an extra, a space otherwise. Brackets and bullets are for objects.
            text.Append(state.IsScopeBegin ? state.IsObject ? '[' : '(' : state.IsScopeEnd ? state.IsObject ? ']' : ')' : state.IsScopeExtra ? state.IsObject ? '•' : '·' : ' ');

            return text.ToString();
        }

        public static string GetBitsText(this ITraceState state)
        {
            var decomposed = current.Decompose(state.ToUInt32());
            // Element 1 of the decomposed state holds the user bits; zero gives empty text.
            if (decomposed[1] == 0)
            {
                return string.Empty;
            }

            // At most one character per user bit, so maxUserBits is also a safe hard limit.
            var result = new StringBuilder(maxUserBits, maxUserBits);
            for (var userBit = 0; userBit < maxUserBits; userBit++)
            {
                if (state.IsBitOn(userBit))
                {
                    result.Append(BITS[userBit]);
                }
            }

            return result.ToString();
        }

        public static uint GetStateValue(this ITraceState state)
        {
            var decomposed = current.Decompose(state.ToUInt32());
            // Element 0 of the current layout is the state value without the user bits.
            return (uint)decomposed[0];
        }
    }
}
