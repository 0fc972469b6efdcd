namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IActionForProgramStatistics
    {
        /// <summary>
        /// actionKey identifies the user action being counted for program statistics.
        /// </summary>
        void Execute(string actionKey);
    }
}
