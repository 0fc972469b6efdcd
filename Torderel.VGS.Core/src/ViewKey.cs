using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Die Keys der einzelnen ViewModels.
    /// </summary>
    public static class ViewKey
    {
        /// <summary>
        /// Key für Daten die keine View zum Anzeigen haben. 
        /// </summary>
        public const String NoView = "Torderel.VGS.NoView";
        /// <summary>
        /// Stammdaten View Schlüssel für die Checkliste
        /// </summary>
        public const String ClientChecklist = "Torderel.VGS.DapChecklistenView";

        /// <summary>
        /// Akten Checklisten View Schlüssel für die Checkliste
        /// </summary>
        public const String PhantasyChecklist = "Torderel.VGS.DapChecklistenAktenView";

        /// <summary>
        /// Interne Checklisten View Schlüssel für die Checkliste
        /// </summary>
        public const String InternChecklist = "Torderel.VGS.DapChecklistenInternView";
     
        /// <summary>
        /// QuickInfo für Aktualisierungsaktion
        /// </summary>
        public const String InstanceUpdateProgressView = "Torderel.VGS.DapPlugIn.Presentation.InstanceUpdateProgressView";

        /// <summary>
        /// QuickInfo
        /// </summary>
        public const String InstanceQuickInfo = "Torderel.VGS.DapPlugIn.Presentation.QuickInfo";

        /// <summary>
        /// QuickInfo
        /// </summary>
        public const String InstanceQuickInfoAkte = "Torderel.VGS.DapPlugIn.Presentation.QuickInfo.Akte";
    }
}
