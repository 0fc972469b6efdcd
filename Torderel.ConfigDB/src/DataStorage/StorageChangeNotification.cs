/*
 * Signals data storage changes between processes through a named system semaphore whose count
 * serves as a shared change counter. NotifyChange adds a fixed step to the count. HasChanged reads
 * the count and compares it with LastCount, the value this instance saw at construction or at its
 * last clear. Reading never changes the count for long, because GetCurrentSemaphoreValue releases
 * one count and takes it back at once.
 */
using System;
using System.Threading;
using Torderel.ConfigDB.DataStorage;
using System.Security.AccessControl;
using System.Security.Principal;
using Torderel.ConfigDB.ServiceCalls;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.DataStorage {
  /// <summary>
  /// Change notification.
  /// </summary>
  internal class StorageChangeNotification : IDisposable {
    private const int Steps = 5;

    private readonly Semaphore syncSemaphore;

    /// <summary>
    /// Gets the last count.
    /// </summary>
    /// <value>The last count.</value>
    public int LastCount { get; private set;  }

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    protected StorageChangeNotification(string semaphoreName) {
      this.syncSemaphore = GetNewSemaphoreInstance(semaphoreName);        
      try {
        // Failures are ignored, which leaves LastCount at 0.
        LastCount = GetCurrentSemaphoreValue();
      } catch { }
    }

    /// <summary>
    /// Creates the storage change notification for test.
    /// </summary>
    /// <param name="semaphoreName">Name of the semaphore.</param>
    /// <returns></returns>
    internal static StorageChangeNotification CreateStorageChangeNotificationForTest(string semaphoreName) {
      return new StorageChangeNotification(semaphoreName);
    }

    /// <summary>
    /// Notify about change
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.ConfigException")]
    public void NotifyChange() {
      try {
        // Adds 5 to the shared count. A failure, for example when the count would exceed
        // Int32.MaxValue, is not passed to the caller.
        syncSemaphore.Release(Steps);
      } catch (Exception ex) {
        new ConfigException(ex.Message, ex);///no exception
      }
    }

    /// <summary>
    /// Has changed since last called this method
    /// </summary>
    /// <returns>true if changed</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Torderel.ConfigDB.ConfigException")]
    public bool HasChanged(bool clearState = false) {
      try {
        bool result = false;

        // Serializes HasChanged calls on this instance within the process; other processes share
        // only the count.
        lock (this.syncSemaphore) {
          int currCount = GetCurrentSemaphoreValue();

          // Probes running elsewhere each raise the count by one for a moment, so only a rise of
          // at least Steps counts. With LastCount 10, a count of 15 after one NotifyChange gives
          // true, while a count of 11 from a probe in flight gives false.
          result = (currCount != LastCount) && (currCount >= LastCount + Steps);

          // Without clearState LastCount stays, so the same change keeps being reported; with it,
          // each change is reported once per instance.
          if (result && clearState) {
            LastCount = currCount;
          }
        }

        return result;
      } catch (Exception ex) {
        new ConfigException(ex.Message, ex);///no exception
        return false;
      }
    }

    public static bool HasAnyStorageChanged(bool updateState = false) {
      // The || short-circuits: when user storage reports a change, local storage is not queried,
      // so its LastCount is not advanced even when updateState is true.
      return (UserStorageChangeNotification.Instance.HasChanged(updateState) || LocalStorageChangeNotification.Instance.HasChanged(updateState));
    }

    /// <summary>
    /// Clears all runtime storages of the current thread.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public static void ClearAllRuntimeStoragesBySemaphore() {
      var command = new ScClearDataStorageCaches();
      command.ClearPersistentCaches = false;//on server to much calls cause cons problems
      command.ClearCurrentThreadStoragesOnly = true;
      command.PublishThisCommand();
    }
    
    /// <summary>
    /// Gets the current semaphore value.
    /// </summary>
    /// <returns></returns>
    public int GetCurrentSemaphoreValue() {
      // Release returns the count from before its own increment, and WaitOne(0) takes that extra
      // count back at once, so the returned value is the current count and the net change is zero.
      int result = this.syncSemaphore.Release();
      syncSemaphore.WaitOne(0);
      return result;
    }

    /// <summary>
    /// Get new instance of Semaphore
    /// </summary>
    /// <param name="name">Name of Semaphore</param>
    /// <returns>the semaphor</returns>
    private static Semaphore GetNewSemaphoreInstance(string name) {
      var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
      var semSecurity = new SemaphoreSecurity();
      // Grants the world SID full control so that processes running under other accounts can open
      // the same named semaphore.
      semSecurity.AddAccessRule(new SemaphoreAccessRule(everyone, SemaphoreRights.FullControl, AccessControlType.Allow));

      bool createdNew;
      // Opens the existing semaphore if the name is already in use; otherwise it creates one with
      // count 0 and a maximum of Int32.MaxValue.
      var semaphore = new Semaphore(0, Int32.MaxValue, name, out createdNew, semSecurity);

      return semaphore;
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public void Dispose() {
     
      try {
        if (this.syncSemaphore != null) {
          this.syncSemaphore.Dispose();
        }
      } catch { }
    }
  }
}
