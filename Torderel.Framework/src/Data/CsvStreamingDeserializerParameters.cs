namespace Torderel.Framework.Data
{
    public sealed class CsvStreamingDeserializerParameters : CsvStreamingParameters
    {
        public CsvStreamingDeserializerParameters()
        {
            // This sets the default read cache size at 16384.
            CacheSize = 16384;
        }
        public int CacheSize { get; set; }
    }
}
