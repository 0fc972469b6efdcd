namespace Torderel.VGS.Core
{
    /// <summary>
    /// The values are implicit: Document is 0 and Email is 1. Inserting or reordering members would
    /// change those numbers.
    /// </summary>
    public enum VgsDocumentType
    {
        /// <summary>
        /// Reguläres Dokument
        /// </summary>
        Document,

        /// <summary>
        /// E-Mail
        /// </summary>
        Email
    }
}
