namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Hands out one shared chooser instance, created on the first call.
    /// </summary>
    internal class PartitionShareInfoChooserFactory
    {
        private static PartitionShareInfoChooser _chooser;

        public static IPartitionShareInfoChooser GetChooser()
        {
            return (_chooser) ?? (_chooser = new PartitionShareInfoChooser());
        }

        private PartitionShareInfoChooserFactory() { }
    }
}
