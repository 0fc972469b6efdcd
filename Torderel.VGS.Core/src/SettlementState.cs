namespace Torderel.VGS.Core
{
    using System.ComponentModel;

    /// <summary>
    ///     Vorgangsart
    /// </summary>
    public enum SettlementState
    {
        /// <summary>
        ///     Keine
        /// </summary>
        [Description("Keine")]
        None = 0,

        /// <summary>
        ///     Offen
        /// </summary>
        [Description("Offen")]
        OFF = 100,

        /// <summary>
        ///     Vorschuss rechnungsfreigegeben
        /// </summary>
        [Description("Vorschuss rechnungsfreigegeben")]
        VRF = 200,

        /// <summary>
        ///     Vorschüsse fakturiert
        /// </summary>
        [Description("Vorschüsse fakturiert")]
        VOR = 300,

        /// <summary>
        ///     Vorschuss teilweise fakturiert
        /// </summary>
        [Description("Vorschuss teilweise fakturiert")]
        TVO = 400,

        /// <summary>
        ///     Fakturiert
        /// </summary>
        [Description("Fakturiert")]
        ABG = 500,

        /// <summary>
        ///     Teilweise fakturiert
        /// </summary>
        [Description("Teilweise fakturiert")]
        TAB = 600
    }
}
