namespace Torderel.VGS.Core
{
    using System.ComponentModel;

    /// <summary>
    /// The values are spaced in steps of 100. The order is not a lifecycle sequence, so states must
    /// not be compared as larger or smaller.
    /// </summary>
    public enum TransactionState
    {
        /// <summary>
        ///     Keine
        /// </summary>
        [Description("Keine")]
        None = 0,

        /// <summary>
        ///     Abgeschlossen
        /// </summary>
        [Description("Abgeschlossen")]
        A = 100,

        /// <summary>
        ///     Fakturierbar
        /// </summary>
        [Description("Fakturierbar")]
        F = 200,

        /// <summary>
        ///     Offen
        /// </summary>
        [Description("Offen")]
        O = 300,

        /// <summary>
        ///     In Arbeit
        /// </summary>
        [Description("In Arbeit")]
        I = 400,

        /// <summary>
        ///     Angelegt
        /// </summary>
        [Description("Angelegt/geplant")]
        GEP = 500,

        /// <summary>
        ///     Arbeiten abgeschlossen
        /// </summary>
        [Description("Arbeiten abgeschlossen")]
        FER = 600,

        /// <summary>
        ///     Arbeiten teilweise abgeschlossen
        /// </summary>
        [Description("Arbeiten teilweise abgeschlossen")]
        TFE = 700,

        /// <summary>
        ///     Begonnen
        /// </summary>
        [Description("Begonnen")]
        BEG = 800,

        /// <summary>
        ///     Erledigt
        /// </summary>
        [Description("Erledigt")]
        ERL = 900,

        /// <summary>
        ///     Unterbrochen
        /// </summary>
        [Description("Unterbrochen")]
        UNT = 1000
    }
}
