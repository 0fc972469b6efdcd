using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Interne TopicFilter des VGSBEflow-Core
    /// </summary>
    public static class VgsMessageTopics
    {
        /// <summary>
        /// Aktualisierung des Client-Programms
        /// </summary>
        public const string VgsDapPlugInUpdateTopic = "USE:/Torderel/VGS/DapPlugInUpdate";

        /// <summary>
        /// Aktualisierung der Sidebar
        /// </summary>
        public const string VgsSideBarUpdateTopic = "USE:/Torderel/VGS/VgsSideBarUpdate";

        /// <summary>
        /// Aktualisierung mit GUID, falls zutreffend: VGS_PROCESS_GUID
        /// </summary>
        public const string PresentationUpdateReloadProcess = "USE:/Torderel/VGS/PresentationUpdate/ReloadProcess";
        /// <summary>
        /// All Presentation topics share the "USE:" prefix. These three name no payload in their
        /// own comments. A topic only reaches listeners whose string is exactly equal, so renaming
        /// or changing the prefix breaks subscribers.
        /// </summary>
        public const string PresentationUpdateProcess = "USE:/Torderel/VGS/PresentationUpdate/Process";
        public const string PresentationUpdateVersion = "USE:/Torderel/VGS/PresentationUpdate/Version";
        public const string PresentationUpdateProcessName = "USE:/Torderel/VGS/PresentationUpdate/ProcessName";

        /// <summary>
        /// Aktualisierung mit GUID, falls zutreffend, von der Explorer Ansicht
        /// </summary>
        public const string PresentationUpdateTreeRefresh = "LAN:/Torderel/VGS/PresentationUpdate/TreeRefresh";
    }
}
