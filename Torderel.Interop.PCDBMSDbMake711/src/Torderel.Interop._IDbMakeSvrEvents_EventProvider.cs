using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Torderel.Interop.PCDBMSDbMake711
{
  /// <summary>
  /// Turns .NET event add and remove into COM connection-point Advise and Unadvise calls. Every
  /// subscribed delegate gets its own sink and its own cookie. All members lock on this instance,
  /// so add and remove calls from different threads are serialized.
  /// </summary>
  internal sealed partial class _IDbMakeSvrEvents_EventProvider : _IDbMakeSvrEvents_Event, IDisposable
  {
    private IConnectionPointContainer m_ConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Called lazily on the first add, and again after the last remove has released the connection
    /// point. The caller must already hold the lock on this instance.
    /// </summary>
    private void Init()
    {
      IConnectionPoint ppCP = null;
      Guid guid = new Guid(new byte[16]
      {
        101,
        132,
        23,
        58,
        9,
        28,
        26,
        68,
        182,
        144,
        172,
        116,
        204,
        160,
        69,
        22
      });
      // The GUID identifies the event interface to connect to. A failing HRESULT from the native
      // side surfaces as an exception, so no connection point and no sink list are set up.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
      this.m_ConnectionPoint = ppCP;
      // The sink list and the connection point live and die together. The remove methods test the
      // list for null, and the add methods test the connection point.
      this.m_aEventSinkHelpers = new ArrayList();
    }

    public void add_OnMessage(_IDbMakeSvrEvents_OnMessageEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IDbMakeSvrEvents_SinkHelper eventSinkHelper = new _IDbMakeSvrEvents_SinkHelper();
        int pdwCookie = 0;
        // Advise runs before the handler is stored and before the sink joins the list. If Advise
        // throws, no half-registered sink is left behind.
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OnMessageDelegate = value;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes at most one sink per call: the first whose OnMessage delegate equals value. Adding
    /// the same delegate twice therefore needs two removes. If nothing matches, or nothing was ever
    /// added, the call does nothing.
    /// </summary>
    public void remove_OnMessage(_IDbMakeSvrEvents_OnMessageEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        // count is read before RemoveAt. Because the loop breaks right after a removal, the
        // shrinking list is never indexed past its end.
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IDbMakeSvrEvents_SinkHelper eventSinkHelper = (_IDbMakeSvrEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OnMessageDelegate != null && eventSinkHelper.m_OnMessageDelegate.Equals(value))
          {
            // The sink leaves the list before Unadvise. If Unadvise throws, the sink is no longer
            // tracked.
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // count is the size before removal, so count <= 1 means the list is now empty. For
            // example, count 1 leaves 0 sinks, the connection point is released, and the next add
            // calls Init again.
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    public void add_OnBeforeScriptExecute(_IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IDbMakeSvrEvents_SinkHelper eventSinkHelper = new _IDbMakeSvrEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OnBeforeScriptExecuteDelegate = value;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same single-match removal and teardown rules as remove_OnMessage, matched on the
    /// before-script delegate.
    /// </summary>
    public void remove_OnBeforeScriptExecute(_IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IDbMakeSvrEvents_SinkHelper eventSinkHelper = (_IDbMakeSvrEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OnBeforeScriptExecuteDelegate != null && eventSinkHelper.m_OnBeforeScriptExecuteDelegate.Equals(value))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    public void add_OnAfterScriptExecute(_IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IDbMakeSvrEvents_SinkHelper eventSinkHelper = new _IDbMakeSvrEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OnAfterScriptExecuteDelegate = value;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same single-match removal and teardown rules as remove_OnMessage, matched on the
    /// after-script delegate.
    /// </summary>
    public void remove_OnAfterScriptExecute(_IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IDbMakeSvrEvents_SinkHelper eventSinkHelper = (_IDbMakeSvrEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OnAfterScriptExecuteDelegate != null && eventSinkHelper.m_OnAfterScriptExecuteDelegate.Equals(value))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    public void add_OnBatchExecute(_IDbMakeSvrEvents_OnBatchExecuteEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IDbMakeSvrEvents_SinkHelper eventSinkHelper = new _IDbMakeSvrEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OnBatchExecuteDelegate = value;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same single-match removal and teardown rules as remove_OnMessage, matched on the batch
    /// delegate.
    /// </summary>
    public void remove_OnBatchExecute(_IDbMakeSvrEvents_OnBatchExecuteEventHandler value)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _IDbMakeSvrEvents_SinkHelper eventSinkHelper = (_IDbMakeSvrEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OnBatchExecuteDelegate != null && eventSinkHelper.m_OnBatchExecuteDelegate.Equals(value))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException at construction if container does not expose
    /// IConnectionPointContainer. The connection point is looked up only on the first add.
    /// </summary>
    public _IDbMakeSvrEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
    }

    /// <summary>
    /// Unadvises every sink that is still advised, releases the connection point and suppresses
    /// finalization. A server that is gone and refuses the unadvise does not make Dispose throw.
    /// </summary>
    public void Dispose()
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint != null)
        {
          try
          {
            int count = this.m_aEventSinkHelpers.Count;
            for (int index = 0; index < count; ++index)
              this.m_ConnectionPoint.Unadvise(((_IDbMakeSvrEvents_SinkHelper) this.m_aEventSinkHelpers[index]).m_dwCookie);
          }
          catch (Exception)
          {
          }
          finally
          {
            Marshal.ReleaseComObject(this.m_ConnectionPoint);
            this.m_ConnectionPoint = null;
            this.m_aEventSinkHelpers = null;
          }
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
      GC.SuppressFinalize(this);
    }
  }
}
