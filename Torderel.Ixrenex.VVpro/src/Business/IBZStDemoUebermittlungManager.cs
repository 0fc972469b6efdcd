namespace Torderel.Ixrenex.VVpro.Business
{
    /// <summary>
    /// AT115889
    /// Von Konnektor angefordertes Feature: Übermittlungsassistent mit Demomodus erweitern
    /// </summary>
    public interface IBZStDemoUebermittlungManager
    {
        /// <summary>
        /// Speichert im Übermittlungsordner die Datei mit dem EUVV-Inhalt
        /// </summary>
        bool RunEUVVInBZStDemoMode();
    }
}
