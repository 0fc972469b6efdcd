namespace Torderel.Database.SqlBatch
{
  using System;

  /// <summary>
  /// Enum SqlBatchOperationType
  /// </summary>
  public enum SqlBatchOperationType
  {
    /// <summary>
    /// The none
    /// </summary>
    None = 0,
    /// <summary>
    /// The execute
    /// </summary>
    Execute = 1, 
    /// <summary>
    /// The prepare
    /// </summary>
    Prepare = 2, 
    /// <summary>
    /// The cleanup
    /// </summary>
    Cleanup = 3, 
    /// <summary>
    /// The alive
    /// </summary>
    Alive = 4, 
    /// <summary>
    /// The cancel
    /// </summary>
    Cancel = 5
  }  

}
