/*
 * Builds the trace codes for the tax planning business services. Create wraps an OPCode in the
 * user domain with fixed values 47 and 1 and a per-service module number, and each nested class
 * holds one static code per operation. OpCodeDesc converts implicitly back to OPCode, so callers
 * can pass it directly.
 */
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Trace codes of the tax planning business services.
    /// </summary>
    internal static class OpCode
    {
        private static OpCodeDesc Create(int module, int code)
        {
            return new OpCodeDesc(new OPCode(OPDomain.User, 47, 1, module, code));
        }

        internal static class SteuerplanungPrivatBerechnungDataService
        {
            internal static readonly OpCodeDesc GetZeitraumData = Create(1, 1);
        }

        internal static class ReportService
        {
            /// <summary>
            /// The report operations share module 2 and differ by code. Each module and code pair
            /// in this class is distinct.
            /// </summary>
            internal static readonly OpCodeDesc CreateReports = Create(2, 1);
            internal static readonly OpCodeDesc RemoveReportFiles = Create(2, 2);
        }
    }

    /// <summary>
    /// Describes one trace code; passed wherever an OPCode is expected.
    /// </summary>
    internal struct OpCodeDesc
    {
        private readonly OPCode opCode;

        internal OpCodeDesc(OPCode opCode)
        {
            this.opCode = opCode;
        }

        public static implicit operator OPCode(OpCodeDesc desc)
        {
            return desc.opCode;
        }
    }
}
