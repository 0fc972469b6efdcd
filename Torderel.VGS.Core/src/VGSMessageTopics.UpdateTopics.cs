namespace Torderel.VGS.Core
{
    /// <summary>
    /// Central topic names for publish and subscribe messages
    /// </summary>
    public static class VGSMessageTopics
    {
        #region Message Topic Names
        /// <summary>
        /// Publishers and subscribers must use this exact string; any change silently breaks
        /// delivery between them.
        /// </summary>
        public const string VgsDapPlugInUpdateTopic = @"USE:/Torderel/VGS/DapPlugInUpdate";
        /// <summary>
        /// Kept distinct from the plug-in topic so side bar refreshes are routed separately.
        /// </summary>
        public const string VgsSideBarUpdateTopic = @"USE:/Torderel/VGS/VgsSideBarUpdate";
        #endregion
    }
}
