using System;

namespace Torderel.Framework.ResourceDataModel
{
    /// <summary>CommonResources</summary>
    public static class CommonResources
    {
        /// <summary>Common ResourcePlugIn</summary>
        public const string ResourcePlugIn = "Torderel.Framework.ResourceData";

        /// <summary>Common ResourceSectionName</summary>
        public const string ResourceSectionName = "Torderel.Framework.ResourceData.CommonResources";

        /// <summary>Title of CommonResources in the Scope</summary>
        public const string ResourceDataHandlerTypeKey = "Torderel.Framework.ResourceDataModel.AssemblyResourceDataHandler";

        /// <summary>
        /// The winforms instance name of the common ressources
        /// </summary>
        public const string ResourceDataHandlerId = "Torderel.Framework.Resources.CommonResources";

        /// <summary>
        /// The wpf instance name of the common ressources. 
        /// The value of this constant is the SSOT for all projects using the CommonResources with this instance name.
        /// </summary>
        [Obsolete("Do not use in Winforms applications. If WPF: Use ResourcesSharedContants.ResourceDataHandlerSharedId instead.", true)]
        public const string ResourceDataHandlerSharedId = "Torderel.Framework.Resources.Shared.CommonResources";
    }
}
