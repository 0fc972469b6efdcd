using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Torderel.Raltevan.Extension.Serialization.Json
{
    public static class JsonExtensions
    {
        /// <summary>
        /// Reads a JSON text into an object of type T (data contract rules).
        /// </summary>
        public static T DeserializeItJson<T>(this string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
