namespace Torderel.Framework.Data
{
    /// <summary>
    /// Creates the CSV streaming serializers and deserializers.
    /// </summary>
    public interface IDataStreamingFactory
    {
        /// <summary>
        /// Creates a new CSV streaming serializer.
        /// </summary>
        /// <param name="parameters">The parameters of the serializer.</param>
        /// <returns>A new serializer instance.</returns>
        ICsvStreamingSerializer CreateCsvStreamingSerializer(CsvStreamingSerializerParameters parameters);

        /// <summary>
        /// Creates a new CSV streaming deserializer.
        /// </summary>
        /// <param name="parameters">The parameters of the deserializer.</param>
        /// <returns>A new deserializer instance.</returns>
        ICsvStreamingDeserializer CreateCsvStreamingDeserializer(CsvStreamingDeserializerParameters parameters);
    }
}
