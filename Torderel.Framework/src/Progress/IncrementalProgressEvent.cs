using System.Runtime.Serialization;

namespace Torderel.Framework.Progress
{
  /// <summary>
  /// A certain progress relative to a previously reported progress.
  /// </summary>
  /// <remarks>
  /// Consumers of this event should cache the accummulated progress of all previous <see cref="IncrementalProgressEvent" />s
  /// and add this instance's progress value to it.
  /// </remarks>
  [DataContract]
  public class IncrementalProgressEvent : ProgressEvent
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="IncrementalProgressEvent"/> class.
    /// </summary>
    /// <param name="progress">The relative progress that can me added to the overall progress cached
    /// by the progress event consumer.</param>
    public IncrementalProgressEvent(float progress) : base(progress)
    {
    }

    /// <summary>
    /// Creates a new event object that is derived from the information of the current instance
    /// but with a new <code>Progress</code> value.
    /// </summary>
    /// <param name="newProgress">The relative progress for the new event object.</param>
    /// <returns>An instance of <see cref="IncrementalProgressEvent"/> derived from the information
    /// of this instance but with a new <code>Progress</code> value.</returns>
    public virtual IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
    {
      // Subclasses that carry extra data must override this, or ProgressFilter will forward a
      // plain IncrementalProgressEvent and drop that data.
      return new IncrementalProgressEvent(newProgress);
    }
  }
}
