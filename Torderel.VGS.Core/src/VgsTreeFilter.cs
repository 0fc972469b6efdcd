using System.ComponentModel;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Auftragshistorie
    /// </summary>
    public enum VgsTreeFilter
    {
        /// <summary>
        /// Alle prozesse
        /// </summary>
        [Description("Alle Prozesse")]
		All = 0,

        /// <summary>
        /// Freigegebene prozesse
        /// </summary>
        [Description("Freigegebene Prozesse")]
		Released = 100,

        /// <summary>
        /// Prozesse in Arbeit
        /// </summary>
        [Description("Prozesse in Bearbeitung")]
		InWork = 200,
    }
}
