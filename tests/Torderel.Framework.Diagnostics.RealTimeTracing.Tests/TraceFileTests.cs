using System;
using System.IO;
using System.Linq;
using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;
using Xunit;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tests
{
    public class TraceFileTests
    {
        [Fact]
        public void Dump_StartsWithTheSystemInfoRecord()
        {
            TraceEvent.Trace("make sure the buffer exists");
            var records = TraceWritingTests.Dump();

            var info = new SystemInfoElement(records[0]);
            Assert.Equal(CurrentVersion.Version, info.Version);
            Assert.Equal(MmrbTrace.ReferenceTickCount, info.ReferenceTickCount);
            Assert.Equal(MmrbTrace.ReferenceDateTimeTicks, info.ReferenceDateTimeTicks);
            Assert.Equal(CurrentVersion.Name, info.GetOriginalName());
            Assert.True(info.MaxTraceElements > 0 && info.MappedSize > 0);
        }

        [Fact]
        public void FilteredRead_SkipsTheTextOfRejectedRecords()
        {
            var wanted = OPCode.General.AppName;
            int a = TraceEvent.Trace(OPCode.General.Event, new string('x', 500));
            int b = TraceEvent.Trace(wanted, "wanted text");
            int c = TraceEvent.Trace(OPCode.General.Event, "after");

            var file = Path.GetTempFileName();
            try
            {
                using (var writer = new FileTraceWriter(file))
                    writer.WriteToEnd(e => e.Position >= a && e.Position <= c, null, 0);
                using (var reader = new FileTraceReader(file))
                {
                    var hit = reader.Read(e => e.Operation == wanted);
                    Assert.Equal(b, hit.Position);
                    Assert.Equal("wanted text", hit.Text);
                    var next = reader.Read();
                    Assert.Equal(c, next.Position);
                    Assert.Null(reader.Read());
                    Assert.True(reader.EndOfTrace);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TooLongText_IsCutOffAndFlagged()
        {
            var text = new string('y', 3000);
            int pos = TraceEvent.Trace(OPCode.General.Event, text);
            var rec = TraceWritingTests.Dump().Single(e => e.Position == pos);
            Assert.True(rec.IsTextOverflow);
            Assert.True(rec.Text.Length > 1000 && text.StartsWith(rec.Text, StringComparison.Ordinal));
        }

        [Fact]
        public void Reader_ThrowsOnATruncatedRecord_AndWriterRejectsClosedUse()
        {
            int pos = TraceEvent.Trace(OPCode.General.Event, "truncate me");
            var ms = new MemoryStream();
            var file = Path.GetTempFileName();
            try
            {
                using (var writer = new FileTraceWriter(file))
                {
                    writer.WriteToEnd(e => e.Position == pos, null, 0);
                    writer.Close();
                    Assert.Throws<InvalidOperationException>(() => writer.WriteToEnd());
                }
                var bytes = File.ReadAllBytes(file);
                var cut = new MemoryStream(bytes, 0, bytes.Length - 10);
                using (var reader = new FileTraceReader(cut))
                {
                    reader.Read(); // the system info record
                    Assert.Throws<InvalidCastException>(() => reader.Read());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
