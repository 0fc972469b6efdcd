namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Threading;

    public static class TaskFactory
    {
        /// <summary>
        /// A null action is rejected here, before any task object is created.
        /// </summary>
        public static ITask CreatePooled(Action<CancellationToken> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            return new PooledTask(action);
        }
    }
}
