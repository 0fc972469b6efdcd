using System;

namespace Torderel.Framework.Progress
{
  /// <summary>
  /// This class reports progress with the help of another
  /// <see cref="System.Progress{T}"/> object in a limited number for a limited duration.
  /// </summary>
  public sealed class ProgressFilter : IProgress<IncrementalProgressEvent>
  {
    /// <summary>
    /// This is the <see cref="System.Progress{T}"/> object responsible for reporting
    /// the progress.
    /// </summary>
    private readonly IProgress<IncrementalProgressEvent> outer;

    /// <summary>
    /// The number of wanted calls to <see cref="outer"/> object.
    /// </summary>
    private readonly int noOfOuterProgressEventsDesired;

    /// <summary>
    /// The progress where the next call to the <see cref="outer"/> object will be made.
    /// </summary>
    private float nextThresholdForAnOuterEvent;

    /// <summary>
    /// The currently reached progress which is evaluated against <see cref="nextThresholdForAnOuterEvent"/>.
    /// </summary>
    private float currentProgressSaldo;
    /// <summary>
    /// The last progress that has been reported through the <see cref="outer"/> object.
    /// </summary>
    private float lastProgressSaldo;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressFilter"/> class.
    /// </summary>
    /// <param name="outer">The outer progress object where filtered progress will be reported to.</param>
    /// <param name="noOfOuterProgressEventsDesired">The desired number of progress values to be reported in total.</param>
    public ProgressFilter(IProgress<IncrementalProgressEvent> outer, int noOfOuterProgressEventsDesired)
    {
      // The parameter checks run first, so an invalid filter is never half-built.
      if (outer == null) throw new ArgumentNullException("outer");
      // Zero is rejected because the first threshold below divides by this count.
      if (noOfOuterProgressEventsDesired <= 0) throw new ArgumentException("must be positive", "noOfOuterProgressEventsDesired");

      this.outer = outer;
      this.noOfOuterProgressEventsDesired = noOfOuterProgressEventsDesired;
      // For example, 4 desired events puts the first threshold at 0.25.
      nextThresholdForAnOuterEvent = 1.0f / noOfOuterProgressEventsDesired;
      // currentProgressSaldo and lastProgressSaldo are automatically initalized
      // to 0.0f on instantiation
    }

    /// <summary>
    /// Reports a progress change.
    /// </summary>
    /// <param name="value">
    /// The <see cref="IncrementalProgressEvent"/> should contain the relative progress compared to
    /// the previous value.
    /// </param>
    public void Report(IncrementalProgressEvent value)
    {
      // Null, negative or above-one increments are dropped silently rather than throwing.
      if (value != null && 0.0f <= value.Progress && value.Progress <= 1.0f) {
        // Aggregate absolute progress and clamp sum of progress values at 1.0
        currentProgressSaldo += value.Progress;
        if (currentProgressSaldo > 1.0f) {
          // Clamping keeps the total forwarded to the outer reporter at no more than 1.0 even when
          // inputs overshoot.
          currentProgressSaldo = 1.0f;
        }

        // call outer Report() once the next threshold has been crossed
        if (currentProgressSaldo >= nextThresholdForAnOuterEvent) {
          // Forwards the delta since the last outer report, so the outer consumer's running sum
          // equals currentProgressSaldo.
          var progressEvent =
            value.CloneWithNewProgressValue(currentProgressSaldo - lastProgressSaldo);

          outer.Report(progressEvent);

          // Adds the forwarded amount rather than assigning, which keeps lastProgressSaldo equal
          // to the sum of everything sent outward.
          lastProgressSaldo += progressEvent.Progress;

          // calculate the next threshold above the current position required for
          // calling outer Report()
          var multiplier = (int)(currentProgressSaldo * noOfOuterProgressEventsDesired) + 1;
          // Capped at the desired count, so the threshold stays at 1.0 once it is reached. After
          // the clamp, a saldo of 1.0 still meets that threshold, so each further report forwards
          // a zero delta.
          var reachingMultiplier = Math.Min(multiplier, noOfOuterProgressEventsDesired);

          nextThresholdForAnOuterEvent = (float)reachingMultiplier / noOfOuterProgressEventsDesired;
        }
      }
    }
  }
}
