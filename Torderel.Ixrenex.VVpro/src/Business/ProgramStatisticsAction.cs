namespace Torderel.Ixrenex.VVpro.Business
{
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>Records the user actions of the program statistics (action key) in the trace.</summary>
    [Service(typeof(IActionForProgramStatistics))]
    public sealed class ProgramStatisticsAction : IActionForProgramStatistics
    {
        public void Execute(string actionKey)
        {
            Tracer.Verbose("Torderel.Ixrenex.VVpro.TraceCategory", "Action " + actionKey);
        }
    }
}
