namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Lets an exception supply its own stack trace text; null means there is none.
    /// </summary>
    public interface IExceptionWithCustomStackTrace
    {
        [CanBeNull]
        string StackTrace { get; }
    }
}
