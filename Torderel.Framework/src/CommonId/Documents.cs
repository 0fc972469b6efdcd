using System;

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Documents
    /// </summary>
    public static class Documents
    {
        /// <summary>
        /// Group [Druck]
        /// </summary>
        public const string Group = "Documents.Group";

        /// <summary>
        /// Report properties
        /// </summary>
        [Obsolete("According to UI standardization, this should no longer be used. Please use CommonId.Others.ReportProperties instead.")]
        public const string ReportProperties = "Documents.ReportProperties";
    }
}
