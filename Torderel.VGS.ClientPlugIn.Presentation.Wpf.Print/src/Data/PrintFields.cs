namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    using System;

    /// <summary>
    /// Enumeration für die auszudruckenden Felder einer Checkliste.
    /// </summary>
    [Flags]
    public enum PrintFields
    {
        None = 0,
        /// <summary>
        /// These are bit flags, so combine them with |.
        /// </summary>
        Detail = 1 << 0,
        ZielNutzen = 1 << 1,
        Verknuepfung = 1 << 2,
        Notiz = 1 << 3,
        Mandantenbesonderheit = 1 << 4,
        Qualifikation = 1 << 5,
        Historie = 1 << 6,
        /// <summary>
        /// -1 has every bit set, so All also contains any flag added later.
        /// </summary>
        All = -1,
    }
}
