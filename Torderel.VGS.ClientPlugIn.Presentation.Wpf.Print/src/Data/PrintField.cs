using System.Diagnostics;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    /// <summary>
    /// Fields a user can pick for printing; printing tests them with Contains, so the order has no
    /// meaning.
    /// </summary>
    public enum PrintField
    {
        [DebuggerDisplay("Detailinformationen")]Detail,
        [DebuggerDisplay("Zielnutzen?")]ZielNutzen,

        // ReSharper disable once InconsistentNaming
        [DebuggerDisplay("Verknüpfungen")]Verknuepfung,
        [DebuggerDisplay("Notiz")]Notiz,
        [DebuggerDisplay("Mandantenbesonderheit")]Mandantenbesonderheit,
        [DebuggerDisplay("Qualifikation")]Qualifikation,
        [DebuggerDisplay("Historie")]Historie
    }
}
