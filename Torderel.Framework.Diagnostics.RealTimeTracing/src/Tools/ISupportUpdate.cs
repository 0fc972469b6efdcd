namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Brackets a batch of changes; call EndUpdate once for every BeginUpdate.
    /// </summary>
    public interface ISupportUpdate
    {
        void BeginUpdate();
        void EndUpdate();
    }
}
