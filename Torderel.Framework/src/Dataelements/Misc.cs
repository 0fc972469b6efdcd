namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Values shared by the data element conversion.
    /// </summary>
    internal static class Misc
    {
        /// <summary>
        /// The internal value under which an encoded single value enumeration holds its entry for
        /// null (the null single value); the converter's temporary null item uses the same form.
        /// </summary>
        public static readonly string NullRepresentationForInternalValue = "\x0002-NULLVALUE-\x0003";
    }
}
