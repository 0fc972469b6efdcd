namespace Torderel.VGS.Core
{
    /// <summary>
    /// Bearbeitungsstatus einer Instanz
    /// </summary>
    public enum VGSInstanceState
    {
        /// <summary>
        /// Offen
        /// </summary>
        Offen = 0,

        /// <summary>
        /// In Arbeit
        /// </summary>
        InArbeit = 1,

        /// <summary>
        /// Erledigt
        /// </summary>
        Erledigt = 2
    }
}
