namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;

    public static class TraceElementExtension
    {
        /// <summary>
        /// Valid only for elements whose state marks their values as a Guid; any other element
        /// throws InvalidOperationException.
        /// </summary>
        public static Guid GetGuid(this IUITraceElement self)
        {
            if (self == null)
            {
                throw new ArgumentNullException("self");
            }

            var original = self.ToTraceElement();
            if (!original.State.ValuesAreGuid)
            {
                throw new InvalidOperationException("This object doesn't contain a Guid");
            }

            return original.Guid;
        }

        public static int GetBeginPosition(this IUITraceElement self)
        {
            if (self == null)
            {
                throw new ArgumentNullException("self");
            }

            return self.ToTraceElement().GetBeginPosition();
        }

        /// <summary>
        /// Simple elements and scope begins start at their own position. Any other element reports
        /// BeginPosition, the start of its scope.
        /// </summary>
        public static int GetBeginPosition(this ITraceElement self)
        {
            if (self == null)
            {
                throw new ArgumentNullException("self");
            }

            if (self.State.IsSimple)
            {
                return self.Position;
            }

            return self.State.IsScopeBegin ? self.Position : self.BeginPosition;
        }
    }
}
