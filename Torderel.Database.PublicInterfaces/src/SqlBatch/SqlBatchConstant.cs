namespace Torderel.Database.PublicInterfaces.SqlBatch
{
  /// <summary>
  /// Class SqlBatchConstant.
  /// </summary>
  public static class SqlBatchConstant
  {
    /// <summary>
    /// Trace information within SqlBatchManager implementation
    /// </summary>
    public const string TraceSqlBatchManager = "Torderel.Framework.Data.SqlBatchManager";
    /// <summary>
    /// Trace information within SqlBatchAgent implementation
    /// </summary>
    public const string TraceSqlBatchAgent = "Torderel.Framework.Data.SqlBatchAgent";
    /// <summary>
    /// Trace information within maintenance step implementation
    /// </summary>
    public const string TraceSqlMaintenanceStep = "Torderel.Database.Maintenance.SqlMaintenanceStep";
    /// <summary>
    /// traces SqlMaintenanceManager implementation
    /// </summary>
    public const string TraceSqlMaintenanceManager = "Torderel.Framework.Data.SqlMaintenanceManager";
    /// <summary>
    /// Trace SqlMaintenanceEngine calls
    /// </summary>
    public const string TraceSqlMaintenanceEngine = "Torderel.Database.SqlBatchEngine.Maintenance";
  }
}
