using System;
using System.IO;
using System.Linq;
using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Xunit;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tests
{
    public class XmlFormatTests
    {
        static byte[] Write(Action<Stream> write)
        {
            var ms = new MemoryStream();
            write(ms);
            return ms.ToArray();
        }

        [Fact]
        public void OPCodeFile_RoundTrip()
        {
            var scanned = typeof(RttFilesComponent.RttWriterModule).ScanOPCodes();
            var bytes = Write(scanned.WriteOPCodes);

            var text = System.Text.Encoding.UTF8.GetString(bytes);
            Assert.Contains("version=\"" + CurrentVersion.Version + "\"", text);

            var read = new OPCodeNameCollection().ReadOPCodes(new MemoryStream(bytes), null, null);
            var open = read.Single(c => c.OperationValue == (uint)RttFilesComponent.RttWriterModule.Open);
            Assert.Equal("Test/Tracing/Files/Writer/Open", open.ToString());
            Assert.Equal(typeof(RttFilesComponent.RttWriterModule).FullName, open.ExportingType);
        }

        [Fact]
        public void FilterFile_RoundTrip()
        {
            var codes = ScanEngine.BuiltIn;
            codes.AddRange(typeof(RttFilesComponent.RttWriterModule).ScanOPCodes());
            var filter = new TraceFilter(
                new OPCodeFilterCollection { new OPCodeFilter(RttFilesComponent.RttWriterModule.Close) },
                new OPCodeFilterCollection { new OPCodeFilter(OPDomain.Test) },
                null);
            var bytes = Write(s => codes.WriteFilter(filter, s));

            var read = codes.ReadFilter(new MemoryStream(bytes), null, null);
            Assert.True(read.Match(RttFilesComponent.RttWriterModule.Open, -1));
            Assert.False(read.Match(RttFilesComponent.RttWriterModule.Close, -1));
            Assert.False(read.Match(OPCode.General.Event, -1));
        }

        [Fact]
        public void OlderFormat_NeedsConverters_AndIsConvertedThroughThem()
        {
            var old = "<codes version=\"" + Guid.NewGuid() + "\" >\n"
                      + "\t<code id=\"1\" name=\"Old/Name/A/B/C\" />\n</codes>\n";
            var bytes = System.Text.Encoding.UTF8.GetBytes(old);

            Assert.Throws<ArgumentNullException>(() => new OPCodeNameCollection().ReadOPCodes(new MemoryStream(bytes), null, null));

            uint target = RttFilesComponent.RttWriterModule.Open;
            var read = new OPCodeNameCollection().ReadOPCodes(new MemoryStream(bytes), id => target, name => "Test/Tracing/Files/Writer/Open");
            Assert.Equal("Test/Tracing/Files/Writer/Open", read.Single().ToString());
        }
    
#pragma warning disable 618
        [Fact]
        public void XmlConverter_FilterFile_RoundTrip()
        {
            var converter = XmlConverter.Default;
            converter.OPCodes.AddRange(typeof(RttFilesComponent.RttWriterModule).ScanOPCodes());
            var filter = new TraceFilter(null, new OPCodeFilterCollection { new OPCodeFilter(RttFilesComponent.RttWriterModule.Open) }, null);
            var file = Path.GetTempFileName();
            try
            {
                converter.WriteFilter(filter, file);
                Assert.Equal(CurrentVersion.Version, XmlConverter.GetFileVersion(file));

                var read = XmlConverter.Default.ReadFilter(file, null, null);
                Assert.True(read.IsWhitelistActive);
                Assert.True(read.Match(RttFilesComponent.RttWriterModule.Open, -1));
                Assert.False(read.Match(RttFilesComponent.RttWriterModule.Close, -1));
            }
            finally
            {
                File.Delete(file);
            }
        }
#pragma warning restore 618
    }
}
