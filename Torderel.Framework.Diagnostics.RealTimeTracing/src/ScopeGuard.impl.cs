using System;
using System.Threading;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    struct ScopeGuard
        : IDisposable
    {
        Action cleanup;

        public ScopeGuard(Action cleanup)
            : this()
        {
            this.cleanup = cleanup;
        }

        public void Dispose()
        {
            // The exchange hands the action to exactly one caller, so cleanup runs at most once
            // even when Dispose calls race. Each copy of this struct holds its own field.
            var toInvoke = Interlocked.Exchange(ref cleanup, null);

            if (toInvoke == null)
                return;

            // When everything goes wrong, we dispose this guard; EVERYWHERE ;)
            // Even inside of cleanup code that might not be executed in general.
            // For such cases we do not want to explode every time, so just swallow
            // any inner exception :D
            try
            {
                toInvoke();
            }

            // There are cases we want to blow up anyway,
            // since otherwise we end up in an infinite loop...
            catch (StackOverflowException)
            {
                throw;
            }
            catch(OutOfMemoryException)
            {
                throw;
            }

            catch
            {
                // Do not care...
            }
        }

        /// <summary>
        /// Drops the action without running it.
        /// </summary>
        public void Dismiss()
        {
            this.cleanup = null;
        }
    }
}
