using System;
using System.IO;
using System.Linq;
using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;
using Xunit;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tests
{
    /// <summary>
    /// Tracing as the framework's callers do it, read back from a trace file dumped by FileTraceWriter
    /// (the way Torderel.Framework.MicroKernel's AutoSendExceptionInfos writes its ".prot" file).
    /// </summary>
    public class TraceWritingTests
    {
        internal static ITraceElement[] Dump()
        {
            var file = Path.GetTempFileName();
            try
            {
                using (var writer = new FileTraceWriter(file))
                    writer.WriteToEnd();
                using (var reader = new FileTraceReader(file))
                    return reader.ToArray();
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TraceScope_WritesBeginAndEndRecords_ThatTheTraceFileGivesBack()
        {
            int begin, end;
            using (var scope = new TraceScope(OPCode.General.Start, ObjectId.None, "scope text", 11, 22))
            {
                begin = scope.BeginPosition;
                scope.SetStateBit(1);
                end = scope.Done();
            }

            Assert.True(begin > 0, "the shared trace buffer is not available");
            var records = Dump();
            var first = records.Single(e => e.Position == begin);
            var last = records.Single(e => e.Position == end);

            Assert.Equal(OPCode.General.Start, first.Operation);
            Assert.Equal("scope text", first.Text);
            Assert.Equal(11, first.Value0);
            Assert.Equal(22, first.Value1);
            Assert.True(first.State.IsScopeBegin && first.State.IsOpen);

            Assert.Null(last.Text);
            Assert.Equal(begin, last.BeginPosition);
            Assert.True(last.State.IsDone && last.State.IsScopeEnd && last.State.IsClosed);
            Assert.True(last.State.IsBitOn(1));
            Assert.False(last.State.IsBitOn(2));
            Assert.Equal(first.UserId, last.UserId);
            Assert.True(last.TickCount >= first.TickCount);
        }

        [Fact]
        public void TraceScope_ClosesOnce_DisposeAfterDoneWritesNothing()
        {
            var scope = new TraceScope(OPCode.General.Event);
            int done = scope.Done();
            Assert.True(done > 0);
            Assert.Equal(-1, scope.Done());
            int before = MmrbTrace.TracePosition;
            scope.Dispose();
            Assert.Equal(before, MmrbTrace.TracePosition);
        }

        [Fact]
        public void ScopeError_And_TraceError_AreRecordedAsErrorsWithTheExceptionText()
        {
            int scopeEnd;
            using (var scope = new TraceScope(OPCode.General.Event, "loading"))
            {
                scope.SetText("step 2");
                scope.Error(new InvalidOperationException("boom"));
                scopeEnd = scope.Position;
            }
            int eventPos = TraceEvent.TraceError(new ArgumentException("bad arg"));

            var records = Dump();
            var end = records.Single(e => e.Position == scopeEnd);
            Assert.True(end.State.IsError && end.State.IsScopeEnd);
            Assert.Equal("step 2 - InvalidOperationException: boom", end.Text);

            var ev = records.Single(e => e.Position == eventPos);
            Assert.Equal(OPCode.General.Error, ev.Operation);
            Assert.True(ev.State.IsError && ev.State.IsDone && !ev.State.IsScope);
            Assert.StartsWith("ArgumentException: bad arg", ev.Text);
        }

        [Fact]
        public void SimpleTraceScope_WritesOneRecordWithItsStartTime_AndGuidEventsKeepTheGuid()
        {
            int pos;
            var simple = new SimpleTraceScope(OPCode.General.Event, "simple");
            pos = simple.Done();
            var guid = Guid.NewGuid();
            int guidPos = TraceEvent.Trace(OPCode.General.Event, "guid", guid);

            var records = Dump();
            var rec = records.Single(e => e.Position == pos);
            Assert.True(rec.State.IsSimple && rec.State.IsDone);
            Assert.Equal("simple", rec.Text);
            Assert.True(rec.TickCount >= rec.Value2Value3 && rec.Value2Value3 > 0);

            var g = records.Single(e => e.Position == guidPos);
            Assert.True(g.State.ValuesAreGuid);
            Assert.Equal(guid, g.Guid);
            Assert.Equal(0, g.Value0);
        }

        [Fact]
        public void TraceObject_RecordsParentAndLifetime()
        {
            var parent = ObjectId.New();
            int begin;
            using (var obj = new TraceObject(OPCode.General.Object, parent, "object", autoTrace: true))
            {
                begin = obj.BeginPosition;
                Assert.True(obj.State.IsOpen);
            }

            var records = Dump();
            var first = records.Single(e => e.Position == begin);
            Assert.True(first.State.IsObject && first.State.Value3IsParent);
            Assert.Equal(parent, first.ParentId);
            var end = records.Single(e => e.BeginPosition == begin && e.State.IsScopeEnd);
            Assert.True(end.State.IsDone);
        }
    }
}
