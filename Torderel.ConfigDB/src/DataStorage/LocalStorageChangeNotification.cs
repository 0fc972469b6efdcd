/*
 * Holds the single notifier for local storage changes. Its semaphore name carries the Global
 * prefix, so all sessions on the machine share one change counter.
 */
using Torderel.ConfigDB.DataStorage;

namespace Torderel.ConfigDB.DataStorage {
  /// <summary>
  /// Notifier for local change
  /// </summary>
  internal class LocalStorageChangeNotification : StorageChangeNotification {
    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <value>The instance.</value>
    public static LocalStorageChangeNotification Instance { get; private set; } 

    /// <summary>
    /// Initializes the <see cref="LocalStorageChangeNotification"/> class.
    /// Creates the user singleton instance.
    /// </summary>
    static LocalStorageChangeNotification() {
      // The static constructor runs once, before the type is first used, so Instance is set before
      // any caller reads it.
      LocalStorageChangeNotification.Instance = new LocalStorageChangeNotification();
    }

    /// <summary>
    /// Initializes a new instance of LocalStorageChangeNotification
    /// </summary>
    protected LocalStorageChangeNotification(): base("Global\\CdbUpdateObject_LocalStorage") {   
    }
  }
}
