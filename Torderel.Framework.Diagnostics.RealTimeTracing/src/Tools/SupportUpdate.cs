namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

    public static class SupportUpdate
    {
        internal static string InvalidState
        {
            get { return Resources.UpdateScopeInvalidState; }
        }

        internal static string InvalidOperation
        {
            get { return Resources.UpdateScopeInvalidOp; }
        }

        public static IDisposable UpdateScope(this ISupportUpdate self)
        {
            if (self == null)
            {
                throw new ArgumentNullException("self");
            }

            // The guard is given EndUpdate and is created before BeginUpdate runs. If BeginUpdate
            // throws, no guard reaches the caller.
            var scope = new ScopeGuard(self.EndUpdate);
            self.BeginUpdate();
            return scope;
        }
    }
}
