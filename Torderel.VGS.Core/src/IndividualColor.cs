namespace Torderel.VGS.Core
{
    using System.Collections.Generic;

    public static class IndividualColor
    {
        /// <summary>
        /// The default must equal the "Violett" entry, so that the default maps back to a named
        /// color.
        /// </summary>
        public const string DefaultColor = "#8C3485";

        /// <summary>
        /// Maps display names to hex RGB strings. The keys are German UI labels and are compared
        /// case-sensitively.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, string> Colors = new Dictionary<string, string>
        {
            { "Schwarz", "#000000" },
            { "Violett", "#8C3485" },
            { "Grün", "#1A790A" },
            { "Orange", "#A84700" },
            { "Blau", "#426FA6" },
        };
    }
}
