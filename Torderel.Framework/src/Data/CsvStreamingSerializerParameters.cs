namespace Torderel.Framework.Data
{
    /// <summary>
    /// This class adds no settings of its own; the separate type keeps serializer and deserializer
    /// options apart.
    /// </summary>
    public sealed class CsvStreamingSerializerParameters : CsvStreamingParameters
    {
    }
}
