using System;

namespace Torderel.VGS.Core
{
    public static class VGSEventTopics
    {
        /// <summary>
        /// Topic strings must match the subscriber's string exactly. A change on one side only
        /// means the event is never received.
        /// </summary>
        public const String ListRefresh = "topic://Torderel.VGS.DapPlugIn.Presentation/ListRefresh";        
        public const String RunFilter = "topic://Torderel.VGS.DapPlugIn.Presentation.FilterListView/RunFilter";
    }
}
