namespace Torderel.VGS.Core.Diagnostics.OPCodes
{
    using Framework.Diagnostics.RealTimeTracing;

    /// <summary>
    /// Root domains of the operation codes defined in this assembly (EODomain uses EO).
    /// </summary>
    public static class OMDomains
    {
        public const OPDomain EO = OPDomain.EO;
    }
}
