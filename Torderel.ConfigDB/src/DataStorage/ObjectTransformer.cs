/*
 * Converts objects to and from byte arrays with BinaryFormatter over an in-memory stream, so bytes
 * from ToByteArray can be restored by Transform.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;

namespace Torderel.ConfigDB.DataStorage
{
    internal static class ObjectTransformer
    {
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static byte[] ToByteArray(object instance)
        {
            IFormatter bf = new BinaryFormatter();

            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static T Transform<T>(byte[] bytes)
        {
            IFormatter bf = new BinaryFormatter();
            // Type resolution during deserialization goes through
            // ObjectTransformerSerializationBinder.
            bf.Binder = new ObjectTransformerSerializationBinder();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                // The cast throws InvalidCastException when the stored object is not a T.
                return (T)bf.Deserialize(stream);
            }
        }
    }
}
