namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Holds the GDI and USER handle counts taken when an exception is reported.
    /// </summary>
    public interface IExceptionProcessInformation
    {
        int GDIHandlesCount { get; set; }

        int UserHandlesCount { get; set; }
    }
}
