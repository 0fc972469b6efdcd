using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// The exception handling of <see cref="EuvvExceptionHandler"/> as extension methods
    /// (<c>e.TraceAndShowException()</c>, <c>e.TraceException()</c>), as the screens call it.
    /// </summary>
    public static class EuvvExceptionExtensions
    {
        public static void TraceException(this Exception e, string traceCategoryKey = "Torderel.Ixrenex.VVpro.TraceCategory")
        {
            EuvvExceptionHandler.TraceException(e, traceCategoryKey);
        }

        public static void TraceAndShowException(this Exception e, string traceCategoryKey = "Torderel.Ixrenex.VVpro.TraceCategory", string title = "EU-Vorsteuervergütung")
        {
            EuvvExceptionHandler.TraceAndShowException(e, traceCategoryKey, title);
        }
    }
}
