using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security;
using System.Security.Principal;
using System.Text;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.GarbageCollection;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.QS;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.RuntimeMigration;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.ConfigDB.DataAccess
{
  /// <summary>
  /// Factory which creates new managed storages or returns already created storages for the current thread if a storage
  /// with descriptors matching the request is available. 
  /// </summary>
  /// <remarks>
  /// <para><b>IMPLEMENTATION NOTE:</b>
  /// This tricky class is deliverately unsafe regarding synchronization etc. by following simple circumstances:
  /// <list type="bullet">
  /// <item><description>Managed storages add and remove DaStorage instances just on creation and disposal (which is none threaded).</description></item>
  /// <item><description>A DaStorage instance is accessed exactly on one thread at a time.</description></item>
  /// <item><description>Exceptions during the creation of a managmend-storage DO NOT lead to an incosistent state.</description></item>
  /// </list>
  /// </para>
  /// </remarks>
  internal class DaStorageFactoryUniversal : ISupportGarbageCollector, IDataStorageInfo, IServiceCallTarget
  {
    /// <summary>
    /// Read storages of every thread are kept under this one key instead of a real managed thread
    /// id, so they are shared across threads and can be cleared as a group.
    /// </summary>
    private const int ReadStorageID = -1;
    private static readonly Object o = new Object();
    private static DaStorageFactoryUniversal staticFac;

    private readonly ConcurrentDictionary<string, DaThreadDictionary> DbAccessByMdtKey;

    public void CollectGarbage()
    {
      PrivateCollectGarbage(GarbageCollectMode.Default);
    }

    [Flags]
    internal enum GarbageCollectMode : byte
    {
      Default = 0x00, // in this mode timeToLive is considered
      IgnoreTimeToLive = 0x01,
      ExcludeGiveThreadId = 0x02, // exclude this thread storages from deletion
      ReadStorageOnly = 0x04,
      OnlyForGivenThreadId = 0x08, // restrict deletion to this thread storages
    }

    /// <summary>
    /// Runs from the time-triggered collector with Default mode: every thread's storages are aged
    /// and removed once their time to live reaches zero.
    /// </summary>
    private void PrivateCollectGarbage(GarbageCollectMode garbageCollectMode)
    {
      PrivateCollectGarbage(m_DatabaseAccessesByThread, m_DatabaseAccessesByThreadLocker, garbageCollectMode, -99);
    }

    internal static void PrivateCollectGarbageForTest(DaThreadDictionary databaseAccessesByThread, ReaderWriterLockWrapper databaseAccessesByThreadLocker, GarbageCollectMode garbageCollectMode, int threadIdForSpecialProcessing)
    {
      PrivateCollectGarbage(databaseAccessesByThread, databaseAccessesByThreadLocker, garbageCollectMode, threadIdForSpecialProcessing);
    }

    /// <summary>
    /// Runs in two passes under one write lock: the first pass ages storages or aborts their
    /// pending changes, the second removes the clean ones that have expired. Threads left with no
    /// storages are dropped only after the loop, so the dictionary being walked is not changed
    /// during enumeration.
    /// </summary>
    private static void PrivateCollectGarbage(DaThreadDictionary databaseAccessesByThread,
      ReaderWriterLockWrapper databaseAccessesByThreadLocker, GarbageCollectMode garbageCollectMode, int threadIdForSpecialProcessing)
    {
      var removableThreads = new List<int>();

      using (IConfigMethodTrace methTrace = ConfigLog.StartMethodTracing())
      {
        using (databaseAccessesByThreadLocker.AquireWriteWithExceptionOnTimeout())
        {
          bool dbEntryUsable = false;
          foreach (KeyValuePair<int, DaStorageDictionary> DaStorageDictionaryWithKeyAggregatedByThread in databaseAccessesByThread.ThreadDictionary)
          {
            // ExcludeGiveThreadId takes precedence, so the given thread is skipped even when other
            // flags would select it.
            if (garbageCollectMode.HasFlag(GarbageCollectMode.ExcludeGiveThreadId) && DaStorageDictionaryWithKeyAggregatedByThread.Key == threadIdForSpecialProcessing)
            {
              continue;
            }

            if (garbageCollectMode.HasFlag(GarbageCollectMode.OnlyForGivenThreadId) && DaStorageDictionaryWithKeyAggregatedByThread.Key == threadIdForSpecialProcessing)
            {
              dbEntryUsable = true;
            }
            else if (garbageCollectMode.HasFlag(GarbageCollectMode.ReadStorageOnly) && DaStorageDictionaryWithKeyAggregatedByThread.Key == ReadStorageID)
            {
              dbEntryUsable = true;
            }

            // Plain Default and plain IgnoreTimeToLive select every thread. Any combination of
            // flags selects only the threads that match OnlyForGivenThreadId or ReadStorageOnly.
            if (garbageCollectMode == GarbageCollectMode.Default)
            {
              dbEntryUsable = true;
            }
            if (garbageCollectMode == GarbageCollectMode.IgnoreTimeToLive)
            {
              dbEntryUsable = true;
            }

            if (dbEntryUsable)
            {
              DaStorageDictionary DaStorageDictionaryAggregatedByDescriptor = DaStorageDictionaryWithKeyAggregatedByThread.Value;

              foreach (KeyValuePair<DaStorageDescriptor, LowLevelDualAccess> storage in DaStorageDictionaryAggregatedByDescriptor.LowLevelAccessDictionary)
              {
                LowLevelDualAccess DaStorage = storage.Value;
                int timeToLive = DaStorage.TimeToLive;
                // While time to live is still above zero, the storage loses one tick each pass. At
                // zero, or when IgnoreTimeToLive is set, clean storages get their pending changes
                // aborted.
                if (HasTimeToLiveExpired(garbageCollectMode, timeToLive))
                {
                  storage.Value.TimeToLive -= 1;
                }
                else
                {
                  if (!IsStorageInAWriteTransaction(DaStorage))
                  {
                    DaStorage.FinalAbortStorageChanges();
                  }
                }
              }

              // This pass decrements TimeToLive a second time for storages still alive. A storage
              // with time to live 2 is therefore removed on the first collection, not the second.
              GarbageCollectThreadStorages(DaStorageDictionaryAggregatedByDescriptor, garbageCollectMode, methTrace);

              // remove threads with no associated ThreadStorageDictionary at all
              CheckIfTheadIsStillInUse(garbageCollectMode, DaStorageDictionaryWithKeyAggregatedByThread.Key, DaStorageDictionaryAggregatedByDescriptor, removableThreads);
            }

            // Reset for each thread, because the flag is only ever set and never cleared inside
            // the checks above.
            dbEntryUsable = false;
          }

          RemoveAllUnusedThreads(databaseAccessesByThread, removableThreads);
        }
      }
    }

    /// <summary>
    /// With IgnoreTimeToLive set, an empty thread entry is kept. This means cache clears and
    /// ForceDeleteReaderStorages never remove thread keys.
    /// </summary>
    private static void CheckIfTheadIsStillInUse(GarbageCollectMode garbageCollectMode, int threadId, DaStorageDictionary storagesOfThread, List<int> removableThreads)
    {
      if (!garbageCollectMode.HasFlag(GarbageCollectMode.IgnoreTimeToLive) && storagesOfThread.Count() == 0)
      {
        removableThreads.Add(threadId);
      }
    }

    private static void RemoveAllUnusedThreads(DaThreadDictionary databaseAccessesByThread, List<int> removableThreads)
    {
      foreach (int removableThread in removableThreads)
      {
        // remove all thread Referrences            
        databaseAccessesByThread.RemoveThreadId(removableThread);
      }
    }

    /// <summary>
    /// Returns true when the storage should stay alive for now. With IgnoreTimeToLive set it is
    /// always false, so every clean storage counts as expired.
    /// </summary>
    private static bool HasTimeToLiveExpired(GarbageCollectMode garbageCollectMode, int timeToLive)
    {
      return !garbageCollectMode.HasFlag(GarbageCollectMode.IgnoreTimeToLive) && timeToLive > 0;
    }

    /// <summary>
    /// A dirty storage counts as being in a write transaction. Such storages are neither aborted
    /// nor removed by collection.
    /// </summary>
    private static bool IsStorageInAWriteTransaction(LowLevelDualAccess lowlevelStorage)
    {
      if (!lowlevelStorage.IsDirty)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Removals are collected first and applied after the loop, so the dictionary is not changed
    /// while it is being enumerated. Each removed instance is marked IsObsolete so that anyone
    /// still holding it can detect it.
    /// </summary>
    private static void GarbageCollectThreadStorages(DaStorageDictionary storagesOfThread, GarbageCollectMode garbageCollectMode, IConfigMethodTrace methTrace)
    {
      List<DaStorageDescriptor> removableStorages = null;

      foreach (KeyValuePair<DaStorageDescriptor, LowLevelDualAccess> storage in storagesOfThread.LowLevelAccessDictionary)
      {
        LowLevelDualAccess DaStorage = storage.Value;
        int timeToLive = DaStorage.TimeToLive;
        if (HasTimeToLiveExpired(garbageCollectMode, timeToLive))
        {
          storage.Value.TimeToLive -= 1;
        }
        else
        {
          if (!IsStorageInAWriteTransaction(DaStorage))
          {
            if (removableStorages == null)
            {
              removableStorages = new List<DaStorageDescriptor>();
            }
            removableStorages.Add(storage.Key);
          }
        }
      }

      if (removableStorages != null)
      {
        foreach (DaStorageDescriptor removableStorage in removableStorages)
        {
          // Removing a descriptor that is already gone returns null and is skipped silently.
          storagesOfThread.RemoveLowlevelInstanzByDescriptor(removableStorage, out var removedLowLevelAccess);

          if (removedLowLevelAccess != null)
          {
            removedLowLevelAccess.IsObsolete = true;
            ConfigLog.TraceMessage(methTrace, string.Format("Removed Storage: {0}", removedLowLevelAccess));
          }
        }
      }
    }

    /// <summary>
    /// Returns an instance of our factory.
    /// </summary>
    public static DaStorageFactoryUniversal TheOneAndOnlyDaStorageFactoryUniversal
    {
      // Double-checked creation: the outer check avoids the lock on the common path, and the inner
      // check stops two threads from both constructing the factory.
      get
      {
        if (staticFac == null)
        {
          using (ConfigLog.StartMethodTracing(null, new object[] { "Try creating staticFactoryUniversal first time..." }))
          {
            lock (o)
            {
              if (staticFac == null) { staticFac = new DaStorageFactoryUniversal(); }
            }
          }
        }
        return staticFac;
      }
    }
    /// <summary>
    /// This method is used by unit tests to reset the static member staticFac. Do not use the method anywhere else.
    /// </summary>
    internal static void ResetStaticFacForTest()
    {
      staticFac = null;
    }

    internal DaThreadDictionary DatabaseAccessesByThreadForTest => m_DatabaseAccessesByThread;
    private readonly DaThreadDictionary m_DatabaseAccessesByThread = new DaThreadDictionary();
    /// <summary>
    /// Lock acquisition waits 10000 in the wrapper's unit before it throws.
    /// </summary>
    private readonly ReaderWriterLockWrapper m_DatabaseAccessesByThreadLocker = new ReaderWriterLockWrapper(10000);

    /// <summary>
    /// Nothing is added to this list in this class, so the abort loop over it does nothing unless
    /// another part of the code fills it.
    /// </summary>
    private readonly List<LowLevelDualAccess> m_UnmanagedStorages = new List<LowLevelDualAccess>();

    /// <summary>
    /// The instance registers itself with the service-call list and the garbage-collector timer.
    /// After construction both of them hold a reference to it.
    /// </summary>
    private DaStorageFactoryUniversal()
    {
      using (ConfigLog.StartMethodTracing(this))
      {
        DbAccessByMdtKey = new ConcurrentDictionary<string, DaThreadDictionary>();
        ServiceCallSubscriberList.GetOneAndOnlySubscriberList().AddServiceCallSubscriber(this);
        TimeTriggeredGarbageCollector.Instance.Register(this);
      }
    }

    /// <summary>
    /// Gets an acess to a read storage for the given parameters.
    /// </summary>
    /// <param name="MachineName">Name of the machine.
    /// Has to be empty if the cdb-storage should be used, or name of actual server if cdb-server storage should
    /// be used.</param>
    /// <param name="isKonfigDB">Set this to true if the cdb-storage should be used, ignored if other storages
    /// should be used.</param>
    /// <param name="componentID">Id of the componet whose data should be used.</param>
    /// <param name="bIsPackage">true/false whether the given component id represent a package or component.</param>
    /// <param name="versionID">Id of the productversion. May be empty.</param>
    /// <param name="bUserSpezific">Set this to true if the storage is user stecific.</param>
    /// <returns>An instance of LowLevelDualAccess for the required storage.</returns>
    public static LowLevelDualAccess GetReadStorage(string MachineName, bool isKonfigDB, string componentID, bool bIsPackage,
      string versionID, bool bUserSpezific, ConfigKeyLocation ckl, ConfigKeySection cks)
    {
      return GetManagedStorage(MachineName, isKonfigDB, componentID, bIsPackage, versionID, bUserSpezific,
        ckl, cks, StorageType.ReadStorage);
    }


    /// <summary>
    /// Gets an acess to a write storage for the given parameters.
    /// </summary>
    /// <param name="MachineName">Name of the machine.
    /// Has to be empty if the cdb-storage should be used, or name of actual server if cdb-server storage should
    /// be used.</param>
    /// <param name="isKonfigDB">Set this to true if the cdb-storage should be used, ignored if other storages
    /// should be used.</param>
    /// <param name="componentID">Id of the componet whose data should be used.</param>
    /// <param name="bIsPackage">true/false whether the given component id represent a package or component.</param>
    /// <param name="versionID">Id of the productversion. May be empty.</param>
    /// <param name="bUserSpezific">Set this to true if the storage is user stecific.</param>
    /// <returns>An instance of LowLevelDualAccess for the required storage.</returns>
    public static LowLevelDualAccess GetWriteStorage(string MachineName, bool isKonfigDB, string componentID, bool bIsPackage,
      string versionID, bool bUserSpezific, ConfigKeyLocation ckl, ConfigKeySection cks)
    {
      return GetManagedStorage(MachineName, isKonfigDB, componentID, bIsPackage, versionID, bUserSpezific,
        ckl, cks, StorageType.WriteStorage);
    }

    /// <summary>
    /// Gets an instance of a torderel managed storage for the given parameters.
    /// </summary>
    /// <param name="rs">The RegistrySection enum representing the storage to return: UseRegCLASSES_ROOTDescriptor or UseRegUsersDescriptor</param>
    public static LowLevelDualAccess GetManagedStorage(Registry.RegistrySection rs)
    {
      using (IConfigMethodTrace methTrace = ConfigLog.StartMethodTracing(null, new object[]{ rs }))
      {
        DaStorageDescriptor dsd = null;

        // An unsupported section leaves dsd null, which is then passed on to
        // GetLowLevelAccessDataTyped.
        switch (rs)
        {
          case RegistrySection.UseRegCLASSES_ROOTDescriptor:
            ConfigLog.TraceMessage(methTrace, "Creating CreateRegClassesRootDescriptor...");
            dsd = DaStorageDescriptor.CreateRegistryClassesRootDescriptor();
            break;
          case RegistrySection.UseRegUsersDescriptor:
            ConfigLog.TraceMessage(methTrace, "Creating CreateRegUsersDescriptor...");
            dsd = DaStorageDescriptor.CreateRegistryUsers();
            break;
          case RegistrySection.UseRegLocalMachine64BitDescriptor:
            ConfigLog.TraceMessage(methTrace, "Creating CreateRegLocalMachine64BitDescriptor...");
            dsd = DaStorageDescriptor.CreateRegistryMachine64BitHiveDescriptor();
            break;
          default:
            ConfigLog.TraceMessage(methTrace, "ERROR: RegSection not supported!!! " + rs.ToString());
            break;
        }

        LowLevelDualAccess lda = TheOneAndOnlyDaStorageFactoryUniversal.GetLowLevelAccessDataTyped(dsd, StorageType.NoTorderelStorage);
        ConfigLog.SetMethodReturnValue(methTrace, lda);
        return lda;
      }
    }

    public static ILowLevelAccess GetManagedStorage(string MachineName, bool isKonfigDB, bool bUserSpezific, StorageType storageType)
    {
      return GetManagedStorage(MachineName, isKonfigDB, null, false, null,
        bUserSpezific, 0, 0, storageType);
    }

    public static LowLevelDualAccess GetManagedStorage(string MachineName, bool isKonfigDB,
      string componentID, bool bIsPackage, string versionID, bool bUserSpezific,
      ConfigKeyLocation ckl, ConfigKeySection cks, StorageType storageType)
    {
      using (IConfigMethodTrace methTrace = ConfigLog.StartMethodTracing())
      {
        LowLevelDualAccess DaStorage;

        // A machine name or isKonfigDB selects a descriptor-based storage. Otherwise a
        // DaStorageUniversal is built directly and is not cached per thread.
        if (!string.IsNullOrEmpty(MachineName) | isKonfigDB)
        {
          DaStorageDescriptor dsd;
          if (!bUserSpezific)
          {
            // Outside user-specific mode, ckl_UserExec switches to the users descriptor instead of
            // the machine or server descriptor.
            if (ckl == ConfigKeyLocation.ckl_UserExec)
            {
              dsd = DaStorageDescriptor.CreateUsersDescriptor();
            }
            else
            {
              ConfigLog.TraceMessage(methTrace, "Creating CreateCdbMachineDescriptor...");
              dsd = DaStorageDescriptor.CreateCdbMachineOrServerDescriptor(MachineName);
            }
          }
          else
          {
            ConfigLog.TraceMessage(methTrace, "Creating CDBUserDesriptor...");
            dsd = DaStorageDescriptor.CreateCdbUserDescriptor();
          }

          ILowLevelAccessDataTyped lldt = TheOneAndOnlyDaStorageFactoryUniversal.GetLowLevelAccessDataTyped(dsd, storageType);

          // Base path example: component "X", not a package, version "1" and a section give
          // "Components\X\Versions\1\<section>". With no component but a section, the path starts
          // with a backslash.
          StringBuilder sb = new StringBuilder();
          if (!string.IsNullOrEmpty(componentID))
          {
            if (bIsPackage)
            {
              sb.Append("Packages\\");
            }
            else
            {
              sb.Append("Components\\");
            }
            sb.Append(componentID);
            if (!string.IsNullOrEmpty(versionID))
            {
              sb.AppendFormat(@"\Versions\{0}", versionID);
            }
          }

          if (cks != 0) // just if cks is given
          {
            sb.Append("\\");
            sb.Append(GlobalConstants.ConfigKeySectionToString(cks));
          }

          ConfigLog.TraceParam(methTrace, "Basepath", sb);
          if (sb.Length == 0)
          {
            // this line does deliver a DaStorageBaseKeySupported with no BaseKey, also if Base-Key wasn't defined previously
            DaStorage = new DaStorageBaseKeySupported(lldt, null);
          }
          else
          {
            DaStorage = new DaStorageBaseKeySupported(lldt, sb.ToString());
          }
        }
        else
        {
          DaStorage = new DaStorageUniversal(MachineName, bUserSpezific);
        }
        ConfigLog.TraceParam(methTrace, "Returning", DaStorage);
        return DaStorage;
      }
    }

    /// <summary>
    /// Aborts every storage of the given thread, whether dirty or not. Unlike the commit, this runs
    /// without taking the lock.
    /// </summary>
    public void SmartTransactionFinalWriteAbort(int ThreadId2AbortFor)
    {
      using (IConfigMethodTrace methTrace = ConfigLog.StartMethodTracing(this))
      {
        ConfigLog.TraceParam(methTrace, "Looking up thread-storages for thread", ThreadId2AbortFor);

        m_DatabaseAccessesByThread.GetStorageDictionaryByThread(ThreadId2AbortFor, out DaStorageDictionary storagesForCurrentThread);
        if (storagesForCurrentThread == null)
        {
          ConfigLog.TraceMessage(methTrace, "No storages found for current thread! Cancel abort.");
          return;
        }

        ConfigLog.TraceParam(methTrace, "Aborting storages count ", storagesForCurrentThread.LowLevelAccessDictionary.Count);
        foreach (KeyValuePair<DaStorageDescriptor, LowLevelDualAccess> lowlevelStoragePair in storagesForCurrentThread.LowLevelAccessDictionary)
        {
          ConfigLog.TraceParam(methTrace, "Aborting storage for ", lowlevelStoragePair.Key.ToString());
          lowlevelStoragePair.Value.FinalAbortStorageChanges();
        }

        foreach (LowLevelDualAccess unmanagedStorage in m_UnmanagedStorages)
        {
          unmanagedStorage.FinalAbortStorageChanges();
        }
      }
    }

    /// <summary>
    /// Drops every clean storage of the calling thread immediately. Dirty ones stay until they are
    /// committed or aborted.
    /// </summary>
    public void ResetWriteStoragesOfCurrentThread()
    {
      int threadId = GetTheThreadId();
      using (IConfigMethodTrace methTrace = ConfigLog.StartMethodTracing(this))
      {
        using (m_DatabaseAccessesByThreadLocker.AquireWriteWithExceptionOnTimeout())
        {
          m_DatabaseAccessesByThread.GetStorageDictionaryByThread(threadId, out var storagesForCurrentThread);

          if (storagesForCurrentThread != null)
          {
            GarbageCollectThreadStorages(storagesForCurrentThread, GarbageCollectMode.IgnoreTimeToLive, methTrace);
          }
        }
      }
    }

    /// <summary>
    /// Finishes all managed storages of current thread.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String,System.Object)")]
    public void SmartTransactionFinalWriteCommit(bool isExternalTransaction)
    {
      int threadId = GetTheThreadId();

      m_DatabaseAccessesByThread.GetStorageDictionaryByThread(threadId, out var storagesForCurrentThread);
      if (storagesForCurrentThread != null)
      { // all storages of calling thread are commited
        foreach (KeyValuePair<DaStorageDescriptor, LowLevelDualAccess> lowlevelStoragePair in storagesForCurrentThread.LowLevelAccessDictionary)
        {
          if (lowlevelStoragePair.Value.IsDirty)
          {
            lowlevelStoragePair.Value.FinalCommitStorageChanges();
          }
        }
      }
      ForceDeleteReaderStorages();
    }

    private void ForceDeleteReaderStorages()
    {
      // The given thread id here is ReadStorageID, so only the shared read-storage entry is
      // cleaned, ignoring time to live.
      PrivateCollectGarbage(m_DatabaseAccessesByThread, m_DatabaseAccessesByThreadLocker, GarbageCollectMode.OnlyForGivenThreadId | GarbageCollectMode.IgnoreTimeToLive, ReadStorageID);
    }

    public static int GetTheThreadId()
    {
      int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

      return threadId;
    }

    public LowLevelDualAccess GetLowLevelAccessDataTyped(DaStorageDescriptor descriptorDaStorage,
                                                         DaStorageHandlerDescriptor descriptorDaStorageHandler,
                                                         StorageType storageType)
    {
      using (ConfigLog.StartMethodTracing(this))
      {
        // Read requests all resolve to the shared ReadStorageID container rather than the caller's
        // thread.
        int threadId = GetThreadId(storageType);
        var storagesForThisThread = GetAndAddStorageContainerForThisThread(threadId);

        LowLevelDualAccess lowlevelAccess;

        // Workaround: Since registry handling seems not to use transaction handling in our matter, we here throw out all registry-maybe activated registry connections for "now"
        if (descriptorDaStorage.IsAnyRegistryHive && !DaStorageUniversal.ExternalOrInternalTransactionActive())
        {
          storagesForThisThread.RemoveLowlevelInstanzByDescriptor(descriptorDaStorage, out var dummy);
        }

        storagesForThisThread.GetLowlevelInstanzByDescriptor(descriptorDaStorage, out lowlevelAccess);

        if (lowlevelAccess == null)
        {
          // A newly created instance is cached under this descriptor for the thread key. Later
          // calls with the same descriptor return it.
          lowlevelAccess = CreateAndAddLowLevelInstanceForDescriptor(storagesForThisThread, descriptorDaStorage, descriptorDaStorageHandler);
        }

        // These flags are only set and never cleared here. An instance reused for several storage
        // types keeps every flag that has been set on it.
        if (storageType == StorageType.WriteStorage)
        {
          lowlevelAccess.IsWriteStorage = true;
        }
        if (storageType == StorageType.ReadStorage)
        {
          lowlevelAccess.IsReadStorage = true;
        }
        if (storageType == StorageType.NoTorderelStorage)
        {
          lowlevelAccess.IsNoTorderelStorage = true;
        }

        return lowlevelAccess;
      }
    }

    public LowLevelDualAccess GetLowLevelAccessDataTyped(DaStorageDescriptor descriptorDaStorage, StorageType storageType)
    {
      DaStorageHandlerDescriptor descriptorDaStorageHandler = DaStorageHandlerDescriptor.SingleInstance;

      var DaStorage = GetLowLevelAccessDataTyped(descriptorDaStorage, descriptorDaStorageHandler, storageType);

      return DaStorage;
    }

    private static LowLevelDualAccess CreateAndAddLowLevelInstanceForDescriptor(DaStorageDictionary storagesForThisThread,
      DaStorageDescriptor descriptorDaStorage, DaStorageHandlerDescriptor descriptorDaStorageHandler)
    {
      LowLevelDualAccess DaStorage = CreateDaStorage(descriptorDaStorage, descriptorDaStorageHandler);

      if (storagesForThisThread != null)
      {
        storagesForThisThread.AddLowlevelInstanzByDescriptor(descriptorDaStorage, DaStorage);
      }

      return DaStorage;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static LowLevelDualAccess CreateAndAddLowLevelInstanceForDescriptorWithoutMigrationCheck(DaStorageDictionary storagesForThisThread,
      DaStorageDescriptor descriptorDaStorage, DaStorageHandlerDescriptor descriptorDaStorageHandler)
    {
      LowLevelDualAccess DaStorage = CreateDaStorage(descriptorDaStorage, descriptorDaStorageHandler);

      if (storagesForThisThread != null)
      {
        storagesForThisThread.AddLowlevelInstanzByDescriptor(descriptorDaStorage, DaStorage);
      }

      return DaStorage;
    }

    private DaStorageDictionary GetAndAddStorageContainerForThisThread(int threadId)
    {
      // The first lookup runs without the lock; the second one, under the write lock, keeps two
      // concurrent callers from creating separate containers for the same key.
      m_DatabaseAccessesByThread.GetStorageDictionaryByThread(threadId, out DaStorageDictionary storagesOfThisThread);

      if (storagesOfThisThread == null)
      {
        using (m_DatabaseAccessesByThreadLocker.AquireWriteWithExceptionOnTimeout())
        {
          m_DatabaseAccessesByThread.GetStorageDictionaryByThread(threadId, out storagesOfThisThread);
          if (storagesOfThisThread == null)
          {
            storagesOfThisThread = new DaStorageDictionary();
            bool tryAddResult = m_DatabaseAccessesByThread.AddStorageDictionaryByThread(threadId, storagesOfThisThread);
          }
        }
      }
      return storagesOfThisThread;
    }

    private static int GetThreadId(StorageType storageType)
    {
      if (storageType == StorageType.ReadStorage) // cheap solution for cs-secondary-read-transaction to work
      {
        return ReadStorageID;
      }

      return GetTheThreadId();
    }

    /// <summary>
    /// The Interop and InteropFake handler choices, and cases where no handler flag matches, leave
    /// the raw storage null and end in a ConfigException below.
    /// </summary>
    private static LowLevelDualAccess CreateDaStorage(DaStorageDescriptor descriptorDaStorage, DaStorageHandlerDescriptor descriptorDaStorageHandler)
    {
      LowLevelDualAccess lldaRawStorage = null;
      bool bViewRequired = false;

      if (descriptorDaStorage.IsCdbMachine)
      {
        bViewRequired = true;
        if (descriptorDaStorageHandler.cdbMachineDaStorageHandler.UseNativeNetApi)
        {
          lldaRawStorage = DaStorageRegistryPure.CreateCdbMachineInRegistry();
        }
        else if (descriptorDaStorageHandler.cdbMachineDaStorageHandler.UseStream)
        {
          lldaRawStorage = new DaStorageStream(descriptorDaStorage);
        }
        else if (descriptorDaStorageHandler.cdbMachineDaStorageHandler.UseInterop)
        {
          lldaRawStorage = null;
        }
        else if (descriptorDaStorageHandler.cdbMachineDaStorageHandler.UseInteropFake)
        {
          lldaRawStorage = null;
        }
      }
      else if (descriptorDaStorage.IsCdbUser)
      {
        bViewRequired = true;

        if (descriptorDaStorageHandler.cdbUserDaStorageHandler.UseNativeNetApi)
        {
          lldaRawStorage = DaStorageRegistryPure.CreateCdbUserInRegistry();
        }
        else if (descriptorDaStorageHandler.cdbUserDaStorageHandler.UseStream)
        {
          lldaRawStorage = new DaStorageStream(descriptorDaStorage);
        }
        else if (descriptorDaStorageHandler.cdbUserDaStorageHandler.UseInterop)
        {
          lldaRawStorage = null;
        }
        else if (descriptorDaStorageHandler.cdbUserDaStorageHandler.UseInteropFake)
        {
          lldaRawStorage = null;
        }
      }
      else if (descriptorDaStorage.IsCdbCentralConfiguration)
      {
        bViewRequired = true;
        if (descriptorDaStorageHandler.cdbServerDaStorageHandle.UseStream)
        {
          lldaRawStorage = new DaStorageStream(descriptorDaStorage);
        }
      }
      else if (descriptorDaStorage.IsCdbServer)
      {
        // Server storages get their own server view here and do not get the local view that the
        // branch after this applies.
        bViewRequired = false;

        if (descriptorDaStorageHandler.cdbServerDaStorageHandle.UseStream)
        {
          lldaRawStorage = new DaStorageStream(descriptorDaStorage);
        }
        else
        {
          var cbdError= new CdbErrorGeneralError(null,"Andere StorageHandler wie 'UseStream' werden für die Serverdatenhaltung nicht mehr unterstützt.");
          throw new ConfigException(cbdError);
        }

        var dbSrv = new DaStorageViewSupportedServerConfigDb(lldaRawStorage);

        lldaRawStorage = dbSrv;

      }
      else if (descriptorDaStorage.IsRegistryMachine)
      {
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseNativeNetApi)
        {
          lldaRawStorage = DaStorageRegistryPure.CreateRegViaSection(RegistrySection.UseRegLOCAL_MACHINEDescriptor);
        }
        else if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseInterop)
        {
          lldaRawStorage = null;
        }
      }
      else if (descriptorDaStorage.IsRegistryUser)
      {
        // The user, users and classes-root branches all read registryMachineDaStorageHandler; a
        // set UseInterop flag overrides UseNativeNetApi because the checks are not chained with
        // else.
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseNativeNetApi)
        {
          lldaRawStorage = DaStorageRegistryPure.CreateRegViaSection(RegistrySection.UseRegCURRENT_USERDescriptor);
        }
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseInterop)
        {
          lldaRawStorage = null;
        }
      }
      else if (descriptorDaStorage.IsRegistryUsers)
      {
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseNativeNetApi)
        {
          lldaRawStorage = DaStorageRegistryPure.CreateRegViaSection(RegistrySection.UseRegUsersDescriptor);
        }
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseInterop)
        {
          lldaRawStorage = null;
        }
      }
      else if (descriptorDaStorage.IsRegistryClassesRoot)
      {
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseNativeNetApi)
        {
          lldaRawStorage = DaStorageRegistryPure.CreateRegViaSection(RegistrySection.UseRegCLASSES_ROOTDescriptor);
        }
        if (descriptorDaStorageHandler.registryMachineDaStorageHandler.UseInterop)
        {
          lldaRawStorage = null;
        }
      }
      else if (descriptorDaStorage.IsRegistryMachine64BitHive)
      {
        // The 64-bit hive is created without checking any handler flags.
        lldaRawStorage = DaStorageRegistryPure.CreateRegViaSection(RegistrySection.UseRegLocalMachine64BitDescriptor);
      }

      if (lldaRawStorage == null)
      {
        var cbdError = new CdbErrorGeneralError(null,"lldaRawStorage may not be null.");
        throw new ConfigException(cbdError);
      }

      LowLevelDualAccess DaStorage = lldaRawStorage;
      // Machine, user and central-configuration storages are wrapped in the local-config view.
      // Callers receive the wrapper, not the raw storage.
      if (bViewRequired)
      {
        DaStorageViewSupportedLocalConfigDb daStorageViewCdb = new DaStorageViewSupportedLocalConfigDb(lldaRawStorage);
        DaStorage = daStorageViewCdb;
      }

      return DaStorage;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static void CheckStateAndPerformMigration(DaStorageDescriptor descriptorDaStorageCreated, LowLevelDualAccess Storage2CheckState4,
      DaStorageDescriptor descriptorDaStorage, DaStorageHandlerDescriptor descriptorDaStorageHandler)
    {
      if (descriptorDaStorageCreated.IsCdbMachine && RuntimeMigrationManager.CheckMigrationRequired(Storage2CheckState4))
      {
        var migrator = new RuntimeMigrationManager();
        migrator.MigrateKdb(MigrationSource.KdbStore, Storage2CheckState4, descriptorDaStorage, descriptorDaStorageHandler);
      }
    }

    public string DataStorageInfo()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Einstellungen nach Berücksichtigung des Environments:");
      return sb.ToString();
    }

    public void OnServiceCall(IServiceCallBase sender)
    {
      // HandlerRespondedCounter is increased twice per call, once through sender and once through
      // sC, which is the same object.
      if (sender is ServiceCallThreadStoragesList)
      {
        sender.HandlerRespondedCounter++;
        ServiceCallThreadStoragesList sC = (ServiceCallThreadStoragesList)sender;
        sC.HandlerRespondedCounter++;
        using (m_DatabaseAccessesByThreadLocker.AquireRead(true))
        {
          foreach (KeyValuePair<int, DaStorageDictionary> pair in m_DatabaseAccessesByThread.ThreadDictionary)
          {
            int key = pair.Key;
            List<string> cStSlist = new List<string>();
            DaStorageDictionary pair2 = pair.Value;
            foreach (KeyValuePair<DaStorageDescriptor, LowLevelDualAccess> pair3 in pair2.LowLevelAccessDictionary)
            {
              cStSlist.Add(pair3.Key + "[" + pair3.Value + "]");
            }
            sC.ListOfCurrentStorages.Add("Thread_" + key.ToStringInvariant().Trim(), cStSlist);
          }
        }
      }

      if (sender is ScClearDataStorageCaches)
      {
        var scCdsc = (ScClearDataStorageCaches)sender;

        // The write lock is held here and PrivateCollectGarbage acquires it again, so this relies
        // on the wrapper allowing a nested write acquisition.
        using (m_DatabaseAccessesByThreadLocker.AquireWriteWithExceptionOnTimeout())
        {
          if (scCdsc.ClearCurrentThreadStoragesOnly)
          {
            // Despite the flag's name, this clears only the shared read-storage entry and does not
            // touch the caller's own thread.
            PrivateCollectGarbage(m_DatabaseAccessesByThread, m_DatabaseAccessesByThreadLocker, GarbageCollectMode.OnlyForGivenThreadId | GarbageCollectMode.IgnoreTimeToLive, ReadStorageID);
          }
          else
          {
            PrivateCollectGarbage(GarbageCollectMode.IgnoreTimeToLive);
          }
        }
      }
    }

    public override string ToString()
    {
      return "DaStorageFactoryUniversal()";
    }
  }
}
