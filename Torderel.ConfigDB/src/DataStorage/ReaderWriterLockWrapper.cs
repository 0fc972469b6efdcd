using System;
using System.Threading;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.DataStorage
{
  /// <summary>
  /// Wraps a ReaderWriterLock with a fixed timeout and hands out disposable LockInstance handles.
  /// </summary>
  internal class ReaderWriterLockWrapper
  {
    public int AquireTimeOut { get; private set; }

    public ReaderWriterLockWrapper(int AquireTimeOut)
    {
      this.AquireTimeOut = AquireTimeOut;
    }

    private readonly ReaderWriterLock m_rwl = new ReaderWriterLock();

    public override string ToString()
    {
      string s = base.ToString();

      return s;
    }

    public LockInstance AquireWrite(bool ExceptionOnTimeout)
    {
      try
      {
        // A timeout or other failure lands in the catch below.
        m_rwl.AcquireWriterLock(AquireTimeOut);
        return new LockInstance(this, true);
      }
      catch
      {
        if (ExceptionOnTimeout) throw;
      }
      // Without an exception the caller gets a handle with no context: IsAquired is false and
      // disposing it releases nothing.
      return new LockInstance(null, true);
    }

    public LockInstance AquireWriteWithExceptionOnTimeout()
    {
      return AquireWrite(true);
    }

    public LockInstance AquireReadWithExceptionOnTimeout()
    {
      return AquireRead(true);
    }

    public LockInstance AquireRead(bool ExceptionOnTimeout)
    {
      try
      {
        m_rwl.AcquireReaderLock(AquireTimeOut);
        return new LockInstance(this, false);
      }
      catch
      {
        if (ExceptionOnTimeout) throw;
      }
      return new LockInstance(null, false);
    }

    public void ReleaseLockInstanceOld(LockInstance li)
    {
      if (li.IsWriterLockInstance)
      {
        m_rwl.ReleaseWriterLock();
      }
      else
      {
        m_rwl.ReleaseReaderLock();
      }
    }


    /// <summary>
    /// Writer handles go through the guarded fallback; reader releases can throw if this thread
    /// holds no reader lock.
    /// </summary>
    public void ReleaseLockInstance(LockInstance li)
    {
      if (li.IsWriterLockInstance)
      {
        ReleaseWriterLockFallback();
      }
      else
      {
        m_rwl.ReleaseReaderLock();
      }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.ConfigException")]
    private void ReleaseWriterLockFallback()
    {
      try
      {
        // Releases only when this thread holds the writer lock and no reader lock, so a stray
        // dispose does not throw.
        if (m_rwl.IsWriterLockHeld && !m_rwl.IsReaderLockHeld)
        {
          m_rwl.ReleaseWriterLock();
        }
      }
      catch (Exception e)
      {
        string strMessage = "Beim Aufheben der Schreibsperre in ReaderWriterLockWrapper+LockInstance.Finalize() ist ein Exception aufgetreten:" +
                            Environment.NewLine +
                            "ThreadID: " + Thread.CurrentThread.ManagedThreadId +
                            Environment.NewLine +
                            "ReaderWriterLock.IsReaderLockHeld" + m_rwl.IsReaderLockHeld +
                            Environment.NewLine +
                            "ReaderWriterLock.IsWriterLockHeld" + m_rwl.IsWriterLockHeld +
                            Environment.NewLine +
                            "Exception: " + Environment.NewLine + e;

        // The exception is only built, never thrown, so release errors are swallowed.
        IConfigException outerException = new ConfigException(strMessage, e);
      }
    }



    /// <summary>
    /// Handle for one acquired lock; disposing releases it at most once.
    /// </summary>
    public class LockInstance : IDisposable
    {
      public bool IsAquired
      {
        get
        {
          if (m_creationContext != null) return true;

          return false;
        }
      }

      public bool IsWriterLockInstance { get; private set; }
      private ReaderWriterLockWrapper m_creationContext;

      public LockInstance(ReaderWriterLockWrapper creationContext, bool lockInstanceForWrite)
      {
        m_creationContext = creationContext;
        IsWriterLockInstance = lockInstanceForWrite;
      }

      /// <summary>
      /// Clearing the context afterwards keeps a second Dispose from releasing again; calling
      /// ReleaseLock on an unacquired handle throws.
      /// </summary>
      public void ReleaseLock()
      {
        m_creationContext.ReleaseLockInstance(this);
        m_creationContext = null;
      }

      public void Dispose()
      {
        Dispose(true);
      }

      /// <summary>
      /// The finalizer releases nothing, since it runs on the finalizer thread, which does not own the
      /// lock.
      /// </summary>
      ~LockInstance()
      {
        Dispose(false);
      }

      private void Dispose(bool disposing)
      {
        // Check to see if Dispose has already been called.
        if (disposing && m_creationContext != null)
        {
          ReleaseLock();
        }
      }
    }
  }
}
