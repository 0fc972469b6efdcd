using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Caption may be null; the first overload takes a plain message, the second an exception plus
    /// extra appendix text.
    /// </summary>
    public interface IExceptionNotifier
    {
        void Write([CanBeNull] string caption, [NotNull] string message, WorkItem workItem, bool isUnhandled);

        void Write([CanBeNull] string caption, System.Exception ex, WorkItem workItem, string appendix, bool isUnhandled);
    }
}
