using System;
using System.Linq;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools {
  internal sealed class StatisticsElement : IStatisticsElement, IKeyable<uint> {
    private int count;

    private int timed;

    private int errors;

    private int missingOpen;

    private int missingClose;

    private int missingDone;

    private long duration;

    private readonly OPCodeName def;

    public StatisticsElement(OPCodeName opcodeDef) {
      def   = opcodeDef;
    }
    #region properties IStatisticsElement
    public int  Count           { get { return count; } }

    public int  Timed           { get { return timed; } }

    public int  Errors          { get { return errors; } }
    
    public int  MissingOpen     { get { return missingOpen; } }
    
    public int  MissingClose    { get { return missingClose; } }
    
    public int  MissingDone     { get { return missingDone; } }

    public string Domain        { get { return def.DomainName; } }

    public string Application   { get { return def.ApplicationName; } }

    public string Component     { get { return def.ComponentName; } }

    public string Module        { get { return def.ModuleName; } }

    public string Code          { get { return def.CodeName; } }

    public long Duration        { get { return duration; } }

    public decimal PerCall      {
      get {
        if (timed <= 0) {
          return decimal.Zero;
        }
        // Integer division of the total by the timed count: 1,000 over 3 calls gives 333, the
        // remainder is dropped.
        return duration / timed;
      }
    }

    public uint Operation { get {
      return def.OperationValue;
    }}
    #endregion

    #region methods IStatisticsElement
    public void AccountFor(IUITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }
      count++;

      ITraceState state   = element.ToTraceElement().State;
      bool        err     = state.IsError;
      bool        open    = state.IsScopeBegin;
      bool        close   = state.IsScopeEnd;
      bool        closed  = element.IsClosed;

      //timed metrod with counter for non simple (from open/close) actions
      if ((open && closed) || state.IsSimple) {
        timed++;
        duration += element.Duration;
      }
      //error item
      if (err) {
        errors++;
      }
      //scope open item, but caller or producer has not closed this scope
      if (open && !closed) {
        missingClose++;
      }
      //scope close item, but caller or producer has not ben setting begin and end flags but an in between flag
      if (close && !closed) {
        missingOpen++;
      }
      //scope close item, but caller or producer has not ben waiting for the matching end
      if (close && !state.IsDone) {
        missingDone++;
      }
    }

    /// <summary>
    /// Must receive the element in the same state it was accounted with, or the counters drift;
    /// callers change the element only between UnAccountFor and AccountFor.
    /// </summary>
    public void UnAccountFor(IUITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }
      count--;

      ITraceState state = element.ToTraceElement().State;
      bool err = state.IsError;
      bool open = state.IsScopeBegin;
      bool close = state.IsScopeEnd;
      bool closed = element.IsClosed;

      //timed metrod with counter for non simple (from open/close) actions
      if ((open && closed) || state.IsSimple) {
        timed--;
        duration -= element.Duration;
      }
      //error item
      if (err) {
        errors--;
      }
      //scope open item, but caller or producer has not closed this scope
      if (open && !closed) {
        missingClose--;
      }
      //scope close item, but caller or producer has not ben setting begin and end flags but an in between flag
      if (close && !closed) {
        missingOpen--;
      }
      //scope close item, but caller or producer has not ben waiting for the matching end
      if (close && !state.IsDone) {
        missingDone--;
      }
    }

    public OPCodeName ToOPCodeName() {
      return def;
    }

    public uint Key {
      get {
        return def.OperationValue;
      }
    }
    #endregion
  }
}
