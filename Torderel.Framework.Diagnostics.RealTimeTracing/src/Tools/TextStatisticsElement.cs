/*
 * Keeps a running count and total duration for trace elements that share one operation and one
 * text, under a long key built from both. AccountFor and UnAccountFor are exact opposites, so a
 * caller can remove an element, change it, and add it again.
 */
using System;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools {
  internal sealed class TextStatisticsElement : ITextStatisticsElement, IKeyable<long> {
    readonly OPCodeName def;
    readonly long hash;
    readonly string text;

    int count;

    long duration;

    public TextStatisticsElement(OPCodeName def, string text) {
      // The key is fixed at construction, and the text must not be null because its hash code is
      // taken here.
      hash = CalculateHashValue(def, text);
      this.text = text;
      this.def = def;
    }

    #region properties
    public int    Count     { get { return count; } }
    public long   Duration  { get { return duration; } }
    public decimal PerCall  {
      get {
        // A zero or negative count returns zero instead of dividing.
        if (count <= 0) {
          return decimal.Zero;
        }
        // Integer division: total 10 over 4 items gives 2.
        return duration / count;
      }
    }
    public string Text       { get { return text; } }
    public uint   Operation  { get { return def.OperationValue; } }
    public long   HashValue  { get { return hash; } }
    public string Domain     { get { return def.DomainName; } }
    public string Application{ get { return def.ApplicationName; } }
    public string Component  { get { return def.ComponentName; } }
    public string Module     { get { return def.ModuleName; } }
    public string Code       { get { return def.CodeName; } }
    #endregion

    #region methods ITextStatisticsElement
    public void AccountFor(IUITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }
      count++;
      // Every accounted element raises the count, even one whose Duration is zero, so PerCall
      // averages over all of them.
      duration += element.Duration;
    }

    public void UnAccountFor(IUITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }
      // The element must carry the same Duration it had when accounted, or the total drifts.
      count--;
      duration -= element.Duration;
    }

    public long Key {
      get {
        return hash;
      }
    }
    #endregion

    /// <summary>
    /// Operation in the high 32 bits plus the text hash; the signed hash is added, so a negative
    /// hash borrows from the operation bits, and equal keys for different texts merge their counts.
    /// </summary>
    public static long CalculateHashValue(OPCodeName def, string text) {
      return ((long)def.OperationValue << 32) + text.GetHashCode();
    }
  }
}
