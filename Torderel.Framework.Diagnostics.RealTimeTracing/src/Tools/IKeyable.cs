namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// The out modifier makes TKey covariant for reference key types.
    /// </summary>
    public interface IKeyable<out TKey>
    {
        TKey Key { get; }
    }
}
