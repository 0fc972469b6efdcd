namespace Torderel.VGS.Core
{
    /// <summary>
    /// Namen der CheckStates eines Activities einer Instanz des VGSServices.
    /// </summary>
    public static class VGSCheckStateNames
    {
        /// <summary>
        /// Aktivität ist zu bearbeiten
        /// </summary>
        public const string CHECK_OFFEN             = "Offen";

        /// <summary>
        /// Aktivität ist erledigt
        /// </summary>
        public const string CHECK_ERLEDIGT          = "Erledigt";

        /// <summary>
        /// Aktivität entfällt
        /// </summary>
        public const string CHECK_ENTFAELLT         = "Entfällt";

        /// <summary>
        /// Aktivität ist in Bearbeitung
        /// </summary>
        public const string CHECK_INBEARBEITUNG     = "In Bearbeitung";

        /// <summary>
        /// Aktivität entfällt auch zukünftig
        /// </summary>
        public const string CHECK_ENTFAELLT_FOLGE   = "Entfällt auch zukünftig";

        /// <summary>
        /// Aktivität offen auch zukünftig
        /// </summary>
        public const string CHECK_OFFEN_FOLGE       = "Offen auch zukünftig";
    }
}
