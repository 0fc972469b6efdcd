/*
 * Fixed legal-area guids that the template manager compares against the catalogue entries' guid
 * elements. They are static readonly fields because a Guid cannot be a C# constant; each one is
 * parsed a single time, when the nested class is first used.
 */
using System;

namespace Torderel.VGM.Interface
{
    /// <summary>Fixed identifiers shared by the template manager's parts.</summary>
    public static class Globals
    {
        /// <summary>
        /// The legal areas of the vendor catalogue rechtsgebiete_torderel.xml, by their guid element.
        /// </summary>
        public static class RechtsgebietGuids
        {
            /// <summary>
            /// Each value must match the guid element of its area in the catalogue exactly, or
            /// lookups by guid find nothing.
            /// </summary>
            public static readonly Guid Arbeitsrecht = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d01");
            public static readonly Guid Erbrecht = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d02");
            public static readonly Guid Gesellschaftsrecht = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d03");
            public static readonly Guid Kanzleivertraege = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d04");
            public static readonly Guid Organschaft = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d05");
            public static readonly Guid Umwandlung = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d06");
            public static readonly Guid VorweggenommeneErbfolge = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d07");
            public static readonly Guid Wirtschaftsrecht = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d08");
            public static readonly Guid SonstigeVertraege = new Guid("3f2a6c10-5b1e-4d7a-9a01-0c1a2b3c4d09");
        }
    }
}
