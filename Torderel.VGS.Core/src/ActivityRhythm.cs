namespace Torderel.VGS.Core
{
    using System.ComponentModel;

    /// <summary>
    /// The numbers are not consecutive (0, 1, 6, 12, 18), so callers must not assume a dense range.
    /// The Description texts are looked up in reverse by GetValueFromDescription, so their wording
    /// must stay unique.
    /// </summary>
    public enum ActivityRhythm
    {
        /// <summary>
        ///     Keine
        /// </summary>
        [Description("Keine (nur in dieser Checkliste)")]
        None = 0,

        /// <summary>
        ///     Jährlich
        /// </summary>
        [Description("Jährlich")]
        Yearly = 1,

        /// <summary>
        ///     Jährlich beendet
        /// </summary>
        [Description("Jährlich beendet")]
        YearlyEnded = 6,

        /// <summary>
        ///     Monatlich
        /// </summary>
        [Description("Monatlich")]
        Monthly = 12,

        /// <summary>
        ///     Monatlich beendet
        /// </summary>
        [Description("Monatlich beendet")]
        MonthlyEnded = 18,

        // Names the synchronisation uses: no rhythm, the yearly rhythm, the sub-order (monthly)
        // rhythm, and the day and fixed kinds that belong to one instance only.
        NoRhythm = None,
        Year = Yearly,
        SU = Monthly,
        Fixed = 2,
        Day = 3
    }
}
