using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools {
  public static class TraceElementEnumerableExtension {
    #region extension methods
    /// <summary>
    /// Reads from the current position of the reader and consumes it; an invalid cast or a null
    /// read ends counting early.
    /// </summary>
    public static int Count(this FileTraceReader source, Predicate<ITraceElement> predicate) {
      int count = 0;
      if ( source == null ) {
        return count;
      }
      while (!source.EndOfTrace) {
        ITraceElement tr = null;
        bool t = false;
        try {
          tr = source.Read(predicate);
        } catch (InvalidCastException) {
          t = true;
        }
        if (t || tr == null) {
          break;
        }
        count++;
      }
      return count;
    }

    /// <summary>
    /// Lazily reads matching elements until the end, a null read or an invalid cast; enumerating it
    /// advances the reader.
    /// </summary>
    public static IEnumerable<ITraceElement> Where(this FileTraceReader source, Predicate<ITraceElement> predicate) {
      if ( source == null ) {
        yield break;
      }
      while (!source.EndOfTrace) {
        ITraceElement tr = null;
        bool t = false;
        try {
          tr = source.Read(predicate);
        } catch (InvalidCastException) {
          t = true;
        }
        if (t) {
          yield break;
        }
        if ( tr == null ) {
          yield break;
        }
        yield return tr;
      }
    }

    /// <summary>
    /// Only checks the end flag and reads nothing.
    /// </summary>
    public static bool Any(this FileTraceReader source) {
      if (source == null) {
        return false;
      }
      return !source.EndOfTrace;
    }

    /// <summary>
    /// Reads at most one element, so it advances the reader by one match.
    /// </summary>
    public static bool Any(this FileTraceReader source, Predicate<ITraceElement> predicate) {
      if ( source == null ) {
        return false;
      }
      while (!source.EndOfTrace) {
        ITraceElement tr = null;
        bool t = false;
        try {
          tr = source.Read(predicate);
        }
        catch (InvalidCastException) {
          t = true;
        }
        if (t) {
          return false;
        }
        return tr != null;
      }
      return false;
    }
    #endregion
  }
}
