namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// Form state for one digital receipt; CopyObject lets a form work on a copy of it and leave
    /// the original as it was.
    /// </summary>
    public interface IMaskeDigitalerBeleg
    {
        /// <summary>
        /// Creates a Copy of the current Object
        /// </summary>
        /// <returns>A copy of the current object</returns>
        IMaskeDigitalerBeleg CopyObject();

        /// <summary>
        /// Id of DigitalifierterBeleg
        /// </summary>
        int IdDigitalerBeleg { get; set; }

        /// <summary>
        /// Id of Blob
        /// </summary>
        int IdDigitalerBelegBlob { get; set; }

        /// <summary>
        /// Name of the document
        /// </summary>
        string Dateiname { get; set; }

        /// <summary>
        /// File Extension of the document
        /// </summary>
        string Dateityp { get; set; }

        /// <summary>
        /// Referenz ID where the scan was coming from
        /// </summary>
        string Quelle { get; set; }

        /// <summary>
        /// Reference id where the reference is stored at
        /// </summary>
        string QuelleReferenzId { get; set; }

        /// <summary>
        /// File Size of the attached Document before compression
        /// </summary>
        int? GroesseBlob { get; set; }

        /// <summary>
        /// Returns the Blob of the document
        /// </summary>
        byte[] GetBelegBlob();
        /// <summary>
        /// Counterpart to GetBelegBlob; GroesseBlob holds the size before compression, so it is
        /// kept as a separate value from this data.
        /// </summary>
        void SetBelegBlob(byte[] data);
        
    }
}
