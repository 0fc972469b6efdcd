namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// The capture source an older filter format named; filters built from a stream take None.
    /// </summary>
    public enum CameraType
    {
        None = 0
    }
}
