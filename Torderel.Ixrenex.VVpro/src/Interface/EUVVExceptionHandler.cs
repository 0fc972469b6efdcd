using System;
using Torderel.Ixrenex.DDMA.External.Interface;
using Torderel.Framework.Diagnostics;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Static helpers that write errors to the trace category of this application, and optionally
    /// show them to the user.
    /// </summary>
    public class EuvvExceptionHandler
    {
        /// <summary>
        /// Traces nothing when the call returned OK. The latest exception is fetched from
        /// ddmaManager only for EXCEPTION_OCCURRED, so ddmaManager is dereferenced only in that
        /// case.
        /// </summary>
        public static void TraceDDMAErrorCodeReturnValuesIfNotOK(IDDMAManager ddmaManager, string nameOfCalledDDMAMethod, ErrorCodes retValFromDDMACall, string traceCategoryKey = "Torderel.Ixrenex.VVpro.TraceCategory")
        {
            if (ErrorCodes.OK != retValFromDDMACall)
            {
                // traceCategoryKey is passed here as a third format argument and is not used as
                // the category. The trace always goes to the fixed category of
                // TraceMessageVerbose.
                TraceMessageVerbose("{0} returned: {1}", nameOfCalledDDMAMethod, retValFromDDMACall.ToString(), traceCategoryKey);
                if (retValFromDDMACall == ErrorCodes.EXCEPTION_OCCURRED)
                {
                    TraceException(ddmaManager.GetLatestOccurredException(), "Torderel.Ixrenex.VVpro.TraceCategory");
                }
            }
        }

        public static void TraceException(Exception e, string traceCategoryKey = "Torderel.Ixrenex.VVpro.TraceCategory")
        {
            Tracer.ErrorException(traceCategoryKey, e);
        }

        /// <summary>
        /// Null or empty arguments fall back to the defaults, so callers may pass an empty string
        /// to get the standard category and title.
        /// </summary>
        public static void TraceAndShowException(Exception e, string traceCategoryKey = "Torderel.Ixrenex.VVpro.TraceCategory", string title = "EU-Vorsteuervergütung")
        {
            if (string.IsNullOrEmpty(traceCategoryKey))
            {
                traceCategoryKey = "Torderel.Ixrenex.VVpro.TraceCategory";
            }
            if (string.IsNullOrEmpty(title))
            {
                title = "EU-Vorsteuervergütung";
            }

            // The exception is traced before the dialog is shown, so it is recorded even while the
            // dialog is still open.
            Tracer.ErrorException(traceCategoryKey, e);
            ExceptionInfo.ShowException(title, e);
        }

        /// <summary>
        /// Always writes to the fixed category, with format arguments in the style of
        /// string.Format.
        /// </summary>
        public static void TraceMessageVerbose(string traceText, params object[] arguments)
        {
            Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Ixrenex.VVpro.TraceCategory", traceText, arguments);
        }

    }
}
