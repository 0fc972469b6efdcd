namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for DataItemView
    /// </summary>
    public static class DataItemView
    {
        /// <summary>
        /// Selected data item changed
        /// </summary>
        public const string SelectedDataItemChanged = "DataItemView.SelectedDataItemChanged";
    }
}
