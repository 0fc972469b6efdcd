namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Indexes into <see cref="IOPCodeLayout.GetMasks"/>. The current layout (MMRB V1.2) has no
    /// type box of its own: Type takes entry 0, whose mask is empty, so no code is an error code
    /// by its bits alone.
    /// </summary>
    internal enum StandardOPCodeBox
    {
        Type = 0,
        Domain = 1,
        Application = 2,
        Component = 3,
        Module = 4,
        Code = 5,
        All = 6
    }
}
