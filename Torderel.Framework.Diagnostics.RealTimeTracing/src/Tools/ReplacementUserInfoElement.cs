using System;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools {
  /// <summary>
  /// Creates a placholder UserInfoElement if a user is used for trace items that is not announced by a AddUser trace item immideatly.
  /// </summary>
  public sealed class ReplacementUserInfoElement : IUserInfo, IKeyable<int> {
    private readonly long referenceTicks;

    #region constructor
    /// <summary>
    /// Uses the tick period from referenceTicks parameter.
    /// </summary>
    /// <param name="trace"></param>
    /// <param name="refTicks"></param>
    internal ReplacementUserInfoElement(ITraceElement trace, long refTicks) {
      StartTracePosition          =
      CurrentEndPosition          = trace.Position;
      StartTickCount              = 
      CurrentEndTickCount         = trace.TickCount;
      UserId                      = trace.UserId;
      referenceTicks              = refTicks;
      Name                        = "missing Thread";
      ManagedThreadId             = 0;
      ProcessId                   = 0;
    }
    #endregion

    #region interface properties IUserInfo, ITreeItem
    public int    StartTracePosition  { get; private set; }
    public long   StartTickCount      { get; private set; }
    public int    CurrentEndPosition  { get; private set; }
    public long   CurrentEndTickCount { get; private set; }
    public int    ManagedThreadId     { get; private set; }
    public int    ProcessId           { get; private set; }
    public string Name                { get; private set; }
    /// <summary>
    /// Times add the reference ticks of the trace to the tick counts, so they are only meaningful
    /// once system info was read.
    /// </summary>
    public DateTime StartTime         { get { return new DateTime(referenceTicks + StartTickCount); } }
    public DateTime CurrentEndTime    { get { return new DateTime(referenceTicks + CurrentEndTickCount); } }
    public int    CurrentTraceCount   { get; set; }
    public int    UserId              { get; set; }
    #endregion
    #region interface methods ITreeItem
    public void AccountFor(ITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }
      if (element.UserId != UserId) {
        throw new InvalidOperationException("different user id");
      }
      // A zero start tick or position is treated as not yet set and is taken from the first
      // accounted element.
      if (StartTickCount == 0) {
        StartTickCount = element.TickCount;
      }
      if (StartTracePosition == 0) {
        StartTracePosition = element.Position;
      }
      CurrentTraceCount++;
      // End values only move forward; an element at or before the current end still counts but
      // does not change the end.
      if (CurrentEndPosition >= element.Position) {
        return;
      }
      CurrentEndTickCount  = element.TickCount;
      CurrentEndPosition   = element.Position;
    }

    public void UnAccountFor(ITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }
      if (element.UserId != UserId) {
        throw new InvalidOperationException("different user id");
      }
      // Only the count is reverted; start and end values stay as they were.
      CurrentTraceCount--;
    }

    /// <summary>
    /// Does not support the conversion.
    /// </summary>
    /// <returns></returns>
    /// <exception cref="System.NotSupportedException">not supported</exception>
    public ITraceElement ToTraceElement() {
      throw new NotSupportedException();
    }

    public int Key {
      get {
        return UserId;
      }
    }
    #endregion
  }
}
