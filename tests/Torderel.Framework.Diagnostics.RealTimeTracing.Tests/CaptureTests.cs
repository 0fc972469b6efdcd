using System;
using System.IO;
using System.Linq;
using System.Threading;
using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Xunit;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// The live view: MmrbContext captures this process's records in the background and
        /// Refresh turns them into the trace list with statistics.
        /// </summary>
        [Fact]
        public void MmrbContext_CapturesNewRecordsOfTheCurrentProcess()
        {
            using (var context = new MmrbContext(TraceFilter.CurrentProcess, ScanEngine.BuiltIn) { Capturing = true })
            {
                Thread.Sleep(100);
                int pos;
                using (var scope = new TraceScope(OPCode.General.Start, "captured"))
                    pos = scope.BeginPosition;

                IUITraceElement hit = null;
                for (int i = 0; i < 50 && hit == null; i++)
                {
                    Thread.Sleep(50);
                    context.Refresh();
                    hit = context.Trace.FirstOrDefault(e => e.Position == pos);
                }

                Assert.NotNull(hit);
                Assert.Equal("captured", hit.Text);
                Assert.NotNull(context.SystemInfo);
                Assert.Contains(context.Statistics, s => s.Operation == (uint)OPCode.General.Start);
            }
        }

        /// <summary>
        /// Stop right after Start returns even when the short action has already ended.
        /// </summary>
        [Fact]
        public void PooledTask_StopRightAfterStart_ReturnsWhenTheActionHasEnded()
        {
            var run = System.Threading.Tasks.Task.Run(() =>
            {
                for (int i = 0; i < 200; i++)
                    using (var task = TaskFactory.CreatePooled(_ => { }))
                        task.Start().Stop();
            });
            Assert.True(run.Wait(TimeSpan.FromSeconds(30)));
        }
    }
}
