namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// Form state for a protocol archive, exchanged as raw ZIP bytes instead of as a file path.
    /// </summary>
    public interface IMaskeProtokoll
    {
        /// <summary>
        /// Returns the Protokoll ZIP File as Binary Data
        /// </summary>
        /// <returns>ZIP File with Protokoll Binary Data</returns>
        byte[] GetProtokollBlob();

        /// <summary>
        /// Sets a new ZIP file to Protokoll
        /// </summary>
        void SetProtokollBlob(byte[] data);

        /// <summary>
        /// Name of the Protokoll
        /// </summary>
        string Dateiname { get; set; }

        /// <summary>
        /// Dateityp is always '.Zip'
        /// </summary>
        string Dateityp { get; set; }
    }
}
