using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.DataAccess
{
  /// <summary>
  /// Maps a managed thread id, or ReadStorageID for shared read storages, to that key's storage
  /// dictionary.
  /// </summary>
  internal class DaThreadDictionary
  {
    public ConcurrentDictionary<int, DaStorageDictionary> ThreadDictionary { get; private set; }

    public DaThreadDictionary()
    {
      ThreadDictionary = new ConcurrentDictionary<int, DaStorageDictionary>();
    }

    public bool GetStorageDictionaryByThread(int threadId, out DaStorageDictionary storageDictionary)
    {
      return ThreadDictionary.TryGetValue(threadId, out storageDictionary);
    }

    public bool AddStorageDictionaryByThread(int threadId, DaStorageDictionary storageDictionaryToAdd)
    {
      return ThreadDictionary.TryAdd(threadId, storageDictionaryToAdd);
    }

    public bool RemoveThreadId(int threadIdToRemove)
    {
      return ThreadDictionary.TryRemove(threadIdToRemove, out _);
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public int Count()
    {
      return ThreadDictionary.Count;
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public DaStorageDictionary Get(int index, out int threadId)
    {
      // The index refers to a snapshot taken at this moment, so the order can differ between
      // calls. An index outside 0..Count-1 throws.
      var dictArray = ThreadDictionary.ToArray();
      threadId = dictArray[index].Key;
      return dictArray[index].Value;
    }
  }
}
