namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Domain is 1 and Code is 5, from broadest to narrowest scope. None (0) and All (6) bracket
    /// them.
    /// </summary>
    public enum OPCodeScope
    {
        None = 0,
        Domain, Application, Component, Module, Code,
        All
    }
}
