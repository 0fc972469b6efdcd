using System.Runtime.Serialization;

namespace Torderel.Framework.Progress
{
  /// <summary>
  /// Class describing a certain progress to a consumer.
  /// </summary>
  [DataContract]
  public class ProgressEvent
  {
    /// <summary>
    /// The relative progress of the operation.
    /// </summary>
    [DataMember]
    private readonly float progress;

    /// <summary>
    /// The relative progress of the operation.
    /// </summary>
    public float Progress
    {
      // Read-only after construction, so an event can be shared between consumers without being
      // changed.
      get { return progress; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressEvent"/> class.
    /// </summary>
    /// <param name="progress">The relative progress.</param>
    public ProgressEvent(float progress)
    {
      // No range check here; ProgressFilter ignores values outside 0 to 1 instead.
      this.progress = progress;
    }

    /// <summary>
    /// Returns a string representation of this progress event.
    /// </summary>
    /// <returns>A string representation of this progress event.</returns>
    public override string ToString()
    {
      // Uses the current culture's number formatting, so the decimal separator depends on locale.
      return "Progress: " + Progress;
    }
  }
}
