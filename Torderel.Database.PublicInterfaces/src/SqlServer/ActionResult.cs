using Torderel.Database.PublicInterfaces.DataContracts;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
  /// <summary>
  /// Enum ActionResult
  /// </summary>
  public enum ActionResult
  {
    /// <summary>
    /// The unknown
    /// </summary>
    [EnumText("Zustand der Datenbank ist undefiniert!")]
    Unknown = 0,

    /// <summary>
    /// Ok
    /// </summary>
    [EnumText("Ok")]
    Ok = 1,

    /// <summary>
    /// Info
    /// </summary>
    [EnumText("Hinweis")]
    Info = 2,

    /// <summary>
    /// Warning
    /// </summary>
    [EnumText("Warnung!")]
    Warning = 3,

    /// <summary>
    /// no check
    /// </summary>
    [EnumText("nicht prüfbar!!")]
    NoCheck = 4,

    /// <summary>
    /// Errors
    /// </summary>
    [EnumText("Datenbank ist fehlerhaft!")]
    Error = 5
  }
}
