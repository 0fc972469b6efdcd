namespace Torderel.Ixrenex.VVpro.Business
{
    using Torderel.Ixrenex.VVpro.Interface;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Opens the settings wizard.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IVVproSettingsManager
    {
        /// <summary>
        /// Zeigt den Einstellungsassistenten von EUVV
        /// </summary>
        /// <param name="startPage">Die Seite bei der der Assistent starten soll</param>
        void ShowSettingsManager(settingsStartPage startPage, bool erstbestückungsModus, int? idLoadedZV);
    }
}
