namespace Torderel.Framework.Data
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.MicroKernel;

    /// <summary>
    /// Deserializer (Reader) which reads serialized data into an IDataReader.
    /// </summary>
    [ServiceRegistration]
    public interface ICsvStreamingDeserializer : IDisposable
    {
        /// <summary>
        /// Deserializes the specified source stream into a data reader.
        /// </summary>
        /// <param name="sourceStream">The source stream containing the serialized data.</param>
        /// <returns>A new data reader instance containing the deserialized data.</returns>
        IDataReader Deserialize(Stream sourceStream);

        /// <summary>
        /// Deserializes the specified source stream with meta data into a data reader.
        /// </summary>
        /// <param name="sourceStream">The source stream containing the serialized data.</param>
        /// <param name="connection">A SqlConnection to a SQL Server.</param>
        /// <param name="dbName">The database name which holds the target table.</param>
        /// <param name="schemaName">The table schema name.</param>
        /// <param name="tableName">The table name from which to create the deserializer.</param>
        /// <returns>A new data reader instance containing the deserialized data.</returns>
        IDataReader Deserialize(Stream sourceStream, SqlConnection connection, string dbName, string schemaName, string tableName);
    }

    /// <summary>
    /// Defines methods to support the serialization of objects of type <see cref="System.Data.IDataReader"/>.
    /// </summary>
    [ServiceRegistration]
    public interface ICsvStreamingSerializer : IDisposable
    {
        /// <summary>
        /// Serializes the specified data reader source into the target stream.
        /// </summary>
        /// <param name="dataReaderSource">The source data reader which should be serialized.</param>
        /// <param name="targetStream">The target stream where the serialized IDataReader object is stored.</param>
        void Serialize(IDataReader dataReaderSource, Stream targetStream);
    }
}
