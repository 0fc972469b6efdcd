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
        /// <summary>Runs each task at once on the thread that queues it.</summary>
        private sealed class InlineScheduler : System.Threading.Tasks.TaskScheduler
        {
            protected override void QueueTask(System.Threading.Tasks.Task task) { TryExecuteTask(task); }
            protected override bool TryExecuteTaskInline(System.Threading.Tasks.Task task, bool taskWasPreviouslyQueued) { return TryExecuteTask(task); }
            protected override System.Collections.Generic.IEnumerable<System.Threading.Tasks.Task> GetScheduledTasks() { return new System.Threading.Tasks.Task[0]; }
        }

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

        /// <summary>
        /// Wait blocks until the action ends even when the action began before Start returned.
        /// </summary>
        [Fact]
        public void PooledTask_WaitWhileAnActionRunsThatBeganBeforeStartReturned_WaitsForTheAction()
        {
            using (var running = new ManualResetEventSlim())
            using (var task = TaskFactory.CreatePooled(token => { running.Set(); token.WaitHandle.WaitOne(); }))
            {
                var starter = new Thread(() => new System.Threading.Tasks.Task(() => task.Start()).RunSynchronously(new InlineScheduler()));
                starter.Start();
                running.Wait();
                var waiter = System.Threading.Tasks.Task.Run(() => task.Wait());
                Assert.False(waiter.Wait(200));
                task.Stop();
                Assert.True(waiter.Wait(TimeSpan.FromSeconds(30)));
                starter.Join();
            }
        }
    }
}
