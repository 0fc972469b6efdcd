using System;
using System.Threading;

namespace Torderel.Framework.Utility
{
    internal sealed class StaTask : IDisposable
    {
        public SendOrPostCallback Delegate { get; set; }
        public Exception Error { get; private set; }
        public ManualResetEvent Executed { get; private set; }
        public object State { get; set; }

        public StaTask()
            : this(true)
        {
        }

        public StaTask(bool feedbackRequired)
        {
            if (feedbackRequired)
            {
                // Only Send waits for completion; posted tasks skip the event.
                Executed = new ManualResetEvent(false);
            }
        }

        public void Execute()
        {
            try
            {
                Delegate(State);
            }
            catch (Exception e)
            {
                // Captured so a failing delegate does not end the STA loop. Send rethrows it on
                // the caller's thread.
                Error = e;
            }
            finally
            {
                if (Executed != null)
                {
                    Executed.Set();
                }
            }
        }

        public void Dispose()
        {
            if (Executed != null)
            {
                // Releases any waiter even if the task never ran.
                Executed.Set();
            }

            GC.SuppressFinalize(this);
        }
    }
}
