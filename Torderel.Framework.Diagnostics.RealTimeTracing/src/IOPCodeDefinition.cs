namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Marker interface of the classes that hold OPCode fields; ScanEngine.ScanOPCodes reads the
    /// codes of such a class.
    /// </summary>
    public interface IOPCodeDefinition
    {
    }
}
