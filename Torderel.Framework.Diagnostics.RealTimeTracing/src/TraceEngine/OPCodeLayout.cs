using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Configurable layout for OP Code values as linked to <see cref="IOPCodeLayout" />.
    /// </summary>
    internal sealed class OPCodeLayout : IOPCodeLayout
    {
        const int MAX_PARTS = 5;

        /// <summary>
        /// Op code bits: domain 31..26, application 25..20, component 19..14, module 13..8, code
        /// 7..2, level 1..0. Each part has 6 bits and the level has 2.
        /// </summary>
        internal const int DOMAIN_SHIFT = 26;
        const int APPLICATION_SHIFT = 20;
        const int COMPONENT_SHIFT = 14;
        const int MODULE_SHIFT = 8;
        const int CODE_SHIFT = 2;
        internal const uint LEVEL_MASK = 3;
        const uint CODE_MASK = 63 << CODE_SHIFT;
        const uint MODULE_MASK = 63 << MODULE_SHIFT;
        const uint COMPONENT_MASK = 63 << COMPONENT_SHIFT;
        const uint APPLICATION_MASK = 63 << APPLICATION_SHIFT;
        const uint DOMAIN_MASK = 63u << DOMAIN_SHIFT;

        internal const int BAD_OPDOMAIN = 63;

        static readonly int[] shifts = new[] { DOMAIN_SHIFT, APPLICATION_SHIFT, COMPONENT_SHIFT, MODULE_SHIFT, CODE_SHIFT };
        static readonly uint[] masks = new[] { DOMAIN_MASK, APPLICATION_MASK, COMPONENT_MASK, MODULE_MASK, CODE_MASK, LEVEL_MASK };

        /// <summary>
        /// Takes five parts, or six with the level; with five parts the level is 0. The domain is
        /// not masked, but shifting an int left by 26 keeps only its low 6 bits. Example:
        /// {1,2,3,4,5,1} gives 0x0420C415.
        /// </summary>
        public uint Compose(params int[] parts)
        {
            if (parts == null)
                throw new ArgumentNullException("parts");
            if (parts.Length < MAX_PARTS)
                throw new ArgumentException("Too few parts.");
            if (parts.Length > MAX_PARTS + 1)
                throw new ArgumentException("Too many parts.");
            return (uint)(
                parts[0] << DOMAIN_SHIFT |
                parts[1] << APPLICATION_SHIFT & APPLICATION_MASK |
                parts[2] << COMPONENT_SHIFT & COMPONENT_MASK |
                parts[3] << MODULE_SHIFT & MODULE_MASK |
                parts[4] << CODE_SHIFT & CODE_MASK |
                (parts.Length == MAX_PARTS ? 0 : parts[5] & LEVEL_MASK));
        }

        public int[] Decompose(uint operation)
        {
            return new int[] {
                (int)(operation >> DOMAIN_SHIFT),
                (int)(operation & APPLICATION_MASK) >> APPLICATION_SHIFT,
                (int)(operation & COMPONENT_MASK) >> COMPONENT_SHIFT,
                (int)(operation & MODULE_MASK) >> MODULE_SHIFT,
                (int)(operation & CODE_MASK) >> CODE_SHIFT,
                (int)(operation & LEVEL_MASK)
            };
        }

        public uint[] GetMasks()
        {
            // Entry i keeps the first i parts, from 0 (matches anything) to 6 (every bit). The
            // masks do not overlap, so + acts as |.
            return new uint[] { 0, DOMAIN_MASK, DOMAIN_MASK + APPLICATION_MASK, DOMAIN_MASK + APPLICATION_MASK + COMPONENT_MASK, DOMAIN_MASK + APPLICATION_MASK + COMPONENT_MASK + MODULE_MASK, DOMAIN_MASK + APPLICATION_MASK + COMPONENT_MASK + MODULE_MASK + CODE_MASK, uint.MaxValue };
        }

        public int MaxParts { get { return MAX_PARTS; } }

        public uint ShiftToScope(int value, int scope)
        {
            if (scope == 0)
                throw new ArgumentOutOfRangeException("scope");
            if (scope > MAX_PARTS)
                throw new ArgumentOutOfRangeException("scope");
            return (uint)(value << shifts[scope - 1]);
        }

        public bool IsInScopeRange(int value, int scope)
        {
            if (scope == 0)
                throw new ArgumentOutOfRangeException("scope");
            if (scope > MAX_PARTS)
                throw new ArgumentOutOfRangeException("scope");
            // The range mask is 63 for every scope. 64 & 63 = 0 fails, and a negative value fails
            // because the & widens to long.
            var rangeMask = masks[scope - 1] >> shifts[scope - 1];
            return (value & rangeMask) == value;
        }
    }
}
