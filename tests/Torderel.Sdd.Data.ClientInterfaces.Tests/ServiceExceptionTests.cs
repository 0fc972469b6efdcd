/*
 * Round-trips a service exception through binary serialization and checks that the derived type,
 * the Id and the Message survive.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Torderel.Sdd.Data.ClientInterfaces;
using Xunit;

namespace Torderel.Sdd.Data.ClientInterfaces.Tests
{
    public class ServiceExceptionTests
    {
        [Fact]
        public void Serialization_KeepsTheIdAndTheMessage()
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, new UncriticalServiceException("SDD0003", "No data is stored."));
                // Rewound so that Deserialize reads from the start of what was just written.
                stream.Position = 0;
                var read = (ServiceException)formatter.Deserialize(stream);
                // The cast to the base type succeeds either way; the object read must still be the
                // derived type.
                Assert.IsType<UncriticalServiceException>(read);
                Assert.Equal("SDD0003", read.Id);
                Assert.Equal("No data is stored.", read.Message);
            }
        }
    }
}
