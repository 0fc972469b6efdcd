namespace Torderel.Database.SqlBatch
{
  using System;
  using System.Runtime.Serialization;
  using Torderel.Database.PublicInterfaces.SqlBatch;
  using Torderel.Framework.Data;
  using Torderel.Framework.ServiceBus.Crosscut;

  /// <summary>
  /// Request of the SQL batch service: what to do (prepare, execute, clean up, ask alive,
  /// cancel) with which script on which database.
  /// </summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  public sealed class SqlBatchOperation : StandardOperation
  {
    public SqlBatchOperation()
    {
      SessionId = Guid.NewGuid().ToString();
    }

    [DataMember] public string SessionId { get; set; }

    [DataMember] public SqlBatchOperationType OperationType { get; set; }

    [DataMember] public string ServerName { get; set; }

    [DataMember] public string DatabaseName { get; set; }

    /// <summary>Name of the script (file) the batch runs.</summary>
    [DataMember] public string ScriptName { get; set; }

    [DataMember] public SqlBatchFileFormat FileFormat { get; set; }

    /// <summary>Cancel mode for OperationType Cancel.</summary>
    [DataMember] public Torderel.Database.Conserve.MsSqlBatCancel CancelMode { get; set; }

    public override string ToString()
    {
      return "SQLBATCH Request " + OperationType + " \"" + ScriptName + "\" on " + ServerName + "/" + DatabaseName + " (" + SessionId + ")";
    }
  }

  /// <summary>Answer of the SQL batch service.</summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  public sealed class SqlBatchOperationResult : Result
  {
    [DataMember] public string SessionId { get; set; }

    [DataMember] public ResponseError Error { get; set; }

    /// <summary>True while the batch of the session is still running (answer to Alive).</summary>
    [DataMember] public bool IsAlive { get; set; }

    [DataMember] public int ExecutedStatements { get; set; }

    [DataMember] public TimeSpan TotalTime { get; set; }

    public override string ToString()
    {
      return "SQLBATCH Result " + SessionId + ": " + ExecutedStatements + " statements, alive=" + IsAlive + (Error != null ? ", error" : string.Empty);
    }
  }
}
