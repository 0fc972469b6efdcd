using Torderel.Database.PublicInterfaces.DataContracts;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
  /// <summary>
  /// Enum ActionKind
  /// </summary>
  public enum ActionKind
  {
    /// <summary>
    /// The unknown
    /// </summary>
    Unknown = 0,
    /// <summary>
    /// The backup
    /// </summary>
    Backup = 1,
    /// <summary>
    /// The check business
    /// </summary>
    CheckBusiness = 2,
    /// <summary>
    /// The check constrains
    /// </summary>
    CheckConstrains = 3,
    /// <summary>
    /// The check catalog
    /// </summary>
    CheckCatalog = 4,
    /// <summary>
    /// The check database
    /// </summary>
    CheckDb = 5,
    /// <summary>
    /// The database size
    /// </summary>
    DbSize = 6
  }
}
