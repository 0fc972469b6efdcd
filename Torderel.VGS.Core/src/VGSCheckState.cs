namespace Torderel.VGS.Core
{
    using System.ComponentModel;

    /// <summary>
    /// Aufzählungstyp für die möglichen CheckStates eines Activities einer Instanz des VGSServices.
    /// </summary>
    public enum VGSCheckState
    {
        /// <summary>
        /// Undefiniert - default
        /// </summary>
        [Description("Undefined")]
        CHECK_UNDEFINED         = -1,

        /// <summary>
        /// Aktivität ist zu bearbeiten
        /// </summary>
        [Description("Offen")]
        CHECK_OFFEN             = 0,

        /// <summary>
        /// Aktivität ist erledigt
        /// </summary>
        [Description("Erledigt")]
        CHECK_ERLEDIGT          = 1,

        /// <summary>
        /// Aktivität entfällt
        /// </summary>
        [Description("Entfällt")]
        CHECK_ENTFAELLT         = 2,

        /// <summary>
        /// Aktivität ist in Bearbeitung
        /// </summary>
        [Description("In Bearbeitung")]
        CHECK_INBEARBEITUNG     = 3,

        /// <summary>
        /// Aktivität Erledigt ja
        /// </summary>
        [Description("Erledigt ja")]
        CHECK_ERLEDIGT_JA       = 4,

        /// <summary>
        /// Aktivität Erledigt nein
        /// </summary>
        [Description("Erledigt nein")]
        CHECK_ERLEDIGT_NEIN     = 5,

        /// <summary>
        /// Aktivität Entfällt auch zukünftig
        /// </summary>
        [Description("Entfällt auch zukünftig")]
        CHECK_ENTFAELLT_FOLGE   = 6,

        /// <summary>
        /// Aktivität Offen auch zukünfitg
        /// </summary>
        [Description("Offen auch zukünftig")]
        CHECK_OFFEN_FOLGE       = 7,

        /// <summary>
        /// Aktivität Individuell mit Zusatzinhalt
        /// </summary>
        [Description("Individuell")]
        CHECK_INDIVIDUELL       = 8,

        Offen = CHECK_OFFEN,

        Entfaellt_Folge = CHECK_ENTFAELLT_FOLGE
    }
}
