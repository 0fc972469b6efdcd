using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage.DsServiceCalls
{
  /// <summary>
  /// Base for service calls aimed at one database. By default it targets the machine's database,
  /// and the target can be changed by name.
  /// </summary>
  internal abstract class ScBaseDatabaseBasedCommand : ServiceCallBase, IServiceCall
  {
    /// <summary>
    /// The descriptor that should be described by this service call
    /// </summary>
    /// <value>The descriptor.</value>
    public DatabaseDescriptor DatabaseDescriptor { get; private set; }

    /// <summary>
    /// Sets the name of the database/server for which the DatabaseInfo should be retrieved
    /// </summary>
    /// <value>The name of the database.</value>
    [ServiceCallInParam("Setzt den Namen der Datenbank/des Servers für den die DatenbankInformation abgefragt werden soll")]
    public string DatabaseName
    {
      get
      {
        return DatabaseDescriptor.Name;
      }
      // Replaces the whole descriptor, so a name that is set is always treated as a machine or
      // server descriptor.
      set
      {
        DatabaseDescriptor = DatabaseDescriptor.CreateCdbMachineOrServerDescriptor(value);
      }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "x")]
    internal ScBaseDatabaseBasedCommand()
    {
      DatabaseDescriptor = DataStorage.DatabaseDescriptor.CreateCdbMachineDescriptor();

      // Reading the instance creates the in-process stream factory. The local is otherwise unused.
      var factory = StreamFactoryInproc.Instance;
    }

    /// <summary>
    /// Diese Funktion wird von der PDC aufgerufen, um den Service Call mit den nötigen Daten für die Ausführung auf einem anderen Server zu füllen
    /// </summary>
    public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
    {
      base.SaveToRemotePackage(p);
      // Only the serialized descriptor is transferred; LoadFromRemotePackage must read the same
      // field name.
      p.AddStringField("DatabaseDescriptor", DatabaseDescriptor.SerializeToOutprocString());
    }

    public override void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
    {
      base.LoadFromRemotePackage(p);
      DatabaseDescriptor = DataStorage.DatabaseDescriptor.CreateFromSerializedOutprocString(p.GetStringField("DatabaseDescriptor"));
    }
  }
}
