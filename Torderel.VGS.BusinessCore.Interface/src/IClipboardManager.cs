namespace Torderel.VGS.BusinessCore.Interface
{
    /// <summary>
    /// Verwaltet den Zugriff auf die Zwischenablage
    /// </summary>
    public interface IClipboardManager
    {
        /// <summary>
        /// Prüft, ob die Zwischenablage Daten eines bestimmten Formats enthält.
        /// </summary>
        /// <param name="format">Format der Daten</param>
        /// <returns>true - Zwischenablage enthält Daten dieses Formats, false - sonst</returns>
        bool ContainsData(string format);

        /// <summary>
        /// Setzt ein Objekt in der Zwischenablage.
        /// </summary>
        /// <param name="format">Format des Objects</param>
        /// <param name="data">Das einzufügende Objekt</param>
        void SetData(string format, object data);

        /// <summary>
        /// Ruft das Objekt in der Zwischenablage ab.        
        /// </summary>
        /// <param name="format">Erwartetes Format</param>
        object GetData(string format);
    }
}
