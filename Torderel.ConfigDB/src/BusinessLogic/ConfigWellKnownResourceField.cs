using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Immutable holder of a resource id, its extra parameters and the localized text; all three
    /// are set once in the constructor.
    /// </summary>
    internal class ConfigWellKnownResourceField : IConfigWellKnownResourceField
    {
        private WellKnownResourceId wKRId;
        private string mParameters;
        private string lText;

        /// <summary>
        /// Initializes a new instance of the ConfigWellKnownResourceField class.
        /// </summary>
        public ConfigWellKnownResourceField(WellKnownResourceId wellKnownResourceId,
                                            string moreParameters,
                                            string localizedText)
        {
            // Tracing wraps the field assignments so that creating the object shows up in the
            // method log.
            using (ConfigLog.StartMethodTracing(this))
            {
                GetWellKnownResourceFieldProperties(wellKnownResourceId,
                                                    moreParameters,
                                                    localizedText);
            }
        }

        #region IConfigWellKnownResourceField Members

        public WellKnownResourceId WellKnownResourceId
        {
            get { return wKRId; }
        }

        public string MoreParameters
        {
            get { return mParameters; }
        }

        public string LocalizedText
        {
            get { return lText; }
        }
        #endregion

        //
        // Internal
        //

        private void GetWellKnownResourceFieldProperties(WellKnownResourceId wellKnownResourceId,
        string moreParameters,
        string localizedText)
        {
            wKRId = wellKnownResourceId;
            mParameters = moreParameters;
            lText = localizedText;
        }
    }
}
