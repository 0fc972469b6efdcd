namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Control coverage states.
    /// </summary>
    public enum ControlCoverage
    {
        /// <summary>
        /// Specifies uncovered Ui state.
        /// </summary>
        NotCovered,

        /// <summary>
        /// Specifies partially covered Ui state.
        /// </summary>
        PartiallyCovered,

        /// <summary>
        /// Specifies fully covered Ui state.
        /// </summary>
        FullyCovered,

        /// <summary>
        /// Specifies Ui error state.
        /// </summary>
        Error
    }
}
