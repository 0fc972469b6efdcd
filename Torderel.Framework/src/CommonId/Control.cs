namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Control
    /// </summary>
    public static class Control
    {
        /// <summary>
        /// Note exists
        /// </summary>
        public const string NoteExists = "Control.NoteExists";
    }
}
