namespace Torderel.ConfigDB.DataStorage {
  /// <summary>
  /// Change counter of the user's storage (registry of the current user), the counterpart of
  /// LocalStorageChangeNotification; a session-local name, because each user has its own.
  /// </summary>
  internal class UserStorageChangeNotification : StorageChangeNotification {
    public static UserStorageChangeNotification Instance { get; private set; }

    static UserStorageChangeNotification() {
      UserStorageChangeNotification.Instance = new UserStorageChangeNotification();
    }

    protected UserStorageChangeNotification() : base("Local\\CdbUpdateObject_UserStorage") {
    }
  }
}
