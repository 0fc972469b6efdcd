using System;

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for DataQualityPanel
    /// </summary>
    public static class DataQualityPanel
    {
        /// <summary>
        /// Details form for a selected data quality entry
        /// </summary>
        public const string Details = "DataQualityPanel.Details";

        /// <summary>
        /// Title of DataQualityPanel
        /// </summary>
        [Obsolete("Use 'CommonId.View.DataQualityPanel + CommonResourceExtensions.Title' instead.")]
        public const string Title = "DataQualityPanel.Title";
    }
}
