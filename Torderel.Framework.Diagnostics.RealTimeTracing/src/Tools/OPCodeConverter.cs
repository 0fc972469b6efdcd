namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Collections.Generic;
    using Torderel.Framework.Diagnostics.RealTimeTracing;

    /// <summary>
    /// Upgrades op-codes from older file layouts to the current one, selected by the header's
    /// version Guid.
    /// </summary>
    internal static class OPCodeConverter
    {
        private static readonly IOPCodeLayout current = CurrentVersion.OPCodeLayout;
        private static readonly IOPCodeLayout version10 = new OPCodeLayoutVersion10();
        private static readonly IOPCodeLayout version11 = new OPCodeLayoutVersion11();
        private static readonly Func<uint, uint> fromVersion11 = operation =>// converts from version 1.1 op-code to version 1.2 op-code
        {
            int[] input = version11.Decompose(operation);
            // The current layout has an extra scope part at index 1, so later parts move up one
            // slot. Index 5 is written, so current.MaxParts must be at least 5.
            int[] parts = new int[current.MaxParts + 1];
            parts[0] = input[0];
            parts[1] = 0;// no scope
            parts[2] = input[1];
            parts[3] = input[2];
            parts[4] = input[3];
            parts[5] = input[4];

            // convert contracts since layout changed
            if (input[0] == 4)// contract
            {
                switch (input[1])
                {
                    case 1: // Exception
                    case 2: // InfoMessage
                    case 4: // ControlInfo
                    case 6: // Information
                    case 7: // Error
                    case 9: // ResultXml
                    case 11: // Critical
                    case 12: // Debug
                    case 13: // Trace
                    case 14: // Warning
                        parts[1] = 2;// method scope
                        break;

                    case 3: // ControlError
                        parts[1] = 1;// category scope
                        break;

                    case 5: // ProcessOutput
                    case 10: // ResultPDF
                        parts[1] = 0;// any scope
                        break;

                    case 8: // ResultDataContract
                        parts[1] = 2;// method scope
                        parts[2] = 4; // LOG
                        // For example, 3 becomes 23; the result must still fit its field in the
                        // current layout.
                        parts[3] = input[2] + 20;// value shifts +20
                        break;
                }
            }

            return current.Compose(parts);
        };

        /// <summary>
        /// Part values are recomposed with the 1.1 shifts, then passed through the 1.1 upgrade.
        /// </summary>
        private static readonly Func<uint, uint> fromVersion10 =
            operation =>// converts from version 1.0 op-code to version 1.2 op-code
            {
                // uses fromVersion11 internally... keep in mind when changing it!
                uint version11op = version11.Compose(version10.Decompose(operation));
                return fromVersion11(version11op);
            };

        private static readonly Func<uint, uint> noop = operation => operation;

        /// <summary>
        /// This field must stay below the delegate fields: static initializers run in textual
        /// order, and earlier it would store null delegates. Guid.Empty maps to 1.0, so files
        /// without a version are read as 1.0.
        /// </summary>
        private static readonly IDictionary<Guid, Func<uint, uint>> converters = new Dictionary<Guid, Func<uint, uint>>()
            {
                { CurrentVersion.Version, noop },
                { Guid.Empty, fromVersion10 },
                { new Guid("{C3FCD060-76EA-4A8C-A739-0ACC9B21E102}"), fromVersion10 },
                { new Guid("{DD7E2526-D495-42EB-85AF-6D0E5D32ABBC}"), fromVersion11 }
            };

        public static Func<uint, uint> GetConverter(Guid version)
        {
            Func<uint, uint> f;
            if (!converters.TryGetValue(version, out f))
            {
                // Unknown versions are rejected rather than passed through unchanged.
                throw new ArgumentOutOfRangeException("version");
            }

            return f;
        }

        /// <summary>
        /// Domain bits 24-31, group 16-23, subgroup 10-15 (6 bits), code 2-9, level 0-1. For
        /// example, 0x04010404 decomposes to 4, 1, 1, 1, 0.
        /// </summary>
        private sealed class OPCodeLayoutVersion10 : IOPCodeLayout
        {
            private const int MAX_PARTS = 0x04;
            private const int DOMAIN_SHIFT = 24;
            private const int GROUP_SHIFT = 16;
            private const int SUBGROUP_SHIFT = 10;
            private const int CODE_SHIFT = 2;

            private const uint LEVEL_MASK = 0x00000003;
            private const uint CODE_MASK = 0x000003FC;
            private const uint SUBGROUP_MASK = 0x0000FC00;
            private const uint GROUP_MASK = 0x00FF0000;
            private const uint DOMAIN_MASK = 0xFF000000;

            private static readonly int[] shifts = new int[MAX_PARTS] { DOMAIN_SHIFT, GROUP_SHIFT, SUBGROUP_SHIFT, CODE_SHIFT };
            private static readonly uint[] masks = new uint[MAX_PARTS + 1] { DOMAIN_MASK, GROUP_MASK, SUBGROUP_MASK, CODE_MASK, LEVEL_MASK };

            public uint Compose(int[] parts)
            {
                if (parts == null)
                {
                    throw new ArgumentNullException("parts");
                }

                if (parts.Length < MAX_PARTS)
                {
                    throw new ArgumentException("Too few parts.");
                }

                // A 4-element array gives level 0. The fifth value is ORed in unmasked, so every
                // part must already fit its field.
                return (uint)((parts[0] << DOMAIN_SHIFT) | (parts[1] << GROUP_SHIFT) | (parts[2] << SUBGROUP_SHIFT) | (parts[3] << CODE_SHIFT) | ((parts.Length == MAX_PARTS) ? 0 : parts[4]));
            }

            public int[] Decompose(uint operation)
            {
                // The domain needs no mask because the shift drops all lower bits.
                return new int[MAX_PARTS + 1]
                    {
                        (int)(operation >> DOMAIN_SHIFT),
                        (int)(operation & GROUP_MASK) >> GROUP_SHIFT,
                        (int)(operation & SUBGROUP_MASK) >> SUBGROUP_SHIFT,
                        (int)(operation & CODE_MASK) >> CODE_SHIFT,
                        (int)(operation & LEVEL_MASK)
                    };
            }

            public uint[] GetMasks()
            {
                // Index n keeps the first n parts. Index 0 matches everything, and the last index
                // compares every bit, including the level.
                return new uint[MAX_PARTS + 2] { 0, DOMAIN_MASK, DOMAIN_MASK | GROUP_MASK, DOMAIN_MASK | GROUP_MASK | SUBGROUP_MASK, DOMAIN_MASK | GROUP_MASK | SUBGROUP_MASK | CODE_MASK, uint.MaxValue };
            }

            public int MaxParts
            {
                get { return MAX_PARTS; }
            }

            /// <summary>
            /// Scopes 1 to MaxParts select domain through code; scope 0 or anything larger throws.
            /// </summary>
            public uint ShiftToScope(int value, int scope)
            {
                if (scope == 0)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                if (scope > MAX_PARTS)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                return (uint)(value << shifts[scope - 1]);
            }

            public bool IsInScopeRange(int value, int scope)
            {
                if (scope == 0)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                if (scope > MAX_PARTS)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                // Subgroup (scope 3): 0xFC00 >> 10 = 0x3F, so 0-63 fit and 64 does not.
                uint valueBits = masks[scope - 1] >> shifts[scope - 1];
                return (value & valueBits) == value;
            }
        }

        /// <summary>
        /// Domain bits 26-31 (6 bits), group 18-25, subgroup 10-17, code 2-9, level 0-1. For
        /// example, parts 4, 1, 1, 1, 0 compose to 0x10040404.
        /// </summary>
        private sealed class OPCodeLayoutVersion11 : IOPCodeLayout
        {
            private const int MAX_PARTS = 0x04;
            private const int DOMAIN_SHIFT = 26;
            private const int GROUP_SHIFT = 18;
            private const int SUBGROUP_SHIFT = 10;
            private const int CODE_SHIFT = 2;

            private const uint LEVEL_MASK = 0x00000003;
            private const uint CODE_MASK = 0x000003FC;
            private const uint SUBGROUP_MASK = 0x0003FC00;
            private const uint GROUP_MASK = 0x03FC0000;
            private const uint DOMAIN_MASK = 0xFC000000;

            private static readonly int[] shifts = new int[MAX_PARTS] { DOMAIN_SHIFT, GROUP_SHIFT, SUBGROUP_SHIFT, CODE_SHIFT };
            private static readonly uint[] masks = new uint[MAX_PARTS + 1] { DOMAIN_MASK, GROUP_MASK, SUBGROUP_MASK, CODE_MASK, LEVEL_MASK };

            public uint Compose(int[] parts)
            {
                if (parts == null)
                {
                    throw new ArgumentNullException("parts");
                }

                if (parts.Length < MAX_PARTS)
                {
                    throw new ArgumentException("Too few parts.");
                }

                return (uint)((parts[0] << DOMAIN_SHIFT) | (parts[1] << GROUP_SHIFT) | (parts[2] << SUBGROUP_SHIFT) | (parts[3] << CODE_SHIFT) | ((parts.Length == MAX_PARTS) ? 0 : parts[4]));
            }

            public int[] Decompose(uint operation)
            {
                return new int[MAX_PARTS + 1]
                    {
                        (int)(operation >> DOMAIN_SHIFT),
                        (int)(operation & GROUP_MASK) >> GROUP_SHIFT,
                        (int)(operation & SUBGROUP_MASK) >> SUBGROUP_SHIFT,
                        (int)(operation & CODE_MASK) >> CODE_SHIFT,
                        (int)(operation & LEVEL_MASK)
                    };
            }

            public uint[] GetMasks()
            {
                return new uint[MAX_PARTS + 2] { 0, DOMAIN_MASK, DOMAIN_MASK | GROUP_MASK, DOMAIN_MASK | GROUP_MASK | SUBGROUP_MASK, DOMAIN_MASK | GROUP_MASK | SUBGROUP_MASK | CODE_MASK, uint.MaxValue };
            }

            public int MaxParts
            {
                get { return MAX_PARTS; }
            }

            public uint ShiftToScope(int value, int scope)
            {
                if (scope == 0)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                if (scope > MAX_PARTS)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                return (uint)(value << shifts[scope - 1]);
            }

            public bool IsInScopeRange(int value, int scope)
            {
                if (scope == 0)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                if (scope > MAX_PARTS)
                {
                    throw new ArgumentOutOfRangeException("scope");
                }

                // Domain (scope 1): 0xFC000000 >> 26 = 0x3F, so 0-63 fit. Subgroup (scope 3)
                // allows 0-255.
                uint valueBits = masks[scope - 1] >> shifts[scope - 1];
                return (value & valueBits) == value;
            }
        }
    }
}
